using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public partial class VisorImagenes : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public VisorImagenes()
        {
            InitializeComponent();
        }
        public BD.DOC_Documento Documento { get; set; }

        BD.PLA_Zona z;
        private void _VisorPlano_Load(object sender, EventArgs e)
        {
            _VisorPlano.TituloVisor = Documento.Nombre;

            z = new BD.PLA_Zona();
            z.ID = -1;
            z.Nombre = Documento.Nombre;
            z.PAC_Imagen = Documento.PAC_Imagen;
            _VisorPlano.Iniciar(new List<BD.PLA_Zona>() { z });

            _VisorPlano.ControlEscena.Escena.ModoSeleccion = PGNucleo.SCN.SCNEscena.TipoModoSeleccionObjetos.SoloVisualizar;

            _VisorPlano.MostrarPlano(z);
        }

        private void VisorImagenes_FormClosing(object sender, FormClosingEventArgs e)
        {
            z.PAC_Imagen = null;
        }

        private void VisorImagenes_FormClosed(object sender, FormClosedEventArgs e)
        {
            z.PAC_Imagen = null;
        }
    }
}

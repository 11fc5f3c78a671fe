/*
 * Shows a stored document's image in a plan viewer, view-only. On load it wraps the document in an
 * in-memory zone and shows it, and on closing it detaches the image from that zone.
 */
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

        /// <summary>
        /// Built in _VisorPlano_Load, so both close handlers require the viewer to have loaded
        /// first.
        /// </summary>
        BD.PLA_Zona zona;
        private void _VisorPlano_Load(object sender, EventArgs e)
        {
            _VisorPlano.TituloVisor = Documento.Nombre;

            zona = new BD.PLA_Zona();
            zona.ID = -1;
            zona.Nombre = Documento.Nombre;
            zona.PAC_Imagen = Documento.PAC_Imagen;
            _VisorPlano.Iniciar(new List<BD.PLA_Zona>() { zona });

            // Switches the scene to view-only selection after Iniciar.
            _VisorPlano.ControlEscena.Escena.ModoSeleccion = PGNucleo.SCN.SCNEscena.TipoModoSeleccionObjetos.SoloVisualizar;

            _VisorPlano.MostrarPlano(zona);
        }

        private void VisorImagenes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the zone's reference to the document image, both when closing and after the
            // form has closed.
            zona.PAC_Imagen = null;
        }

        private void VisorImagenes_FormClosed(object sender, FormClosedEventArgs e)
        {
            zona.PAC_Imagen = null;
        }
    }
}

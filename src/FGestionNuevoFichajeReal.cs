/*
 * Dialog that collects a date and an incidence type through a GestorClase. Its fields were added
 * in the order Fecha then TipoIncidencia, so index 0 is the date field and index 1 the combo.
 * ListaTiposIncidencias must be assigned before the form loads, because OnLoad binds it then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PGNucleo;
using BD;
using ComponentFactory.Krypton.Toolkit;

namespace Modulo_ControlPresencia
{
    public partial class FGestionNuevoFichajeReal : KryptonForm
    {
        #region Variables

        private List<PREA_TipoIncidencia> _ListaTiposIncidencias;

        public List<PREA_TipoIncidencia> ListaTiposIncidencias
        {
            get { return _ListaTiposIncidencias; }
            set { _ListaTiposIncidencias = value; }
        }

        # endregion

        public FGestionNuevoFichajeReal()
        {
            InitializeComponent();
        }

        #region Eventos

        /// <summary>
        /// Shows each item's Nombre. ValueMember is left empty and GetTipoIncidencia casts Valor to
        /// PREA_TipoIncidencia, so the selected item itself serves as the value.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            ((PGNucleo.GestorClase.CampoCombo)GestorClase[1]).DataSource = ListaTiposIncidencias;
            ((PGNucleo.GestorClase.CampoCombo)GestorClase[1]).DisplayMember = "Nombre";
            ((PGNucleo.GestorClase.CampoCombo)GestorClase[1]).ValueMember = "";
        }

        #endregion

        #region Propiedades

        public DateTime GetFecha()
        {
            // Casts Valor directly to DateTime.
            return (DateTime)((PGNucleo.GestorClase.CampoFecha)GestorClase[0]).Valor;
        }

        public void SetFecha(DateTime fecha)
        {
            ((PGNucleo.GestorClase.CampoFecha)GestorClase[0]).Valor = fecha;
        }

        public PREA_TipoIncidencia GetTipoIncidencia()
        {
            return (PREA_TipoIncidencia)((PGNucleo.GestorClase.CampoCombo)GestorClase[1]).Valor;
        }

        #endregion
    }
}

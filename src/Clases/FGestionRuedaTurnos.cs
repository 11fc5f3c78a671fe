using BD;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_ControlPresencia.Properties;

namespace Modulo_ControlPresencia.Clases
{
    /// <summary>
    /// Editor de una rueda de turnos: nombre, descripción y la secuencia de tipos de jornada que se repite.
    /// Edita la rueda recibida en RuedaTurno; los días quitados se eliminan a través de DC.
    /// </summary>
    public partial class FGestionRuedaTurnos : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FGestionRuedaTurnos()
        {
            InitializeComponent();
        }

        #endregion

        #region Propiedades publicas

        /// <summary>
        /// Rueda que se edita
        /// </summary>
        public PREA_RuedaTurno RuedaTurno { get; set; }

        /// <summary>
        /// Todas las ruedas, para comprobar que el nombre no se repite
        /// </summary>
        public List<PREA_RuedaTurno> ListaRuedasTurnos { get; set; }

        /// <summary>
        /// Tipos de jornada que se pueden elegir para cada día de la rueda
        /// </summary>
        public List<PREA_TipoJornada> ListaTipoJornada { get; set; }

        /// <summary>
        /// Contexto de datos en el que se eliminan los días quitados
        /// </summary>
        public BDDataContext DC { get; set; }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Muestra la rueda: sus campos y un día por fila, en el orden de la rueda, con su tipo de jornada.
        /// Cada celda guarda el código y nombre del tipo, el mismo texto que se elige en la lista
        /// </summary>
        public void EscribirDatosEnControles()
        {
            Col_TipoJornada.DataSource = ListaTipoJornada.ToList();
            GestorClase.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PREA_RuedaTurno), RuedaTurno);
            GestorClase.EscribirDatosEnControles();
            _DGVJornadas.Rows.Clear();
            foreach (PREA_RuedaTurnosJornada j in RuedaTurno.PREA_RuedaTurnosJornadas.OrderBy(x => x.Posicion))
                _DGVJornadas.NuevaFila().Cells[Col_TipoJornada.Index].Value = j.PREA_TipoJornada.NombreConCodigo;
        }

        /// <summary>
        /// El nombre es obligatorio y no puede repetirse en otra rueda; la rueda necesita al menos una jornada.
        /// </summary>
        public bool Validar()
        {
            if (!GestorClase.ValidarCampos())
                return false;
            string nombre = Convert.ToString(GestorClase["Nombre"].Valor).Trim();
            if (ListaRuedasTurnos.Any(r => r != RuedaTurno && string.Equals(r.Nombre, nombre, StringComparison.CurrentCultureIgnoreCase)))
            {
                PGMessageBox.Avisar(Resources.FGestionRuedaTurnos_YaExisteUnaRuedaDeTurnosConEseNombre);
                return false;
            }
            if (_DGVJornadas.Rows.Count == 0)
            {
                PGMessageBox.Avisar(Resources.FGestionRuedaTurnos_LaRuedaDebeTenerAlMenosUnaJornada);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copia los campos en la rueda y sustituye sus días por los de la lista, con el tipo elegido en cada fila
        /// </summary>
        public void LeerDatosDeControles()
        {
            _DGVJornadas.EndEdit();
            GestorClase.LeerDatosDeControles();
            foreach (PREA_RuedaTurnosJornada j in RuedaTurno.PREA_RuedaTurnosJornadas.ToList())
            {
                if (DC.IsAttached(j))
                    DC.PREA_RuedaTurnosJornadas.DeleteOnSubmit(j);
                j.PREA_RuedaTurno = null;
            }
            int posicion = 0;
            foreach (DataGridViewRow fila in _DGVJornadas.Rows)
            {
                PREA_TipoJornada tipo = ListaTipoJornada.First(t => t.NombreConCodigo == (string)fila.Cells[Col_TipoJornada.Index].Value);
                RuedaTurno.PREA_RuedaTurnosJornadas.Add(new PREA_RuedaTurnosJornada { PREA_TipoJornada = tipo, Posicion = posicion++ });
            }
        }

        #endregion

        #region Eventos

        private void _PanelJornadas_BotonNuevoPulsado(object sender)
        {
            _DGVJornadas.NuevaFila().Cells[Col_TipoJornada.Index].Value = ListaTipoJornada.First().NombreConCodigo;
        }

        private void _PanelJornadas_BotonEliminarPulsado(object sender)
        {
            if (_DGVJornadas.CurrentRow != null)
                _DGVJornadas.Rows.Remove(_DGVJornadas.CurrentRow);
        }

        #endregion
    }
}

/*
 * Shows, for each year, a worker's vacation allowance, the type of vacation, the days spent and
 * the days remaining, and lets the user add, edit or delete the worker's own vacation entries.
 * FVacaciones_Load creates the data context, loads the vacation types and the worker, then
 * EscribirDatosEnControles loads the presence configuration and CargarListaVacaciones fills the
 * grid. The New and Edit buttons go through MostrarVentanaVacaciones, which shows
 * FVacacionesEdicion in a modal dialog. Inserts and deletes are only queued on _DC and reach the
 * database when GuardarDatos calls SubmitChanges. IDTrabajador and SoloLectura must be set before
 * the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using PGNucleo.Controles;
using PAComun;
using PAComun.Clases;
using static PAComun.Clases.ProcesamientoFichajes;
using BD;

namespace Modulo_ControlPresencia
{
    public partial class FVacaciones : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        // Contexto para escribir en la base de datos
        BDDataContext _DC;

        // El trabajador al que pertenecen las vacaciones
        int _IDTrabajador;
        TRA_Trabajador _Trabajador;

        // Configuracion del modulo de presencia
        ConfiguracionModuloPresencia _Config;

        // Lista de horas teoricas / de vacaciones
        List<HorasVacaciones> _ListaHorasVacacionesTrabajador = new List<HorasVacaciones>();

        // Lista de tipos de vacaciones
        List<ParCombo> _ListaTipoVac = new List<ParCombo>();

        public FVacaciones()
        {
            InitializeComponent();
        }

        #region Funciones y procedimientos publicos
        /// <summary>
        /// Matched against TRA_Trabajador.IDPersona when the form loads.
        /// </summary>
        public int IDTrabajador
        {
            get { return _IDTrabajador; }
            set { _IDTrabajador = value; }
        }

        /// <summary>
        /// Copied to the panel only in FVacaciones_Load, so a change after loading does not reach
        /// the panel.
        /// </summary>
        public bool SoloLectura { get; set; }

        /// <summary>
        /// Guarda todos los datos en la base de datos del Control de Vacaciones del trabajador
        /// </summary>
        public void GuardarDatos()
        {
            // Commits every insert and delete queued by the button handlers; _DC only exists after
            // FVacaciones_Load has run.
            _DC.SubmitChanges();
        }
        #endregion


        #region Funciones y procedimientos privados
        private void FVacaciones_Load(object sender, EventArgs e)
        {
            // One context serves the whole form, so the entities it returns are tracked and the
            // later SubmitChanges saves them.
            _DC = new BDDataContext();
            // Cargar la lista de tipos de vacaciones
            _ListaTipoVac = (from x in _DC.PREA_TipoVacaciones select new ParCombo(x.Nombre, x.ID)).ToList();

            // Buscar los datos del trabajador
            _Trabajador = (from x in _DC.TRA_Trabajadors where x.IDPersona == _IDTrabajador select x).FirstOrDefault();

            _PanelVacaciones.SoloLectura = SoloLectura;
            EscribirDatosEnControles();
        }

        private void EscribirDatosEnControles()
        {
            // A worker with no associated presence profile cannot create entries; the edit and
            // delete buttons are left as they are.
            if (_Trabajador.PerfilPresenciaAsociado == null)
                _PanelVacaciones.BotonNuevoEnabled = false;


            #region Cargar la configuracion
            // If the module row is missing, or reading its configuration throws (the user is
            // warned), a default instance is created by type name, so _Config is set before the
            // grid is filled.
            PGT_Modulo modulo = (from x in _DC.PGT_Modulos where x.ID == 11000 select x).FirstOrDefault();
            try
            {
                if (modulo != null)
                    _Config = (PAComun.Clases.ConfiguracionModuloPresencia)modulo.LeerConfiguracion();
            }
            catch (Exception)
            {
                PGMessageBox.Avisar(Properties.Resources.FConfiguracion_ErrorCargandoLaConfiguracionDelModuloDePresenc_Etc);
                _Config = null;
            }

            if (_Config == null) _Config = (PAComun.Clases.ConfiguracionModuloPresencia)PGObjetoSerializableXML.CrearInstancia("ConfiguracionModuloPresencia");
            #endregion

            CargarListaVacaciones();
        }

        /// <summary>
        /// Carga la lista de años y dias para las vacaciones de cada año
        /// </summary>
        private void CargarListaVacaciones()
        {
            // Clearing first lets this method run again without duplicating rows.
            _DGVVacaciones.Rows.Clear();

            List<PREA_Vacaciones> vacaciones = _Trabajador.BuscarAnyosConVacaciones(_DC);

            // The count check keeps Min and Max off an empty sequence. The hour data spans from 1
            // January of the earliest year to 31 December of the latest, so one query covers every
            // row.
            if (vacaciones.Count > 0 && _Config.HorasVacaciones)
            {
                _ListaHorasVacacionesTrabajador = ProcesamientoFichajes.InfoHorasVacacionesDiarias(_Trabajador, new DateTime(vacaciones.Select(x => x.Anyo).Min(), 1, 1), new DateTime(vacaciones.Select(x => x.Anyo).Max(), 12, 31), _Config.IDTipoHoraVacaciones.Value, _Config.CalculoVacacionesParciales.Value);
            }

            foreach (PREA_Vacaciones vac in vacaciones)
            {
                // Rows.Add returns the index of the new empty row, which InsertarFilaVacaciones
                // then fills.
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(), vac.Anyo, vac.Dias, _Trabajador.BuscarDiasVacacionesGastados(_DC, vac.Anyo), vac.Tipo);
            }
        }

        /// <summary>
        /// Fills new rows and also refreshes existing ones. Tag stores the year, which the delete
        /// and edit handlers use to find the entry. Days are rounded to 3 decimals and shown with
        /// at most 2, so 22.5 shows "22.5" and 22.0 shows "22".
        /// </summary>
        private void InsertarFilaVacaciones(int fila, int anyo, decimal dias, int gastados, int idTipoVac)
        {
            System.Windows.Forms.DataGridViewRow row = _DGVVacaciones.Rows[fila];
            row.Tag = anyo;
            row.Cells[Col_Year.Index].Value = anyo;
            row.Cells[Col_Dias.Index].Value = string.Format("{0:0.##}", Math.Round(dias, 3));
            // FirstOrDefault returns null if the type id is not in _ListaTipoVac, and reading
            // Texto would then throw.
            row.Cells[Col_TipoVac.Index].Value = _ListaTipoVac.Where(x => (int)x.Valor == idTipoVac).FirstOrDefault().Texto;

            if (_Config.HorasVacaciones)
            {
                // Each day's vacation minutes divided by that day's theoretical minutes gives a
                // fraction of a day. For example, 240 of 480 minutes is 0.5. Summed over the year,
                // two such days add 1, so with 10 whole days spent and 22 allowed the row shows 11
                // spent and 11 remaining.
                decimal diasEquivalentes = _ListaHorasVacacionesTrabajador.Where(x => x.Fecha >= new DateTime(anyo, 1, 1) && x.Fecha <= new DateTime(anyo, 12, 31)).Select(x => (decimal)x.MinutosVacaciones / x.MinutosTeoricosDia).Sum();
                row.Cells[Col_DiasGastados.Index].Value = string.Format("{0:0.##}", decimal.Round(gastados + diasEquivalentes, 3));
                row.Cells[Col_DiasQuedan.Index].Value = string.Format("{0:0.##}", dias - decimal.Round(gastados + diasEquivalentes, 3));
            }
            else
            {
                // Without hour-based vacations only whole days spent are counted.
                row.Cells[Col_DiasGastados.Index].Value = string.Format("{0:0.##}", gastados);
                row.Cells[Col_DiasQuedan.Index].Value = string.Format("{0:0.##}", dias - gastados);
            }
        }
        #endregion

        #region Procedimientos relacionados con el boton Eliminar
        private void _PanelVacaciones_BotonEliminarPulsado(object sender)
        {
            // Nothing happens if no row is selected.
            if (_DGVVacaciones.CurrentRow == null) return;
            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;

            // Only years that have a worker-specific entry can be deleted; a year shown without
            // one only produces a warning.
            PREA_Vacaciones_Trabajador vac = _Trabajador.PREA_Vacaciones_Trabajadors.Where(x => x.Anyo == anyo).FirstOrDefault();
            if (vac == null)
            {
                PGMessageBox.Avisar(Properties.Resources.FVacaciones_LaEntradaSeleccionadaNoSePuedeEliminarPorqueLa_Etc, Properties.Resources.FEntidad_PerfilPresencia_GestionDeVacaciones);
                return;
            }
            if (PGMessageBox.Preguntar(Properties.Resources.FVacaciones_SiExistenVacacionesDefinidasParaEsteAnoEnElPer_Etc, Properties.Resources.FEntidad_PerfilPresencia_GestionDeVacaciones))
            {
                // The entity is detached from the worker before the lookup below, so that lookup
                // rebuilds the year without it. If the year still has vacations, the row is
                // refreshed with the recalculated figures; otherwise the row is removed.
                vac.TRA_Trabajador = null;
                _DC.PREA_Vacaciones_Trabajadors.DeleteOnSubmit(vac);

                // Si todavia quedan entradas para ese año cambiarlo en la lista, si no, eliminar
                PREA_Vacaciones heredadas = _Trabajador.BuscarAnyosConVacaciones(_DC).FirstOrDefault(x => x.Anyo == anyo);
                if (heredadas != null)
                    InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, _Trabajador.BuscarDiasVacacionesAnyo(_DC, vac.Anyo), _Trabajador.BuscarDiasVacacionesGastados(_DC, vac.Anyo), heredadas.Tipo);
                else
                    _DGVVacaciones.Rows.Remove(_DGVVacaciones.CurrentRow);
            }
        }
        #endregion


        #region Procedimientos relacionados con el boton Nuevo
        private void _PanelVacaciones_BotonNuevoPulsado(object sender)
        {
            PREA_Vacaciones_Trabajador vac = new PREA_Vacaciones_Trabajador();
            try
            {
                // The default year follows the last year returned. When the list is empty, Last
                // throws and the current year is used instead.
                vac.Anyo = _Trabajador.BuscarAnyosConVacaciones(_DC).Last().Anyo + 1;
            }
            catch
            {
                vac.Anyo = DateTime.Today.Year;
            }
            vac.Dias = 1;

            // The entity is attached and queued only if the dialog is accepted; a cancel leaves
            // nothing behind.
            if (MostrarVentanaVacaciones(Properties.Resources.FEntidad_PerfilPresencia_CreandoVacaciones, true, vac))
            {
                _Trabajador.PREA_Vacaciones_Trabajadors.Add(vac);
                _DC.PREA_Vacaciones_Trabajadors.InsertOnSubmit(vac);

                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(), vac.Anyo, _Trabajador.BuscarDiasVacacionesAnyo(_DC, vac.Anyo), _Trabajador.BuscarDiasVacacionesGastados(_DC, vac.Anyo), vac.IDTipoVacaciones.Value);
            }
        }
        #endregion


        #region Procedimientos relacionados con el boton Editar
        private void _PanelVacaciones_BotonEditarPulsado(object sender)
        {
            EditarVacaciones();
        }

        private void EditarVacaciones()
        {
            if (_DGVVacaciones.CurrentRow == null) return;

            // Marks whether the entity was created here, so that it is inserted only on accept.
            bool nueva = false;
            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;
            PREA_Vacaciones_Trabajador vac = _Trabajador.PREA_Vacaciones_Trabajadors.Where(x => x.Anyo == anyo).FirstOrDefault();
            // A year shown in the grid without a worker entry gets a new entity, prefilled with
            // that year's computed days and type -2.
            if (vac == null)
            {
                vac = new PREA_Vacaciones_Trabajador();
                vac.Dias = _Trabajador.BuscarDiasVacacionesAnyo(_DC, anyo);
                vac.Anyo = anyo;
                vac.IDTipoVacaciones = -2;
                nueva = true;
            }
            if (MostrarVentanaVacaciones(Properties.Resources.FEntidad_PerfilPresencia_EditandoVacacionesDelAno + vac.Anyo, false, vac))
            {
                if (nueva)
                {
                    _Trabajador.PREA_Vacaciones_Trabajadors.Add(vac);
                    _DC.PREA_Vacaciones_Trabajadors.InsertOnSubmit(vac);
                }
                // The row is refreshed in place; a null type falls back to -2, the same default
                // the dialog receives.
                InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, vac.Dias, _Trabajador.BuscarDiasVacacionesGastados(_DC, vac.Anyo), vac.IDTipoVacaciones ?? -2);
            }
        }
        #endregion


        /// <summary>
        /// Copies the entity's values into the edit panel and writes the panel's year, days and
        /// type back only when the dialog is accepted. Returns whether it was accepted. The hour
        /// list is narrowed to the entity's year. A new entry gets an empty list of spent dates.
        /// </summary>
        private bool MostrarVentanaVacaciones(string titulo, bool nuevo, PREA_Vacaciones_Trabajador vac)
        {
            FVacacionesEdicion panel = new FVacacionesEdicion();
            panel.NuevaEntradaVacaciones = nuevo;
            panel.Dias = vac.Dias;
            panel.Anyo = vac.Anyo;
            panel.UsaHorasVacaciones = _Config.HorasVacaciones;
            panel.IDTipoVacaciones = vac.IDTipoVacaciones ?? -2;
            panel.ListaHorasVacacionesTrabajador = _ListaHorasVacacionesTrabajador.Where(x => x.Fecha >= new DateTime(vac.Anyo, 1, 1) && x.Fecha <= new DateTime(vac.Anyo, 12, 31)).ToList();
            // The panel receives every year that already has vacations.
            panel.ListaAñosConVacaciones = _Trabajador.BuscarAnyosConVacaciones(_DC).Select(x => x.Anyo).ToList();

            if (nuevo)
                panel.ListaDiasGastados = new List<DateTime>();
            else
                panel.ListaDiasGastados = _Trabajador.BuscarListaDiasVacacionesGastados(_DC, vac.Anyo);
            
            panel.EscribirDatosEnControles();

            PGDialogoModal di = new PGDialogoModal();
            // On accept, the dialog receives the result of the panel's Validar.
            di.OnAceptar += new PGDialogoModal.Delegate_General(dialogo_OnAceptar);
            bool resul = di.Mostrar(titulo, "", panel);
            if (resul)
            {
                panel.LeerDatosDeControles();
                vac.Anyo = panel.Anyo;
                vac.Dias = panel.Dias;
                vac.IDTipoVacaciones = panel.IDTipoVacaciones;
            }
            // The dialog is disposed only after the values have been read back from the panel.
            di.Dispose();

            return resul;
        }

        private bool dialogo_OnAceptar(object sender)
        {
            // The sender is the dialog, and its Control is the FVacacionesEdicion panel passed to
            // Mostrar.
            return ((sender as PGDialogoModal).Control as FVacacionesEdicion).Validar();
        }


    }
}

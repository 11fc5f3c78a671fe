/*
 * Shows one worker's attendance calendar in a calendar control and turns the control's events into
 * changes in the database context. On load it creates the data context, reads the attendance
 * module configuration and finds the worker by IDTrabajador. It then fills the control in a fixed
 * order: day types, shift rotations, initialisation, days, and vacation hours for the year. The
 * year navigation, visibility, assignment, restore and shift exchange handlers all work on the
 * same context and worker calendar, and each ends by rebuilding the day list. GuardarCambios
 * submits whatever those handlers left pending in that shared context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using PAComun.Controles;
using BD;
using PGNucleo;
using PAComun.Clases;
using PAComun;
using static PAComun.Clases.ProcesamientoFichajes;

namespace Modulo_ControlPresencia
{
    /// <summary>
    /// Form for one worker's calendar; the caller sets IDTrabajador and SoloLectura before it is
    /// shown, because both are read in the Load handler.
    /// </summary>
    public class FCalendario : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Propiedades
        /// <summary>
        /// Controlador de la BD
        /// </summary>
        BDDataContext _DC;
        /// <summary>
        /// Calendario del trabajador
        /// </summary>
        PREA_Calendario _CalendarioTrabajador;
        /// <summary>
        /// Trabajador modificado actualmente
        /// </summary>
        TRA_Trabajador _Trabajador;
        /// <summary>
        /// Configuración del módulo de presencia
        /// </summary>
        PAComun.Clases.ConfiguracionModuloPresencia _Configuracion;
        /// <summary>
        /// Id del trabajador a cargar
        /// </summary>
        public int IDTrabajador { get; set; }
        /// <summary>
        /// Indica si no se puede modificar el calendario de ningún modo
        /// </summary>
        public bool SoloLectura { get; set; }
        /// <summary>
        /// True si se está mostrando el calendario individualizado del usuario
        /// </summary>
        bool _CalendarioTrabajadorVisible = true;
        /// <summary>
        /// True si se está mostrando el calendario genérico
        /// </summary>
        bool _CalendarioPerfilVisible = true;
        /// <summary>
        /// Lista de horas de vacaciones diarias
        /// </summary>
        List<HorasVacaciones> _ListaHorasVacaciones = new List<HorasVacaciones>();
        #endregion

        #region Constructor y destructor
        /// <summary>
        /// Constructor del formulario
        /// </summary>
        public FCalendario()
        {
            // Only builds the controls and wires the calendar events; no data is read until the
            // Load event.
            InitializeComponent();
        }
        #endregion

        #region Funciones públicas
        /// <summary>
        /// Guarda los cambios realizados en el calendario
        /// </summary>
        public void GuardarCambios()
        {
            // Valid only after the form has loaded, because _DC is created in FCalendario_Load.
            _DC.SubmitChanges();
        }
        #endregion

        #region Funciones privadas
        /// <summary>
        /// Carga el formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FCalendario_Load(object sender, EventArgs e)
        {
            _DC = new BDDataContext();
            // The attendance configuration is stored on the module row with this fixed ID.
            PGT_Modulo modulo = _DC.PGT_Modulos.FirstOrDefault(x => x.ID == 11000);
            _Configuracion = (PAComun.Clases.ConfiguracionModuloPresencia)modulo.LeerConfiguracion();
            // When no configuration has been stored, a default instance is created by type name,
            // so every later read of _Configuracion has an object.
            if(_Configuracion==null)
            {
                _Configuracion = (PAComun.Clases.ConfiguracionModuloPresencia)(PGNucleo.PGObjetoSerializableXML.CrearInstancia("ConfiguracionModuloPresencia"));
            }

            // The worker is matched on IDPersona, so IDTrabajador must hold the person's ID.
            _Trabajador = _DC.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == IDTrabajador);
            // Assignment, restore and exchange handlers all write into this calendar object
            // through _DC.
            _CalendarioTrabajador = _Trabajador.CalendarioPresenciaAsociado;

            // The read-only flag is passed on before any data is written, so the control starts in
            // the right mode.
            _CalendarioPresencia.SoloLectura = SoloLectura;
            EscribirDatosEnControl();
        }
        /// <summary>
        /// Escribe los datos del calendario en el control
        /// </summary>
        private void EscribirDatosEnControl()
        {
            // The year of FechaInicio sets which year is loaded and checked, and the year
            // navigation handlers move it one year at a time.
            _CalendarioPresencia.FechaInicio = DateTime.Now;
            _CalendarioPresencia.MaxAñosAsignacionJornadas = _Configuracion.LimiteAñosAsignacion;
            _CalendarioPresencia.PrimerDiaSemana = _Configuracion.PrimerDiaSemana;
            _CalendarioPresencia.PermitirVariosTiposJornadaDia = _Configuracion.PermitirVariosTurnosPorDia;
            _CalendarioPresencia.ListaJornadasNoSobreescribir = _Configuracion.ListaTiposJornadaAvisar;
            _CalendarioPresencia.CalendarioPerteneceA = BD_Calendario.TipoCalendario.Trabajador;
            // Spaces become underscores, so a name "A B" gives "A_B".
            _CalendarioPresencia.NombreCalendario = _Trabajador.NombreCompleto.Replace(' ', '_');
            // A worker with no attendance profile is treated as having a free schedule.
            _CalendarioPresencia.HorarioLibre = _Trabajador.PerfilPresenciaAsociado == null || _Trabajador.PerfilPresenciaAsociado.EsHorarioLibre;
            // The type and rotation lists are set before InicializarCalendario and the days after
            // it; keep this order when adding steps.
            ActualizarTiposJornadaCalendario();
            ActualizarRuedaTurnos();
            _CalendarioPresencia.InicializarCalendario();
            ActualizarDiasCalendario();
            // Vacation hours are loaded for the calendar year of today, which matches FechaInicio
            // at this point.
            CargarHorasVacaciones(DateTime.Now.Year);
        }

        /// <summary>
        /// Fills _ListaHorasVacaciones with per-day vacation data for the whole of January 1 to
        /// December 31 of the given year; when the option is off the list is empty, so the consumed
        /// total in the assignment check is zero.
        /// </summary>
        private void CargarHorasVacaciones(int anyo)
        {
            if (_Configuracion.HorasVacaciones)
            {
                _ListaHorasVacaciones = ProcesamientoFichajes.InfoHorasVacacionesDiarias(_Trabajador, 
                                                                                         new DateTime(anyo, 1, 1), new DateTime(anyo, 12, 31),
                                                                                         _Configuracion.IDTipoHoraVacaciones.Value, _Configuracion.CalculoVacacionesParciales.Value);
            }
            else
                _ListaHorasVacaciones = new List<HorasVacaciones>();
        }

        /// <summary>
        /// Actualiza la lista de tipos de jornada del control
        /// </summary>
        private void ActualizarTiposJornadaCalendario()
        {
            // Builds one control day type from every PREA_TipoJornada row and replaces the
            // control's whole list.
            List<PACalendarioPresencia.TipoJornada> lista = new List<PACalendarioPresencia.TipoJornada>();
            foreach (PREA_TipoJornada t in _DC.PREA_TipoJornadas)
            {
                lista.Add(BD_Calendario.CrearTipoJornadaPresencia(t));
            }
            _CalendarioPresencia.ListaTipoJornada = lista;
        }
        /// <summary>
        /// Actualiza la ruedas de turno del control
        /// </summary>
        private void ActualizarRuedaTurnos()
        {
            // Builds one control rotation from every PREA_RuedaTurno row and replaces the
            // control's whole list.
            List<PACalendarioPresencia.RuedaTurnos> lista = new List<PACalendarioPresencia.RuedaTurnos>();
            foreach (PREA_RuedaTurno rt in _DC.PREA_RuedaTurnos)
            {
                lista.Add(BD_Calendario.CrearRuedaTurnos(rt));
            }
            _CalendarioPresencia.ListaRuedaTurnos = lista;
        }
        /// <summary>
        /// Actualiza los dias que estan definidos en el calendario
        /// </summary>
        private void ActualizarDiasCalendario()
        {
            // Starts empty; it stays empty when both the worker view and the profile view are
            // hidden.
            List<PACalendarioPresencia.Jornada> lista = new List<PACalendarioPresencia.Jornada>();
            if (_CalendarioTrabajadorVisible)
            {
                PGLog.LogInfo("FCalendario_ActualizarDiasCalendario: cargando jorndadas del trabajador");
                // Loads the worker's days from the year of FechaInicio across
                // MaxAñosAsignacionJornadas years.
                lista = BD_Calendario.CrearListaJornadasTrabajador(_DC, _Trabajador, _CalendarioPresencia.FechaInicio.Year, _CalendarioPresencia.MaxAñosAsignacionJornadas);
                PGLog.LogInfo("FCalendario_ActualizarDiasCalendario: jorndadas cargadas");
                // With the profile view hidden, entries coming from the centre, site and profile
                // calendars are removed, leaving only the worker's own.
                if (!_CalendarioPerfilVisible)
                {
                    lista.RemoveAll(x => x.Calendario == BD_Calendario.TipoCalendario.Centro);
                    lista.RemoveAll(x => x.Calendario == BD_Calendario.TipoCalendario.Sede);
                    lista.RemoveAll(x => x.Calendario == BD_Calendario.TipoCalendario.Perfil);
                }
            }
            else if (_CalendarioPerfilVisible && _Trabajador.PerfilPresenciaAsociado != null)
            {
                // Profile-only view uses the profile's calendar; a worker without a profile has
                // none, so the list stays empty.
                lista = BD_Calendario.CrearListaJornadasPerfilSedeCentro(_DC, _Trabajador.PerfilPresenciaAsociado.CalendarioAsociado, _CalendarioPresencia.FechaInicio.Year, _Configuracion.LimiteAñosAsignacion);
            }

            // Every handler ends here: the rebuilt list replaces the control's list and the
            // control redraws from it.
            _CalendarioPresencia.ListaJornadas = lista;
            PGLog.LogInfo("FCalendario_ActualizarDiasCalendario: Escribiendo datos en el control");
            _CalendarioPresencia.EscribirDatosEnControl();
            PGLog.LogInfo("FCalendario_ActualizarDiasCalendario: Datos escritos en el control");
        }
        /// <summary>
        /// Quiere actualizar al año siguiente
        /// </summary>
        /// <param name="sender"></param>
        private void _CalendarioPresencia_AnyoSiguiente(object sender)
        {
            // AddYears keeps month and day where it can; for example 2024-02-29 becomes
            // 2025-02-28.
            _CalendarioPresencia.FechaInicio = _CalendarioPresencia.FechaInicio.AddYears(1);
            ActualizarDiasCalendario();
            // Vacation hours are reloaded for the new year so the next assignment check counts
            // that year.
            CargarHorasVacaciones(_CalendarioPresencia.FechaInicio.Year);
        }
        /// <summary>
        /// Quiere actualizar al año anterior
        /// </summary>
        /// <param name="sender"></param>
        private void _CalendarioPresencia_AnyoAnterior(object sender)
        {
            _CalendarioPresencia.FechaInicio = _CalendarioPresencia.FechaInicio.AddYears(-1);
            ActualizarDiasCalendario();
            CargarHorasVacaciones(_CalendarioPresencia.FechaInicio.Year);
        }
        /// <summary>
        /// Asigna una jornada para estos días
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lista"></param>
        private void _CalendarioPresencia_AsignacionJornadas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            // The check uses the year on display, not the year of each selected day.
            int anyo = _CalendarioPresencia.FechaInicio.Year;
            // Counts the selected days whose type list contains the type with ID -1; a day counts
            // once however many types it has.
            int numeroVacaciones = lista.Count(x => x.ContieneTipoJornada(-1));
            if (numeroVacaciones > 0)
            {
                //Comprobamos que le quedan días de vacaciones
                decimal horasVacConsumidas = _ListaHorasVacaciones.Where(x => x.Fecha >= new DateTime(anyo, 1, 1) && x.Fecha <= new DateTime(anyo, 12, 31)).Select(x => (decimal)x.MinutosVacaciones / x.MinutosTeoricosDia).Sum();
                decimal vacacionesDisponibles;
                try
                { 
                    // First throws when the worker has no entry for this year; the catch then
                    // counts zero available days.
                    vacacionesDisponibles = _Trabajador.BuscarAnyosConVacaciones(_DC).First(x => x.Anyo == anyo).Dias;
                }
                catch (Exception)
                {
                    vacacionesDisponibles = 0;
                }

                // Example: 22 available, 10 already spent and 1.5 from hours leave 10.5 pending;
                // selecting 3 such days passes the check and reports 7.5 unused.
                decimal vacacionesPendientes = vacacionesDisponibles - _Trabajador.BuscarDiasVacacionesGastados(_DC, anyo) - horasVacConsumidas;
                // When fewer days remain than are being assigned, the user is asked; answering no
                // returns before anything is written.
                if (vacacionesPendientes < numeroVacaciones)
                {
                    if (!PGMessageBox.Preguntar(Properties.Resources.FEntidad_PerfilPresencia_SeVanAAsignarMasDiasDeVacacionesDeLosQueQuedan_Etc + "\n" + Properties.Resources.FEntidad_PerfilPresencia_DeseaContinuarConLaAsignacion))
                        return;
                }
                else
                {
                    // The 0.## format shows at most two decimals and drops trailing zeros, so 7.50
                    // is shown as 7.5.
                    PGMessageBox.Informar(Properties.Resources.FCalendario_DiasDeVacacionesSinUtilizar + ": " + String.Format("{0:0.##}", (vacacionesPendientes - numeroVacaciones)));
                }
            }

            foreach (PACalendarioPresencia.Jornada j in lista)
            {
                // Each selected day is turned into its database day types and assigned on its date
                // in the worker's calendar.
                List<PREA_TipoJornada> listaTipoJ = PAComun.Clases.BD_Calendario.ObtenerListaTiposJornada(j, _DC);
                _CalendarioTrabajador.AsignarTipoJornada(_DC, j.Fecha, listaTipoJ, true);
            }

            ActualizarDiasCalendario();
        }
        /// <summary>
        /// Quiere restaurar las jornada para los días
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="lista"></param>
        private void _CalendarioPresencia_RestaurarJornadas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            // Only the dates of the selected days are passed; their types are not used.
            _CalendarioTrabajador.RestaurarTiposJornada(_DC, lista.Select(x => x.Fecha).ToList());
            ActualizarDiasCalendario();
        }
        /// <summary>
        /// Muestra la informacion del calendario de trabajador modificado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="mostrar">Si se ha de mostrar la información del calendario de trabajador</param>
        private void _CalendarioPresencia_MostrarCalendarioTrabajadorModificado(object sender, bool mostrar)
        {
            // Together with _CalendarioPerfilVisible this chooses the list: both on gives every
            // entry, worker only gives the worker's own entries, profile only gives the profile
            // calendar, neither gives an empty list.
            _CalendarioTrabajadorVisible = mostrar;
            ActualizarDiasCalendario();
        }
        /// <summary>
        /// Muestra la informacion del calendario del perfil modificado
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="mostrar">Si se ha de mostrar la información del calendario del perfil</param>
        private void _CalendarioPresencia_MostrarCalendarioPerfilModificado(object sender, bool mostrar)
        {
            // Uses the same combination of the two flags as the worker view toggle.
            _CalendarioPerfilVisible = mostrar;
            ActualizarDiasCalendario();
        }
        /// <summary>
        /// Quiere intercambiar una jornada o unir otra a las jornadas existentes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="jornada"></param>
        private void _CalendarioPresencia_IntercambiarJornada(object sender, PACalendarioPresencia.Jornada jornada)
        {
            try
            {
                PREA_DiasCalendario dcOriginal = null;
                // Fetches the worker's stored records for that date only.
                List<PREA_DiasCalendario> lista = _CalendarioTrabajador.BuscarListaDiasCalendario(_DC, new List<DateTime>() { jornada.Fecha.Date });
                // Takes the first type of the day; an empty list throws here, and the outer catch
                // shows the generic warning.
                PACalendarioPresencia.TipoJornada tj = jornada.DarListaTiposJornada(true)[0];
                PREA_TipoJornada ptj = null;
                if (tj != null)
                    ptj = _DC.PREA_TipoJornadas.FirstOrDefault(x => x.ID == tj.ID);

                // Picks the stored record with the same type, or a record with no type when tj was
                // null.
                dcOriginal = lista.FirstOrDefault(x => x.PREA_TipoJornada == ptj);
                // When no stored record matches, one is created and added to the worker calendar
                // so the exchange has a source record; this happens before the dialog opens.
                if (dcOriginal == null)
                {
                    dcOriginal = new PREA_DiasCalendario();
                    dcOriginal.Fecha = jornada.Fecha.Date;
                    dcOriginal.PREA_TipoJornada = ptj;
                    _CalendarioTrabajador.AnyadirTipoJornada(_DC, dcOriginal, true);
                }

                // The editor starts from the original shift and worker, has no target yet, and
                // shares _DC so the records it picks belong to the same context.
                FIntercambioTurnoEdicion control = new FIntercambioTurnoEdicion();
                control.TurnoOriginal = dcOriginal;
                control.TurnoCambiado = null;
                control.TrabajadorOriginal = _Trabajador;
                control.TrabajadorCambiado = null;
                control.DC = _DC;
                PGDialogoModal dialogo = new PGDialogoModal();
                // When the user accepts, dialogoIntercambio_OnAceptar runs the editor's Validar.
                dialogo.OnAceptar += new PGDialogoModal.Delegate_General(dialogoIntercambio_OnAceptar);
                // Mostrar returns true when the dialog is accepted; on cancel nothing more is done
                // apart from disposing it.
                if (dialogo.Mostrar(Properties.Resources.FCalendario_NuevoIntercambioDeTurnosDe + " " + _Trabajador.NombreCompleto, "", control))
                {
                    try
                    {
                        // The editor's fields are read into its properties before the exchange
                        // record is built from them.
                        control.LeerDatosDeControles();
                        PREA_IntercambioTurno it = new PREA_IntercambioTurno();
                        it.FechaSolicitudIntercambio = DateTime.Now;
                        it.PREA_DiasCalendario = control.TurnoOriginal;
                        it.IDDiasCalendarioCambioPREA_DiasCalendario = control.TurnoCambiado;
                        it.TRA_Trabajador = _Trabajador;
                        it.IDTrabajadorCambioTRA_Trabajador = control.TrabajadorCambiado;
                        // A failure in the exchange is shown with its own message by the inner
                        // catch, while failures before the dialog get the generic warning.
                        IntercambioTurnos.RealizarIntercambioTurnos(_DC, it);
                        ActualizarDiasCalendario();
                    }
                    catch (Exception ex)
                    {
                        PGMessageBox.Avisar(ex.Message);
                    }
                }
                dialogo.Dispose();
            }
            catch(Exception)
            {
                PGMessageBox.Avisar(Properties.Resources.FCalendario_SeHaProducidoUnErrorIntentandoIntercambiarLaJo_Etc);
            }
        }
        /// <summary>
        /// Comprueba que los datos son validos
        /// </summary>
        /// <param name="sender">Diálogo que lo ha lanzado</param>
        /// <returns></returns>
        private bool dialogoIntercambio_OnAceptar(object sender)
        {
            // The sender is the dialog, and its Control is the FIntercambioTurnoEdicion placed in
            // it above.
            PGDialogoModal dlg = sender as PGDialogoModal;
            return (dlg.Control as FIntercambioTurnoEdicion).Validar();
        }
        #endregion

        #region Codigo generado por el Diseñador de Windows Forms
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit dispose and only
            // when it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FCalendario));
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._CalendarioPresencia = new PAComun.Controles.PACalendarioPresencia();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._CalendarioPresencia);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _CalendarioPresencia
            // 
            this._CalendarioPresencia.BackColor = System.Drawing.Color.White;
            this._CalendarioPresencia.CalendarioPerteneceA = PAComun.Clases.BD_Calendario.TipoCalendario.Trabajador;
            this._CalendarioPresencia.FechaInicio = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this._CalendarioPresencia.HorarioLibre = false;
            this._CalendarioPresencia.ListaJornadas = null;
            this._CalendarioPresencia.ListaJornadasNoSobreescribir = null;
            this._CalendarioPresencia.ListaRuedaTurnos = null;
            this._CalendarioPresencia.ListaTipoJornada = null;
            resources.ApplyResources(this._CalendarioPresencia, "_CalendarioPresencia");
            this._CalendarioPresencia.Name = "_CalendarioPresencia";
            this._CalendarioPresencia.PermitirVariosTiposJornadaDia = false;
            this._CalendarioPresencia.PrimerDiaSemana = System.DayOfWeek.Monday;
            this._CalendarioPresencia.SeleccionMultiple = true;
            this._CalendarioPresencia.SoloLectura = false;
            this._CalendarioPresencia.MostrarCalendarioTrabajadorModificado += new PAComun.Controles.PACalendarioPresencia.Delegate_MostrarCalendarioTrabajadorModificado(this._CalendarioPresencia_MostrarCalendarioTrabajadorModificado);
            this._CalendarioPresencia.RestaurarJornadas += new PAComun.Controles.PACalendarioPresencia.Delegate_RestaurarJornadas(this._CalendarioPresencia_RestaurarJornadas);
            this._CalendarioPresencia.MostrarCalendarioPerfilModificado += new PAComun.Controles.PACalendarioPresencia.Delegate_MostrarCalendarioPerfilModificado(this._CalendarioPresencia_MostrarCalendarioPerfilModificado);
            this._CalendarioPresencia.IntercambiarJornada += new PAComun.Controles.PACalendarioPresencia.Delegate_IntercambiarJornada(this._CalendarioPresencia_IntercambiarJornada);
            this._CalendarioPresencia.AnyoSiguiente += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoSiguiente(this._CalendarioPresencia_AnyoSiguiente);
            this._CalendarioPresencia.AnyoAnterior += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoAnterior(this._CalendarioPresencia_AnyoAnterior);
            this._CalendarioPresencia.AsignacionJornadas += new PAComun.Controles.PACalendarioPresencia.Delegate_AsignacionJornadas(this._CalendarioPresencia_AsignacionJornadas);
            // 
            // FCalendario
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FCalendario";
            this.Load += new System.EventHandler(this.FCalendario_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Panel that holds the calendar control; both are created in InitializeComponent.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        /// <summary>
        /// Calendar control whose events are wired to the handlers above in InitializeComponent.
        /// </summary>
        private PACalendarioPresencia _CalendarioPresencia;
    }
}

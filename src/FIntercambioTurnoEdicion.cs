/*
 * Edits a shift swap between two workers. Before the form loads, the caller sets the data context,
 * the original worker and optionally both turns and the exchange worker, and Load copies them into
 * two panels. Each panel's button opens a read-only calendar of its worker in a modal dialog.
 * dialogo_OnAceptar vets the single picked day and stores it in _JornadaSeleccionada, which
 * SeleccionarDiaCalendario then maps back to a stored calendar day. The chosen days live in each
 * panel's Tag, which Validar checks and LeerDatosDeControles copies into the public properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using PAComun.Clases;
using PAComun.Controles;
using PAComun;

namespace Modulo_ControlPresencia
{
    public partial class FIntercambioTurnoEdicion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Day picked in the calendar dialog. dialogo_OnAceptar writes it and
        /// SeleccionarDiaCalendario reads it right after the dialog closes, so the two must run in
        /// that order.
        /// </summary>
        PACalendarioPresencia.Jornada _JornadaSeleccionada = null;

        private ConfiguracionModuloPresencia _Config;
        /// <summary>
        /// Loaded lazily on first use and cached in _Config, so the stored configuration is read at
        /// most once per form.
        /// </summary>
        private ConfiguracionModuloPresencia _Configuracion
        {
            get
            {
                if (_Config == null)
                {
                    ConfiguracionModuloPresencia config =
                        (ConfiguracionModuloPresencia)DC.PGT_Modulos.FirstOrDefault(x => x.ID == 11000).LeerConfiguracion();
                    // When the module has no stored configuration, a new default instance is used
                    // so later reads of PrimerDiaSemana and the limits still work.
                    if (config == null)
                        config = (ConfiguracionModuloPresencia)PGObjetoSerializableXML.CrearInstancia("ConfiguracionModuloPresencia");
                    _Config = config;
                }
                return _Config;
            }
        }

        /// <summary>
        /// Calendar of the worker whose days are being shown. SeleccionarDiaCalendario sets it
        /// before ActualizarDiasCalendario or the year handlers use its TrabajadorAsociado.
        /// </summary>
        private BD.PREA_Calendario _CalendarioTrabajador;

        public BD.PREA_DiasCalendario TurnoOriginal { get; set; }
        public BD.PREA_DiasCalendario TurnoCambiado { get; set; }
        public BD.TRA_Trabajador TrabajadorOriginal { get; set; }
        public BD.TRA_Trabajador TrabajadorCambiado { get; set; }

        public BDDataContext DC
        {
            get;
            set;
        }

        int anyo = DateTime.Now.Year;

        public FIntercambioTurnoEdicion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the turns held in the panel Tags, and the combo's worker, into the public
        /// properties. TrabajadorOriginal is left as the caller set it.
        /// </summary>
        public void LeerDatosDeControles()
        {
            TurnoOriginal = _GCTurnoOriginal.Tag as PREA_DiasCalendario;
            TurnoCambiado = _GCTurnoIntercambio.Tag as PREA_DiasCalendario;
            TrabajadorCambiado = _GCTurnoIntercambio["Trabajador"].Valor as TRA_Trabajador;
        }

        /// <summary>
        /// Returns false after warning the user on the first failed rule, and true only when both
        /// turns are set and the swap is allowed.
        /// </summary>
        public bool Validar()
        {
            PREA_DiasCalendario original = _GCTurnoOriginal.Tag as PREA_DiasCalendario;
            PREA_DiasCalendario cambiado = _GCTurnoIntercambio.Tag as PREA_DiasCalendario;

            if (original == null)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_TieneQueRellenarElTurnoQueDeseaCambiar);
                return false;
            }
            if (cambiado == null)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_TieneQueRellenarElTurnoQueDeseaIntercambiar);
                return false;
            }
            // A swap where neither day has a day type would exchange nothing, so at least one of
            // them must carry one.
            if (original.PREA_TipoJornada == null && cambiado.PREA_TipoJornada == null)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_ParaRealizarUnIntercambioAlMenosUnoDeLosDiasTi_Etc);
                return false;
            }
            // Compares calendar years, not the span between dates. Turns in year N and N+1 pass
            // even if nearly two years apart, while N and N+2 are rejected.
            if (Math.Abs(original.Fecha.Year - cambiado.Fecha.Year) > 1)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_LosTurnosSePuedeIntercambiarComoMaximoSiEstanE_Etc);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The Tag is the source of truth for the chosen turn. The labels are only its display, and
        /// a null turn blanks them.
        /// </summary>
        private void RellenarTurnoOriginal(PREA_DiasCalendario turno)
        {
            _GCTurnoOriginal.Tag = turno;
            if (turno != null)
            {
                _GCTurnoOriginal["Fecha"].Valor = turno.Fecha.ToString();
                if (turno.PREA_TipoJornada == null)
                    _GCTurnoOriginal["TipoJornada"].Valor = Properties.Resources.FIntercambioTurnoEdicion_SinTipoDeJornadaAsociado;
                else
                    _GCTurnoOriginal["TipoJornada"].Valor = turno.PREA_TipoJornada.NombreConCodigo;
            }
            else
            {
                _GCTurnoOriginal["Fecha"].Valor = "";
                _GCTurnoOriginal["TipoJornada"].Valor = "";
            }
        }

        /// <summary>
        /// Same as RellenarTurnoOriginal but for the exchange panel, whose Tag Validar reads as the
        /// second turn.
        /// </summary>
        private void RellenarTurnoCambiado(PREA_DiasCalendario turno)
        {
            _GCTurnoIntercambio.Tag = turno;
            if (turno != null)
            {
                _GCTurnoIntercambio["Fecha"].Valor = turno.Fecha.ToString();
                if (turno.PREA_TipoJornada == null)
                    _GCTurnoIntercambio["TipoJornada"].Valor = Properties.Resources.FIntercambioTurnoEdicion_SinTipoDeJornadaAsociado;
                else
                    _GCTurnoIntercambio["TipoJornada"].Valor = turno.PREA_TipoJornada.NombreConCodigo;
            }
            else
            {
                _GCTurnoIntercambio["Fecha"].Valor = "";
                _GCTurnoIntercambio["TipoJornada"].Valor = "";
            }
        }

        /// <summary>
        /// The combo lists only workers with an attendance profile, leaving out the original worker
        /// and sorting by full name. Each panel's header names the worker of the other panel.
        /// </summary>
        private void FIntercambioTurnoEdicion_Load(object sender, EventArgs e)
        {
            ((GestorClase.CampoCombo)_GCTurnoIntercambio["Trabajador"]).SetDataSource(DC.TRA_Trabajadors.Where(x => x.PREA_Perfil_Trabajador != null).Where(x => x != this.TrabajadorOriginal).OrderBy(x => x.PAC_Persona.NombreCompleto).ToList(), "NombreCompleto", "");
            _GCTurnoIntercambio["Trabajador"].Valor = TrabajadorCambiado;
            _GCTurnoIntercambio.TextoCabecera = Properties.Resources.FIntercambioTurnoEdicion_TurnoQueRealizara + " " + TrabajadorOriginal.NombreCompleto;
            _GCTurnoOriginal["Trabajador"].Valor = TrabajadorOriginal.NombreCompleto;

            // Filled after the worker assignment, so any clearing done by
            // _GCTurnoIntercambio_ValorCambiado is overwritten by the preset turns.
            RellenarTurnoOriginal(TurnoOriginal);
            RellenarTurnoCambiado(TurnoCambiado);
        }

        /// <summary>
        /// The original side always uses TrabajadorOriginal's calendar. Cancelling the dialog
        /// leaves the current turn unchanged.
        /// </summary>
        private void _GCTurnoOriginal_BotonClick(object sender, GestorClase.CampoBoton campo, EventArgs e)
        {
            if (campo.Nombre == "SeleccionarTurno")
            {
                PREA_DiasCalendario seleccionado = SeleccionarDiaCalendario(TrabajadorOriginal, null);
                if (seleccionado != null)
                {
                    TurnoOriginal = seleccionado;
                    RellenarTurnoOriginal(TurnoOriginal);
                }
            }
        }

        /// <summary>
        /// The exchange calendar depends on the worker chosen in the combo, so nothing opens until
        /// one is selected.
        /// </summary>
        private void _GCTurnoIntercambio_BotonClick(object sender, GestorClase.CampoBoton campo, EventArgs e)
        {
            if (_GCTurnoIntercambio["Trabajador"].Valor == null)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_DebeSeleccionarUnTrabajador);
                return;
            }

            PREA_DiasCalendario seleccionado = SeleccionarDiaCalendario(_GCTurnoIntercambio["Trabajador"].Valor as TRA_Trabajador, null);
            if (seleccionado != null)
            {
                TurnoCambiado = seleccionado;
                RellenarTurnoCambiado(TurnoCambiado);
            }
        }

        /// <summary>
        /// A turn picked for the previous worker no longer applies, so changing the worker clears
        /// the exchange turn. The original panel's header shows the new name, or "..." when the
        /// combo is empty.
        /// </summary>
        private void _GCTurnoIntercambio_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "Trabajador")
            {
                RellenarTurnoCambiado(null);
                _GCTurnoOriginal.TextoCabecera = Properties.Resources.FIntercambioTurnoEdicion_TurnoQueRealizara + " ";
                if (campo.Valor != null)
                    _GCTurnoOriginal.TextoCabecera += (campo.Valor as TRA_Trabajador).NombreCompleto;
                else
                    _GCTurnoOriginal.TextoCabecera += "...";
            }
        }

        /// <summary>
        /// Opens a modal, read-only calendar for the worker and returns the stored day matching the
        /// accepted selection, or null on cancel. The calendar starts at the current year, and the
        /// year buttons reload jornadas through the handlers below.
        /// </summary>
        private PREA_DiasCalendario SeleccionarDiaCalendario(TRA_Trabajador trabajador, DateTime? fecha)
        {
            PACalendarioPresencia calendario = new PACalendarioPresencia();
            calendario.FechaInicio = DateTime.Now;
            calendario.SeleccionMultiple = false;
            calendario.PrimerDiaSemana = _Configuracion.PrimerDiaSemana;
            calendario.AnyoAnterior += calendario_AnyoAnterior;
            calendario.AnyoSiguiente += calendario_AnyoSiguiente;

            // Must be set before ActualizarDiasCalendario, which reads the worker from it.
            _CalendarioTrabajador = trabajador.CalendarioPresenciaAsociado;

            List<PACalendarioPresencia.TipoJornada> listatj = BD_Calendario.CrearListaTipoJornada(DC.PREA_TipoJornadas.ToList());
            calendario.ListaTipoJornada = listatj;
            calendario.InicializarCalendario();

            ActualizarDiasCalendario(calendario);

            // When a date is given, that day is preselected.
            if (fecha != null)
                calendario.SeleccionarDia((DateTime)fecha);
            calendario.SoloLectura = true;

            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += dialogo_OnAceptar;
            bool acepta = dialogo.Mostrar(Properties.Resources.FIntercambioTurnoEdicion_CalendarioDe + " " + trabajador.NombreCompleto, "", calendario);

            PREA_DiasCalendario dia = null;

            if (acepta)
            {
                PREA_Calendario cal = trabajador.CalendarioPresenciaAsociado;
                List<PREA_TipoJornada> listtj = BD_Calendario.ObtenerListaTiposJornada(_JornadaSeleccionada, DC);
                // Applies the selected day's day types to the worker's calendar for that date
                // before the stored day is looked up.
                cal.AsignarTipoJornada(DC, _JornadaSeleccionada.Fecha, listtj, false);

                PACalendarioPresencia.Jornada jornada = _JornadaSeleccionada;
                PREA_TipoJornada tj = null;
                // Any failure while reading the jornada's first day type leaves tj null. The
                // lookup below then matches a stored day with no day type.
                try
                {
                    if (jornada.DarListaTiposJornada(false).Count > 0)
                        tj = listtj.FirstOrDefault(x => x.ID == jornada.PrimerTipoJornada.ID);
                }
                catch
                {
                }
                // Matches both the date and the day type, so a date holding several typed entries
                // yields the one for the jornada's first type.
                dia = cal.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == jornada.Fecha.Date && x.PREA_TipoJornada == tj);
            }
            dialogo.Dispose();
            return dia;
        }

        /// <summary>
        /// Reloads the worker's jornadas for the year shown, within the configured assignment-years
        /// limit, and redraws the control.
        /// </summary>
        private void ActualizarDiasCalendario(PACalendarioPresencia calendario)
        {
            calendario.ListaJornadas = BD_Calendario.CrearListaJornadasTrabajador(DC, _CalendarioTrabajador.TrabajadorAsociado, calendario.FechaInicio.Year, _Configuracion.LimiteAñosAsignacion);
            calendario.EscribirDatosEnControl();
        }

        /// <summary>
        /// Moves the calendar one year forward and reloads it, so the days shown always belong to
        /// FechaInicio's year.
        /// </summary>
        private void calendario_AnyoSiguiente(object sender)
        {
            PACalendarioPresencia calendario = sender as PACalendarioPresencia;
            calendario.FechaInicio = calendario.FechaInicio.AddYears(1);
            ActualizarDiasCalendario(calendario);
        }

        private void calendario_AnyoAnterior(object sender)
        {
            PACalendarioPresencia calendario = sender as PACalendarioPresencia;
            calendario.FechaInicio = calendario.FechaInicio.AddYears(-1);
            ActualizarDiasCalendario(calendario);
        }

        /// <summary>
        /// Returning false keeps the dialog open. Only a single day, today or later, whose type is
        /// allowed and that has not started yet is accepted.
        /// </summary>
        private bool dialogo_OnAceptar(object sender)
        {
            PACalendarioPresencia calendario = ((sender as PGDialogoModal).Control as PACalendarioPresencia);
            List<PACalendarioPresencia.Jornada> seleccionados = calendario.ListaJornadasSeleccionadas;

            if (seleccionados.Count == 0)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_TieneQueSeleccionarUnaJornadaParaRealizarElCam_Etc);
                return false;
            }

            if (seleccionados.Count > 1)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_TieneQueSeleccionarSoloUnaJornadaParaRealizarE_Etc);
                return false;
            }

            if (seleccionados[0].Fecha.Date < DateTime.Now.Date)
            {
                PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_NoSePuedeIntercambiarUnTurnoQueYaHaPasado);
                return false;
            }

            try
            {
                // A first day type listed in the configuration's ListaTiposJornadaIntercambio
                // blocks the swap. If the day has no type, the exception is swallowed and the
                // check is skipped.
                if (_Configuracion.ListaTiposJornadaIntercambio.Contains(seleccionados[0].PrimerTipoJornada.ID))
                {
                    PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_ElTipoDeJornadaSeleccionadoNoSePuedeIntercambi_Etc
                                    + '\n' + Properties.Resources.FIntercambioTurnoEdicion_SiDeseaIntercambiarEsteTipoDeJornadasDebeModif_Etc);
                    return false;
                }
            }
            catch { }

            // Stored before the start-time check, so a rejection there still leaves this field
            // updated.
            _JornadaSeleccionada = calendario.DevuelveJornadaSeleccionada();

            // For today, the earliest mark of the day type, in minutes from midnight, is compared
            // with the current time. At 09:30 (570) a day whose first mark is at 480 has begun and
            // is rejected.
            if (seleccionados[0].Fecha.Date == DateTime.Now.Date)
            {
                try
                {
                    PREA_TipoJornada tj = DC.PREA_TipoJornadas.FirstOrDefault(x => x.ID == _JornadaSeleccionada.PrimerTipoJornada.ID);
                    // If no minimum is found, the check is skipped. Any exception while looking it
                    // up also lets the selection through.
                    int? limite = tj.ListaMarcasJornada.Select(x => x.Minutos).Min();
                    if (limite != null)
                    {
                        if ((int)limite < (DateTime.Now.Hour * 60 + DateTime.Now.Minute))
                        {
                            PGMessageBox.Avisar(Properties.Resources.FIntercambioTurnoEdicion_LaJornadaQueDeseaIntercambiarYaHaComenzadoAsiQ_Etc);
                            return false;
                        }
                    }
                }
                catch { }
            }

            return true;
        }
    }
}

/*
 * Shows one worker's month of processed clock-ins and worked periods, and lets the user move
 * between months and between the workers in IdTrabajadores. ProcesarInformacionFichajes is the
 * single refresh path: it runs on Load, after changing worker or month, and after the day dialog
 * closes. It works out the month from FechaMostrada and stores the periods in _Periodos for the
 * day lookups. Trabajador and ConexionDatos must be set before the form loads. IdTrabajadores and
 * FechasMostrar are read as parallel lists by position.
 */
using BD;
using CtrlHorasTrabajadasLib;
using Modulo_ControlPresencia.VentanasAcciones;
using PGNucleo;
using ProcesadorFichajesLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    /// <summary>
    /// Periodos trabajados de un trabajador durante un mes: los fichajes procesados y los periodos de cada día.
    /// Desde un día se abre su información diaria; se puede cambiar de mes y pasar por los trabajadores de IdTrabajadores.
    /// </summary>
    public partial class FGestionPeriodosTrabajados : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FGestionPeriodosTrabajados()
        {
            InitializeComponent();
        }

        #endregion

        #region Propiedades publicas

        public TRA_Trabajador Trabajador { get; set; }

        public BDDataContext ConexionDatos { get; set; }

        /// <summary>
        /// Un día del mes que se muestra; por defecto, el mes actual
        /// </summary>
        public DateTime FechaMostrada { get; set; } = DateTime.Today;

        /// <summary>
        /// Only enables or disables _BPeriodo, and only when ProcesarInformacionFichajes runs.
        /// </summary>
        public bool PermitirCambiarPeriodo { get; set; } = true;

        /// <summary>
        /// Disables the comment button and is passed on to the day dialog.
        /// </summary>
        public bool SoloLectura { get; set; }

        public List<int> IdTrabajadores { get; set; }

        /// <summary>
        /// Si no es null, la fecha que se muestra para cada trabajador de IdTrabajadores
        /// </summary>
        public List<DateTime> FechasMostrar { get; set; }

        public CtrlHorasTrabajadas CtrlHorasTrabajadas
        {
            get { return _CtrlHorasTrabajadas; }
        }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Vuelve a procesar los fichajes del periodo mostrado desde la base de datos y los muestra. Los días con una
        /// alternativa fijada cuyos fichajes teóricos son de otro grupo se rehacen antes con esa alternativa.
        /// </summary>
        public void ProcesarInformacionFichajes()
        {
            // Picks fixed alternatives inside the month whose day has a theoretical clock-in from
            // another group. A theoretical clock-in with no mark also counts, because the
            // null-conditional gives null, which never equals IDGrupoMarca. Example: group 7 is
            // fixed on a day whose theoretical clock-in belongs to group 5, so that day is
            // rebuilt.
            var rehacer = Trabajador.PREA_GrupoMarcasFijados.Where(g => g.Fecha >= FechaInicial && g.Fecha <= FechaFinal
                && Trabajador.PREA_FichajeTeoricos.Any(f => f.Fecha.Date == g.Fecha.Date && f.PREA_MarcaPeriodoTipoJornada?.IDGrupoMarca != g.IDGrupoMarca)).ToList();
            foreach (var fijado in rehacer)
                Trabajador.ActualizarFichajesTeoricosDia(ConexionDatos, fijado.Fecha);
            // Saves only when at least one day was rebuilt, and does so before the clock-ins are
            // processed again.
            if (rehacer.Count > 0)
                ConexionDatos.SubmitChanges();

            // FichajesProcesados must be assigned first, because the periods are computed from it.
            // They are then kept in _Periodos for GetPeriodosByFechaReferencia.
            _CtrlHorasTrabajadas.FichajesProcesados = Procesador.Procesar(Trabajador, FechaInicial, FechaFinal);
            _Periodos = Procesador.Periodos(_CtrlHorasTrabajadas.FichajesProcesados);
            _CtrlHorasTrabajadas.PeriodosTrabajados = _Periodos;
            _CtrlHorasTrabajadas.Mostrar(FechaInicial, FechaFinal);
            _LCabecera.Values.Text = Trabajador.NombreCompleto + "  " + FechaInicial.ToString("MMMM yyyy");
            // Gives -1 when IdTrabajadores is null or does not contain the worker, which disables
            // both arrows. The `posicion >= 0` test also keeps Count from being read on a null
            // list. Example: with 3 IDs and the worker at index 2, only "previous" is enabled.
            int posicion = IdTrabajadores?.IndexOf(Trabajador.IDPersona) ?? -1;
            _BAnterior.Enabled = posicion > 0;
            _BSiguiente.Enabled = posicion >= 0 && posicion < IdTrabajadores.Count - 1;
            _BPeriodo.Enabled = PermitirCambiarPeriodo;
            _BComentario.Enabled = !SoloLectura;
        }

        public List<FichajeProcesado> GetFichajesProcesadosByFechaReferencia(DateTime fechaReferencia)
        {
            // Matches on the date part of the given day and orders by clock-in time.
            return _CtrlHorasTrabajadas.FichajesProcesados.Where(x => x.FechaReferencia == fechaReferencia.Date).OrderBy(x => x.Fecha).ToList();
        }

        public List<PeriodoTrabajado> GetPeriodosByFechaReferencia(DateTime fechaReferencia)
        {
            // Selects periods by the day they start, so a period that begins the previous day is
            // not returned.
            return _Periodos.Where(x => x.Inicial.Date == fechaReferencia.Date).ToList();
        }

        public void GuardarCambios()
        {
            ConexionDatos.SubmitChanges();
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Starts empty, so day lookups made before the first processing return an empty list.
        /// </summary>
        private List<PeriodoTrabajado> _Periodos = new List<PeriodoTrabajado>();

        /// <summary>
        /// Uses only the year and month of FechaMostrada, so any day of a month selects that whole
        /// month.
        /// </summary>
        private DateTime FechaInicial => new DateTime(FechaMostrada.Year, FechaMostrada.Month, 1);

        /// <summary>
        /// Adding one month to the 1st and then subtracting one day gives the month's last day,
        /// which also covers leap years.
        /// </summary>
        private DateTime FechaFinal => FechaInicial.AddMonths(1).AddDays(-1);

        /// <summary>
        /// Null when there is no current row or its Tag does not hold a DateTime.
        /// </summary>
        private DateTime? DiaSeleccionado => _CtrlHorasTrabajadas.CurrentRow?.Tag as DateTime?;

        private void CambiarTrabajador(int desplazamiento)
        {
            // Relies on the arrow buttons being enabled only when the new position is inside the
            // list. FechasMostrar, if set, is read at that same position.
            int posicion = IdTrabajadores.IndexOf(Trabajador.IDPersona) + desplazamiento;
            // First throws if no worker has that ID.
            Trabajador = ConexionDatos.TRA_Trabajadors.First(x => x.IDPersona == IdTrabajadores[posicion]);
            if (FechasMostrar != null)
                FechaMostrada = FechasMostrar[posicion];
            ProcesarInformacionFichajes();
        }

        private void EditarComentario(DateTime dia)
        {
            FGestionComentarioFecha f = new FGestionComentarioFecha();
            f.Set(ConexionDatos, Trabajador, dia);
            using (PGDialogoModal d = new PGDialogoModal())
            {
                // If the dialog is cancelled, nothing is saved.
                if (!d.Mostrar(Properties.Resources.FGestionComentarioFecha_Comentario, dia.ToShortDateString(), f))
                    return;
            }
            f.Guardar();
            ConexionDatos.SubmitChanges();
        }

        /// <summary>
        /// Abre la información del día: sus fichajes procesados, periodos y alternativas de su tipo de jornada
        /// </summary>
        private void AbrirDia(DateTime dia)
        {
            // Prefers the worker's own calendar and falls back to the calendar of the worker's
            // profile. The day type is null when neither calendar exists or the day has no type.
            PREA_Calendario calendario = Trabajador.CalendarioPresenciaAsociado ?? Trabajador.PerfilPresenciaAsociado?.CalendarioAsociado;
            PREA_TipoJornada tipo = calendario?.TiposJornadaDia(dia).FirstOrDefault();
            FInformacionDiaria f = new FInformacionDiaria();
            f.FGestionPeriodosTrabajados = this;
            f.ConexionDatos = ConexionDatos;
            f.Trabajador = Trabajador;
            f.SoloLectura = SoloLectura;
            f.Fecha = dia;
            f.FechaPulsada = dia;
            f.FechaInicialMostrada = FechaInicial;
            f.FechaFinalMostrada = FechaFinal;
            f.IdTipoJornada = tipo?.ID ?? 0;
            // Needs a stored fixed alternative with the same day type and exactly the same date
            // value as dia, otherwise 0.
            f.IdAlternativaSeleccionada = Trabajador.PREA_GrupoMarcasFijados.FirstOrDefault(g => g.IDTipoJornada == f.IdTipoJornada && g.Fecha.Date == dia)?.IDGrupoMarca ?? 0;
            // Alternatives whose Eliminado is null are treated as not deleted.
            f.FichajesTeoricos = tipo == null ? new List<FichajesTeoricos>()
                : tipo.PREA_GrupoMarcaPeriodoTipoJornadas.Where(g => g.Eliminado != true).Select(g => new FichajesTeoricos { Identificador = g.ID, Nombre = g.Nombre }).ToList();
            f.FichajesProcesados = GetFichajesProcesadosByFechaReferencia(dia);
            f.PeriodosTrabajados = GetPeriodosByFechaReferencia(dia);
            using (PGDialogoModal d = new PGDialogoModal())
            {
                d.Modo = PGDialogoModal.TModo.Aceptar;
                d.Mostrar(Properties.Resources.FGestionPeriodosTrabajados_GestionDeFichajes, dia.ToLongDateString(), f);
            }
            // Always reprocesses after the dialog closes, because the dialog may have changed that
            // day's data.
            ProcesarInformacionFichajes();
        }

        #endregion

        #region Eventos

        private void FGestionPeriodosTrabajados_Load(object sender, EventArgs e)
        {
            ProcesarInformacionFichajes();
        }

        private void _BAnterior_Click(object sender, EventArgs e)
        {
            CambiarTrabajador(-1);
        }

        private void _BSiguiente_Click(object sender, EventArgs e)
        {
            CambiarTrabajador(1);
        }

        private void _BPeriodo_Click(object sender, EventArgs e)
        {
            using (FSeleccionarPeriodo f = new FSeleccionarPeriodo())
            {
                if (f.ShowDialog() == DialogResult.Cancel)
                    return;
                // Day 15 is arbitrary, since only the year and month are used.
                FechaMostrada = new DateTime(f.Agno, f.Mes, 15);
            }
            ProcesarInformacionFichajes();
        }

        private void _BComentario_Click(object sender, EventArgs e)
        {
            // Does nothing when no row with a date is selected.
            if (DiaSeleccionado.HasValue)
                EditarComentario(DiaSeleccionado.Value);
        }

        private void _CtrlHorasTrabajadas_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (DiaSeleccionado.HasValue)
                AbrirDia(DiaSeleccionado.Value);
        }

        #endregion
    }
}

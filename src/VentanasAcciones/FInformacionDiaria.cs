/*
 * Shows one worker's clicked day as two read-only grids, one of processed clock-ins and one of
 * worked periods, and lets the user add a manual clock-in, edit a real one, or pin a schedule
 * alternative for the day. Assigning FichajesProcesados, PeriodosTrabajados or FichajesTeoricos
 * refills its grid or combo at once, so IdAlternativaSeleccionada has to be set before
 * FichajesTeoricos for the right entry to be selected. Every action queues its changes on the
 * shared BDDataContext, then AceptarCambios submits them and VolverProcesar asks the
 * FGestionPeriodosTrabajados instance to reprocess and reloads both grids for FechaPulsada.
 * Callers must set ConexionDatos, Trabajador, FGestionPeriodosTrabajados, the dates and
 * IdTipoJornada before the user acts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ProcesadorFichajesLib;
using PGNucleo;
using PGNucleo.PGFContenedorCliente;
using BD;

namespace Modulo_ControlPresencia.VentanasAcciones
{
    public partial class FInformacionDiaria : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Identifier preselected in the alternatives combo when FichajesTeoricos is assigned; 0 is
        /// the automatic-assignment entry.
        /// </summary>
        private int _IdAlternativaSeleccionada;
        public int IdAlternativaSeleccionada
        {
            get { return _IdAlternativaSeleccionada; }
            set { _IdAlternativaSeleccionada = value; }
        }

        /// <summary>
        /// Day-type key used, together with the worker and Fecha, to find or create the
        /// pinned-alternative record.
        /// </summary>
        private int _IdTipoJornada;
        public int IdTipoJornada
        {
            get { return _IdTipoJornada;}
            set { _IdTipoJornada = value;}
        }

        private List<FichajeProcesado> _FichajesProcesados;
        public List<FichajeProcesado> FichajesProcesados
        {
            get { return _FichajesProcesados; }
            set 
            { 
                // The list must not be null, because the refresh below iterates over it.
                _FichajesProcesados = value;
                this.ActualizarInterfaz(_FichajesProcesados);
            }
        }

        private List<PeriodoTrabajado> _PeriodosTrabajados;
        public List<PeriodoTrabajado> PeriodosTrabajados
        {
            get { return _PeriodosTrabajados; }
            set 
            { 
                // Same rule as FichajesProcesados: a null list cannot be iterated by the refresh.
                _PeriodosTrabajados = value;
                this.ActualizarInterfaz(_PeriodosTrabajados);
            }
        }

        private List<FichajesTeoricos> _FichajesTeoricos;
        public List<FichajesTeoricos> FichajesTeoricos
        {
            get { return _FichajesTeoricos; }
            set
            {
                // The caller's own list gains a leading automatic entry on each assignment, so
                // assigning the same list twice gives it two such entries.
                _FichajesTeoricos = value;
                this.ActualizarInterfaz(_FichajesTeoricos, this.IdAlternativaSeleccionada);
            }
        }

        /// <summary>
        /// Only its date part is used, both for matching an existing pinned record and for the date
        /// of a new one.
        /// </summary>
        private DateTime _Fecha;
        public DateTime Fecha
        {
            get { return _Fecha; }
            set { _Fecha = value; }
        }

        private BDDataContext _ConexionDatos;
        public BDDataContext ConexionDatos
        {
            get { return _ConexionDatos; }
            set { _ConexionDatos = value; }
        }

        /// <summary>
        /// Prefills the date of a new manual clock-in and selects which day's clock-ins and periods
        /// are reloaded after reprocessing.
        /// </summary>
        private DateTime _FechaPulsada;
        public DateTime FechaPulsada
        {
            get { return _FechaPulsada; }
            set { _FechaPulsada = value; }
        }

        /// <summary>
        /// Lower bound, inclusive, for a new clock-in's date. It is compared with a midnight value,
        /// so a time part here matters: with a 10:00 time on day X, a clock-in on day X gives X
        /// 00:00, which is below the bound and is rejected.
        /// </summary>
        private DateTime _FechaInicialMostrada;
        public DateTime FechaInicialMostrada
        {
            get { return _FechaInicialMostrada; }
            set { _FechaInicialMostrada = value; }
        }

        /// <summary>
        /// Upper bound, inclusive, compared against the clock-in's date at midnight, so any time on
        /// this day is still accepted.
        /// </summary>
        private DateTime _FechaFinalMostrada;
        public DateTime FechaFinalMostrada
        {
            get { return _FechaFinalMostrada; }
            set { _FechaFinalMostrada = value; }
        }

        private TRA_Trabajador _Trabajador;
        public TRA_Trabajador Trabajador
        {
            get { return _Trabajador; }
            set { _Trabajador = value; }
        }

        /// <summary>
        /// Engine that VolverProcesar calls; it must be set before any add, edit or apply action.
        /// </summary>
        private FGestionPeriodosTrabajados _FGestionPeriodosTrabajados;
        public FGestionPeriodosTrabajados FGestionPeriodosTrabajados
        {
            get { return _FGestionPeriodosTrabajados; }
            set { _FGestionPeriodosTrabajados = value; }
        }

        public bool SoloLectura
        {
            // Write-only; it affects only the clock-ins panel, not the periods panel.
            set { _PGControlPanelGestion.SoloLectura = value; }
        }

        private PGTextoCompuesto GetInfoPeriodo(PeriodoTrabajado periodo)
        {
            // Builds a single title line with both ends of the period to the minute and the hour
            // type it is counted as.
            PGTextoCompuesto InfoPareja = new PGTextoCompuesto();

            InfoPareja.Titulo = String.Format("Desde {0} hasta {1} se contabiliza como {2}",
                                                periodo.Inicial.ToString("dd/MM/yyyy HH:mm"),
                                                periodo.Final.ToString("dd/MM/yyyy HH:mm"),
                                                periodo.TipoHora.Descripcion);
            return InfoPareja;
        }

        private PGTextoCompuesto GetInfoFichaje(FichajeProcesado procesado)
        {
            // A specific-hour-type action with no real clock-in yields null, and
            // ActualizarInterfaz then adds no row for it.
            if (procesado.TipoAccion == TipoIncidencia.TipoAccion.TipoHoraEspecifica && procesado.Real == null)
            {
                return null;
            }

            PGTextoCompuesto InfoFichaje = new PGTextoCompuesto();
            // The title names the incidence and the expected time when a theoretical clock-in
            // exists, and otherwise marks the clock-in as outside the schedule.
            if (procesado.Teorico != null)
            {
                InfoFichaje.Titulo = String.Format(global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_FichajePor
                                                + " {0} " + global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_EsperadoALas
                                                + " {1} ",
                                                procesado.TipoIncidencia.Nombre,
                                                procesado.Teorico.Fecha.ToString("dd/MM/yyyy HH:mm"));
            }
            else
            {
                InfoFichaje.Titulo = global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_FichajeFueraDePrograma;
            }

            if (procesado.Real != null)
            {
                // The time shown is the processed entry's Fecha, not a value read from Real.
                InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_Realizado,
                                            procesado.Fecha.ToString("dd/MM/yyyy HH:mm"));

                // For a specific-hour-type action the section shows the new hour type instead of
                // an incidence; otherwise it shows the incidence name or a not-entered text.
                if (procesado.TipoAccion == TipoIncidencia.TipoAccion.TipoHoraEspecifica)
                {
                    InfoFichaje.AñadirApartado("", "Se pasa a contabilizar las horas como",
                                                procesado.TipoHora.Descripcion);
                }
                else if (procesado.TipoIncidencia != null)
                {
                    InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_Incidencia,
                                            procesado.TipoIncidencia.Nombre);
                }
                else
                {
                    InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_Incidencia,
                                            global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_NoSeHaIntroducido);
                }

                // The manual flag is always shown, as yes or no.
                if (procesado.Real.EsManual == true)
                {
                    InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_IntroducidoDesdeLaAplicacion,
                                            global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Si);
                }
                else
                {
                    InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_IntroducidoDesdeLaAplicacion,
                                            global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_No);
                }

                // A disabled line is added only when the real clock-in is disabled; nothing is
                // added otherwise.
                if (procesado.Real.Deshabilitado == true)
                {
                    InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_ElFichajeEstaDeshabilitado,
                                            global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Si);
                }
            }
            else
            {
                // Without a real clock-in the entry is shown as not done.
                InfoFichaje.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FGestionDiaTrabajado_Realizado,
                                            global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_No);
            }

            return InfoFichaje;
        }

        private void ActualizarInterfaz(List<FichajesTeoricos> fichajesTeoricos, Int32 idAlternativa)
        {
            FichajesTeoricos Alternativa = new FichajesTeoricos();
            // Placeholder with identifier 0 that means automatic assignment;
            // OnAplicarAlternativaSeleccionada treats a selected value of 0 as removing any pinned
            // alternative.
            Alternativa.Identificador = 0; Alternativa.Nombre = "Asignada automáticamente";
            fichajesTeoricos.Insert(0, Alternativa);

            _AlternativaSeleccionada.Items.Clear();
            // Binds the list so SelectedValue yields the Identificador of the chosen entry and the
            // combo displays its Nombre.
            _AlternativaSeleccionada.DataSource = fichajesTeoricos;
            _AlternativaSeleccionada.DisplayMember = "Nombre";
            _AlternativaSeleccionada.ValueMember = "Identificador";
            _AlternativaSeleccionada.SelectedValue = idAlternativa;
        }

        private void ActualizarInterfaz(List<FichajeProcesado> procesados)
        {
            // Rebuilds the grid from scratch, so rows from an earlier list never remain.
            _CtrlFichajesProcesados.Rows.Clear();

            foreach (FichajeProcesado Procesado in procesados)
            {
                PGTextoCompuesto InfoFichaje = GetInfoFichaje(Procesado);

                if (InfoFichaje != null)
                {
                    int idFila = _CtrlFichajesProcesados.Rows.Add();
                    DataGridViewRow Fila = _CtrlFichajesProcesados.Rows[idFila];
                    Fila.Cells[0].Value = InfoFichaje;
                    // The row's Tag keeps the source object; OnPulsadoEditar reads it back from
                    // the current row.
                    Fila.Tag = Procesado;
                }
            }
        }

        private void ActualizarInterfaz(List<PeriodoTrabajado> periodos)
        {
            _CtrlPeriodos.Rows.Clear();

            foreach (PeriodoTrabajado Pareja in periodos)
            {
                // GetInfoPeriodo never returns null, so every period gets a row; the check mirrors
                // the clock-ins refresh.
                PGTextoCompuesto InfoPareja = GetInfoPeriodo(Pareja);

                if (InfoPareja != null)
                {
                    int idFila = _CtrlPeriodos.Rows.Add();
                    DataGridViewRow Fila = _CtrlPeriodos.Rows[idFila];
                    Fila.Cells[0].Value = InfoPareja;
                    Fila.Tag = Pareja;
                }
            }
        }

        public Boolean AceptarCambios()
        {
            // Submits every pending change on the shared context, including inserts and deletes
            // queued by the caller. It always returns true, and any exception from SubmitChanges
            // propagates to the caller.
            ConexionDatos.SubmitChanges();
            return true;
        }

        private void VolverProcesar()
        {
            // Ordenamos que procese todos los cálculos desde el principio y se regeneren los periodos y los fichajes procesados
            _FGestionPeriodosTrabajados.ProcesarInformacionFichajes();

            // Actualizamos los datos de la ventana
            List<FichajeProcesado> Procesados = _FGestionPeriodosTrabajados.GetFichajesProcesadosByFechaReferencia(_FechaPulsada);
            // Both lists come from the freshly reprocessed data for the same clicked date.
            List <PeriodoTrabajado> Periodos = _FGestionPeriodosTrabajados.GetPeriodosByFechaReferencia(_FechaPulsada);

            // Writes the backing fields and refreshes both grids explicitly, which has the same
            // effect as going through the property setters.
            _FichajesProcesados = Procesados;
            _PeriodosTrabajados = Periodos;
            this.ActualizarInterfaz(_FichajesProcesados);
            this.ActualizarInterfaz(_PeriodosTrabajados);
        }

        #region GestiónRegistrosManuales

        /// <summary>
        /// Constructor
        /// </summary>
        public FInformacionDiaria()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Se dispara cuando se hace click sobre el botón de añadir
        /// </summary>
        /// <param name="sender"></param>
        private void OnPulsadoNuevo(Object sender)
        {
            FGestionNuevoFichajeReal CtrlNuevo = new FGestionNuevoFichajeReal();
            // Incidence types are read from the context each time the dialog opens.
            CtrlNuevo.ListaTiposIncidencias = _ConexionDatos.PREA_TipoIncidencias.ToList();
            CtrlNuevo.SetFecha(_FechaPulsada);

            PGDialogoModal DialogoModal = new PGDialogoModal();
            // The accept handler checks the date range and the incidence, and warns the user when
            // either is wrong.
            DialogoModal.OnAceptar += new PGDialogoModal.Delegate_General(OnPulsadoAceptarNuevoFichaje);

            if (DialogoModal.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.FGestionPeriodosTrabajados_GestionDeFichajes, "",
                                    CtrlNuevo) == true)
            {
                // Se agrega el registro
                BD.PREA_Fichaje Registro = new PREA_Fichaje();
                // The new record belongs to the form's worker, takes its date and incidence from
                // the dialog, has no reader, and is flagged as manual.
                Registro.TRA_Trabajador = this.Trabajador;
                Registro.Fecha = CtrlNuevo.GetFecha();
                Registro.PREA_TipoIncidencia = CtrlNuevo.GetTipoIncidencia();
                Registro.IDRecursoLector = null;
                Registro.EsFichajeManual = true;

                // The supervisor is the worker linked to the logged-in user, if any; if none is
                // linked, the record has no supervisor.
                TRA_Trabajador Supervisor = _ConexionDatos.TRA_Trabajadors
                                                            .Where(x => x.IDUsuario == IContenedorCliente.Sesion.IDUsuario)
                                                            .FirstOrDefault();
                if (Supervisor != null)
                {
                    // Ha sido el supervisor quien lo ha introducido
                    Registro.IDTrabajadorSupervisor = Supervisor.IDPersona;
                }
                else
                {
                    Registro.IDTrabajadorSupervisor = null;
                }

                // Only queued here; it reaches the database in AceptarCambios just below.
                _ConexionDatos.PREA_Fichajes.InsertOnSubmit(Registro);

                // Se envían a la base de datos
                this.AceptarCambios();

                // Refrescamos los cálculos y los tiempos
                this.VolverProcesar();
            }
            // Disposed whether the dialog was accepted or not.
            DialogoModal.Dispose();
        }

        /// <summary>
        /// De una lista de fichajes procesados obtiene una lista de los fichajes teóricos que en total lo conforman
        /// </summary>
        private List<FichajeTeorico> GetListaFichajesTeoricos(List<FichajeProcesado> procesados)
        {
            // Keeps the theoretical clock-ins in row order, skipping entries without one;
            // duplicates are kept as they are.
            List<FichajeTeorico> Teoricos = new List<FichajeTeorico>();
            foreach (FichajeProcesado Procesado in procesados)
            {
                if (Procesado.Teorico != null)
                {
                    Teoricos.Add(Procesado.Teorico);
                }
            }
            return Teoricos;
        }

        /// <summary>
        /// Se dispara cuando se pincha con el botón editar
        /// </summary>
        /// <param name="sender"></param>
        private void OnPulsadoEditar(Object sender)
        {
            // Nothing to edit when no row is current.
            if (_CtrlFichajesProcesados.CurrentRow == null || _CtrlFichajesProcesados.CurrentRow.Index < 0)
            {
                return;
            }

            // Obtenemos el objeto fichaje teórico que lleva asociado
            DataGridViewRow Fila = _CtrlFichajesProcesados.CurrentRow;

            // Rows built by ActualizarInterfaz carry a FichajeProcesado in Tag; any other row is
            // ignored.
            if (Fila.Tag == null)
            {
                return;
            }

            if (!(Fila.Tag is FichajeProcesado))
            {
                return;
            }

            FichajeProcesado Procesado = (FichajeProcesado)Fila.Tag;

            // Si se pincha con el lápiz sobre un fichaje teórico que no tiene un fichaje real asociado, pues es más rápido crear
            // uno nuevo en vez de pasar por el procedimiento de editar el que se tiene seleccionado
            if (Procesado.Real == null)
            {
                // The same sender is passed on, so the new-clock-in path runs exactly as if its
                // button had been pressed.
                this.OnPulsadoNuevo(sender);
                return;
            }

            // Creamos la ventana para su edición
            FGestionFichajeProcesado CtrlFichajeProcesado = new FGestionFichajeProcesado();
            // All inputs, including the theoretical clock-ins of every processed entry of the day,
            // are assigned before Inicializar is called.
            CtrlFichajeProcesado.TiposIncidencias = _ConexionDatos.PREA_TipoIncidencias.ToList();
            CtrlFichajeProcesado.Trabajador = _Trabajador;
            CtrlFichajeProcesado.ConexionDatos = _ConexionDatos;
            CtrlFichajeProcesado.FichajesTeoricos = GetListaFichajesTeoricos(_FichajesProcesados);
            CtrlFichajeProcesado.Procesado = Procesado;
            CtrlFichajeProcesado.Inicializar();
            
            // Creamos el diálogo modal
            PGDialogoModal DialogoModal = new PGDialogoModal();
            // Gives the edit control a reference to the dialog that hosts it.
            CtrlFichajeProcesado.VentanaContenedor = DialogoModal;
            DialogoModal.OnAceptar += new PGDialogoModal.Delegate_General(OnPulsadoAceptarGestionFichaje);

            // Lo mostramos
            if (DialogoModal.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.FGestionPeriodosTrabajados_GestionDeFichajes, "",
                                    CtrlFichajeProcesado) == true)
            {
                // Se envían a la base de datos
                this.AceptarCambios();

                // Refrescamos los cálculos y los tiempos
                this.VolverProcesar();
            }
            DialogoModal.Dispose();
        }

        #endregion GestionEditarCalculo


        #region GestiónPreguntaModal
        /// <summary>
        /// Accept handler for the new-clock-in dialog; returning false reports invalid input.
        /// </summary>
        private bool OnPulsadoAceptarNuevoFichaje(Object sender)
        {
            // Obtenemos el control que es realmente el que muestra la información para poder validar los datos de entrada
            PGDialogoModal DialogoModal = sender as PGDialogoModal;
            FGestionNuevoFichajeReal Control = DialogoModal.Control as FGestionNuevoFichajeReal;

            DateTime FechaFichaje = Control.GetFecha();

            // Primero hay que comprobar que la fecha se corresponde con un día que está incluido en el periodo que se está visualizando
            if (FechaFichaje.Date < this._FechaInicialMostrada || FechaFichaje.Date > this._FechaFinalMostrada)
            {
                // Warns the user and returns false; with bounds on days 1 and 7, a clock-in on day
                // 8 lands here.
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FGestionPeriodosTrabajados_IntroduceUnaFechaIncluidaDentroDelPeriodoMostr_Etc);
                return false;
            }

            // Se comprueba que se haya seleccionado un tipo de incidencia válida
            if (Control.GetTipoIncidencia() == null)
            {
                // A missing incidence type is rejected in the same way.
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Clases_SeleccioneUnTipoDeIncidencia);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Accept handler for the edit dialog; the result comes from the edit control's own
        /// Validar.
        /// </summary>
        private bool OnPulsadoAceptarGestionFichaje(Object sender)
        {
            // Obtenemos el control que es realmente el que muestra la información para poder validar los datos de entrada
            PGDialogoModal DialogoModal = sender as PGDialogoModal;
            FGestionFichajeProcesado Control = DialogoModal.Control as FGestionFichajeProcesado;

            // Llamamos a su función de comprobación de datos, que es la que mostrará el error si tiene
            return Control.Validar();
        }
        #endregion GestiónPreguntaModal

        #region ReglasDeJornada
        /// <summary>
        /// Se dispata cuando se pulsa el botón de gestión de reglas de jornadas.
        /// Gestiona si asignarle una alternativa que no es la que el procedimiento decide
        /// sino la que manualmente se establece en cada día.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnAplicarAlternativaSeleccionada(object sender, EventArgs e)
        {
            // Looks for an alternative already pinned for this worker, day type and date,
            // comparing only the date parts.
            PREA_GrupoMarcasFijado RegistroFijado = _ConexionDatos.PREA_GrupoMarcasFijados
                                                                   .FirstOrDefault(x => x.IDTrabajador == this.Trabajador.IDPersona &&
                                                                                        x.IDTipoJornada == this._IdTipoJornada &&
                                                                                        x.Fecha.Date == this.Fecha.Date);
            // Si tiene borramos la alternativa seleccionada
            if (RegistroFijado != null)
            {
                // The existing pin is deleted in every case, so choosing the automatic entry only
                // removes the pin, and choosing a concrete one replaces it.
                _ConexionDatos.PREA_GrupoMarcasFijados.DeleteOnSubmit(RegistroFijado);
            }

            // Si no se ha seleccionado la alternativa automática entonces se pretende añadir una alternativa concreta
            if ((Int32)_AlternativaSeleccionada.SelectedValue != 0)
            {
                PREA_GrupoMarcasFijado NuevoRegistroFijado = new PREA_GrupoMarcasFijado();
                NuevoRegistroFijado.IDTipoJornada = this._IdTipoJornada;
                NuevoRegistroFijado.IDGrupoMarca = (Int32)_AlternativaSeleccionada.SelectedValue;
                NuevoRegistroFijado.Fecha = this.Fecha.Date;
                // The new record is attached to the worker's collection and is also queued for
                // insertion on the context.
                this.Trabajador.PREA_GrupoMarcasFijados.Add(NuevoRegistroFijado);
                _ConexionDatos.PREA_GrupoMarcasFijados.InsertOnSubmit(NuevoRegistroFijado);
            }

            // Enviamos los cambios a la base de datos
            this.AceptarCambios();

            // Se recalcula de nuevo todo lo necesario
            this.VolverProcesar();
        }
        #endregion

    }
}

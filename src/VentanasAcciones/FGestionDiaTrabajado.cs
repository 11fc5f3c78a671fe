/*
 * Shows the processed punches (FichajeProcesado) of one worker for one calendar day in a
 * single-column, read-only grid. Each row holds a composite text built from one entry, and the
 * entry itself is kept in the row's Tag. The New and Edit buttons open modal dialogs whose accept
 * callbacks validate the input. When a dialog is accepted, the shared data context is submitted
 * and FGestionPeriodosTrabajados is asked to reprocess; its result is then narrowed to
 * FechaPulsada's date and fed back through FichajesProcesados, which rebuilds the grid. The
 * handlers use ConexionDatos, Trabajador and FGestionPeriodosTrabajados without null checks, so
 * these must be set before any button is pressed.
 */
using BD;
using PGNucleo;
using PGNucleo.Controles;
using PGNucleo.PGFContenedorCliente;
using ProcesadorFichajesLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_ControlPresencia.VentanasAcciones
{
    public partial class FGestionDiaTrabajado : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Parámetros
        private List<FichajeProcesado> _FichajesProcesados;
        /// <summary>
        /// Assigning this property immediately rebuilds the grid from the new list. Assigning null
        /// makes the foreach in ActualizarInterfaz throw a NullReferenceException.
        /// </summary>
        public List<FichajeProcesado> FichajesProcesados
        {
            get { return _FichajesProcesados; }
            set {
                _FichajesProcesados = value;
                ActualizarInterfaz(_FichajesProcesados);
            }
        }
        public BDDataContext ConexionDatos
        {
            get; set;
        }
        public DateTime FechaPulsada
        {
            get; set;
        }
        public DateTime FechaInicialMostrada
        {
            // This value and FechaFinalMostrada act as inclusive bounds on the date part of a new
            // punch in OnPulsadoAceptarNuevoFichaje.
            get; set;
        }
        public DateTime FechaFinalMostrada
        {
            get; set;
        }
        public TRA_Trabajador Trabajador
        {
            get; set;
        }

        public FGestionPeriodosTrabajados FGestionPeriodosTrabajados
        {
            get; set;
        }
        #endregion

        #region Métodos públicos
        #endregion

        #region Métodos privados
        /// <summary>
        /// Builds the grid text for one entry. It returns null for a NoContabilizar entry with no
        /// real punch, and ActualizarInterfaz skips such entries, so they never appear as rows.
        /// </summary>
        private PGTextoCompuesto GetInfoFichajes(FichajeProcesado procesado)
        {
            if(procesado.TipoAccion==TipoIncidencia.TipoAccion.NoContabilizar && procesado.Real==null)
            {
                return null;
            }

            PGTextoCompuesto txt = new PGTextoCompuesto();

            // The title names the incidence and the expected time when a theoretical punch exists;
            // otherwise it marks the punch as outside the schedule.
            if (procesado.Teorico != null)
            {
                // TipoIncidencia must be non-null when Teorico is set.
                txt.Titulo = string.Format(Properties.Resources.FGestionDiaTrabajado_FichajePor + " {0} " + Properties.Resources.FGestionDiaTrabajado_EsperadoALas + " {1} ", procesado.TipoIncidencia.Nombre, procesado.Teorico.Fecha.ToString("dd/MM/yyyy HH:mm"));
            }
            else
            {
                txt.Titulo = Properties.Resources.FGestionDiaTrabajado_FichajeFueraDePrograma;
            }

            if (procesado.Real != null)
            {
                // The displayed time comes from procesado.Fecha, not from the Real object.
                txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_Realizado, procesado.Fecha.ToString("dd/MM/yyyy HH:mm"));

                // For a NoContabilizar entry, the hour type it is counted as replaces the
                // incidence line. Otherwise the line shows the incidence name, or a "not entered"
                // text when there is none.
                if(procesado.TipoAccion==TipoIncidencia.TipoAccion.NoContabilizar)
                {
                    txt.AñadirApartado("", "Se pasa a contabilizar las horas como", procesado.TipoHora.Descripcion);
                }else if (procesado.TipoIncidencia != null)
                { 
                    txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_Incidencia, procesado.TipoIncidencia.Nombre);
                }
                else
                {
                    txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_Incidencia, Properties.Resources.FGestionDiaTrabajado_NoSeHaIntroducido);
                }

                if (procesado.Real.EsManual)
                {
                    txt.AñadirApartado("",Properties.Resources.FGestionDiaTrabajado_IntroducidoDesdeLaAplicacion, Properties.Resources.FConfiguracion_Si);
                }
                else
                {
                    txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_IntroducidoDesdeLaAplicacion, Properties.Resources.FConfiguracion_No);
                }

                // This line is added only when the punch is disabled, so an enabled punch shows no
                // line for it.
                if (procesado.Real.Deshabilitado)
                {
                    txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_ElFichajeEstaDeshabilitado, Properties.Resources.FConfiguracion_Si);
                }
            }
            else
            {
                // With no real punch, the only section is "Realizado: No".
                txt.AñadirApartado("", Properties.Resources.FGestionDiaTrabajado_Realizado, Properties.Resources.FConfiguracion_No);
            }

            return txt;
        }
        /// <summary>
        /// Rows follow the order of the list, and no other sorting is applied here. The Tag set on
        /// each row is what OnPulsadoEditar reads back to find the selected entry.
        /// </summary>
        private void ActualizarInterfaz(List<FichajeProcesado> procesados)
        {
            this._CtrlFichajesProcesados.Rows.Clear();
            foreach (FichajeProcesado procesado in procesados)
            {
                PGTextoCompuesto txt = GetInfoFichajes(procesado);
                if (txt != null)
                {
                    int idx = _CtrlFichajesProcesados.Rows.Add();
                    var rowfichaje = _CtrlFichajesProcesados.Rows[idx];
                    rowfichaje.Cells[0].Value = txt;
                    rowfichaje.Tag = procesado;
                }
                
            }
        }
        /// <summary>
        /// Persists every pending change in the shared context and always returns true. Any failure
        /// surfaces as an exception from SubmitChanges rather than as a false return.
        /// </summary>
        public bool AceptarCambios()
        {
            this.ConexionDatos.SubmitChanges();
            return true;
        }
        /// <summary>
        /// Reprocessing must run before the list is read, or the grid would show stale results.
        /// Filtering compares only dates: with FechaPulsada at 14:30 on the 5th, every entry dated
        /// the 5th is kept, whatever its time.
        /// </summary>
        private void VolverProcesar()
        {
            this.FGestionPeriodosTrabajados.ProcesarInformacionFichajes();
            List<FichajeProcesado> Procesados = this.FGestionPeriodosTrabajados.CtrlHorasTrabajadas.FichajesProcesados;

            Procesados = Procesados.Where(x => x.Fecha.Date == this.FechaPulsada.Date).ToList();

            Procesados = Procesados.OrderBy(x => x.Fecha).ToList();

            this.FichajesProcesados = Procesados;
        }
        #endregion

        #region Constructores y destructores de clase
        public FGestionDiaTrabajado()
        {
            InitializeComponent();
        }
        #endregion

        #region Eventos
        private void OnPulsadoNuevo(object sender)
        {
            FGestionNuevoFichajeReal ventana = new FGestionNuevoFichajeReal();
            ventana.ListaTiposIncidencias = ConexionDatos.PREA_TipoIncidencias.ToList();
            ventana.SetFecha(this.FechaPulsada);

            // The accept callback runs before Mostrar returns true, so the values read below have
            // already passed the date-range and incidence checks.
            PGDialogoModal modal = new PGDialogoModal();
            modal.OnAceptar += OnPulsadoAceptarNuevoFichaje;
            if (modal.Mostrar(Properties.Resources.FGestionPeriodosTrabajados_GestionDeFichajes, "", ventana))
            {
                PREA_Fichaje nuevofichaje = new PREA_Fichaje();
                nuevofichaje.TRA_Trabajador = this.Trabajador;
                nuevofichaje.Fecha = ventana.GetFecha();
                nuevofichaje.PREA_TipoIncidencia = ventana.GetTipoIncidencia();
                // A manual punch has no reader resource.
                nuevofichaje.IDRecursoLector = null;
                nuevofichaje.EsFichajeManual = true;
                // The supervisor is the worker whose IDUsuario matches the session user. If no
                // such worker exists, the supervisor is left null.
                TRA_Trabajador supervisor = ConexionDatos.TRA_Trabajadors.FirstOrDefault(x => x.IDUsuario == IContenedorCliente.Sesion.IDUsuario);
                if (supervisor != null)
                {
                    nuevofichaje.IDTrabajadorSupervisor = supervisor.IDPersona;
                }
                else
                {
                    nuevofichaje.IDTrabajadorSupervisor = null;
                }

                this.ConexionDatos.PREA_Fichajes.InsertOnSubmit(nuevofichaje);
                this.AceptarCambios();
                this.VolverProcesar();
            }
            // The modal is disposed whether the dialog was accepted or cancelled.
            modal.Dispose();
        }
        /// <summary>
        /// Collects the theoretical punches of the day's entries, skipping those that have none.
        /// </summary>
        private List<FichajeTeorico> GetListaFichajesTeoricos(List<FichajeProcesado> procesados)
        {
            List<FichajeTeorico> fichajes = new List<FichajeTeorico>();
            foreach(FichajeProcesado procesado in procesados)
            {
                if(procesado.Teorico != null)
                {
                    fichajes.Add(procesado.Teorico);
                }
            }
            return fichajes;
        }
        private void OnPulsadoEditar(object sender)
        {
            if (this._CtrlFichajesProcesados.CurrentRow == null || this._CtrlFichajesProcesados.CurrentRow.Index < 0)
            {
                return;
            }

            var rowfichaje = this._CtrlFichajesProcesados.CurrentRow;

            if(rowfichaje.Tag == null)
            {
                return;
            }

            if ((rowfichaje.Tag is FichajeProcesado) == false)
            {
                return;
            }

            FichajeProcesado procesado = (FichajeProcesado)rowfichaje.Tag;

            // An entry with no real punch cannot be edited, so the New dialog opens instead,
            // prefilled with FechaPulsada rather than the expected time.
            if(procesado.Real == null)
            {
                OnPulsadoNuevo(sender);
                return;
            }

            FGestionFichajeProcesado ventana = new FGestionFichajeProcesado();
            ventana.TiposIncidencias = ConexionDatos.PREA_TipoIncidencias.ToList();
            ventana.Trabajador = this.Trabajador;
            ventana.ConexionDatos = this.ConexionDatos;
            ventana.FichajesTeoricos = GetListaFichajesTeoricos(this._FichajesProcesados);
            ventana.Procesado = procesado;
            // Inicializar is called only after every input property has been assigned.
            ventana.Inicializar();

            PGDialogoModal modal = new PGDialogoModal();
            ventana.VentanaContenedor = modal;

            modal.OnAceptar += OnPulsadoAceptarGestionFichaje;
            if (modal.Mostrar(Properties.Resources.FGestionPeriodosTrabajados_GestionDeFichajes, "", ventana))
            {
                // The dialog receives this same ConexionDatos, so submitting here saves whatever
                // it changed in that context.
                this.AceptarCambios();
                this.VolverProcesar();
            }
            modal.Dispose();
        }

        /// <summary>
        /// Returns false with a warning when the punch date falls outside the shown period, or when
        /// no incidence type is selected. Example: with the range 01/03–07/03, a punch at 08/03
        /// 10:00 has date 08/03, which is greater than 07/03, so it is rejected.
        /// </summary>
        private bool OnPulsadoAceptarNuevoFichaje(object sender)
        {
            PGDialogoModal modal = sender as PGDialogoModal;
            FGestionNuevoFichajeReal ventana = modal.Control as FGestionNuevoFichajeReal;

            DateTime fecha = ventana.GetFecha();
            if (fecha.Date < this.FechaInicialMostrada || fecha.Date > this.FechaFinalMostrada)
            {
                PGMessageBox.Avisar(Properties.Resources.FGestionPeriodosTrabajados_IntroduceUnaFechaIncluidaDentroDelPeriodoMostr_Etc);
                return false;
            }


            if (ventana.GetTipoIncidencia() == null)
            {
                PGMessageBox.Avisar(Properties.Resources.Clases_SeleccioneUnTipoDeIncidencia);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Acceptance depends entirely on the edit dialog's own Validar result.
        /// </summary>
        private bool OnPulsadoAceptarGestionFichaje(object sender)
        {
            PGDialogoModal modal = sender as PGDialogoModal;
            FGestionFichajeProcesado ventana = modal.Control as FGestionFichajeProcesado;

            if (ventana.Validar() == false)
            {
                return false;
            }

            return true;
        }
        #endregion Eventos

        #region Comportamiento Ventana

        /// <summary>
        /// Releases the designer's components container before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}

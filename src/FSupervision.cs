/*
 * Runs a supervision window with three search tabs over attendance data: incorrect clock-ins,
 * clock-in periods filtered by hour type, and uploaded supporting documents. Load opens one data
 * context, reads the permitted worker and group lists, and builds the three searchers. The
 * document searcher is raw SQL limited to the permitted workers. On each tab, the search button
 * validates the search control, reads it into its searcher, runs the search and refreshes a grid
 * and a report view stacked in the results panel. Opening or right-clicking a grid row looks up
 * that row's worker or document through the shared context and shows an editor in a floating
 * modal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo;
using PGNucleo.Controles;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PAComun.Clases;
using PAComun.Buscadores;

namespace Modulo_ControlPresencia {
    /// <summary>
    /// Hosted as a client window. Its three categories map to the designer panels PanelCategoria1,
    /// PanelCategoria2 and PanelCategoria3.
    /// </summary>
    public class FSupervision : PGVentanaCliente, PGIFormulario {
        /// <summary>
        /// Created in Load. Every lookup in this window goes through it, and it is also handed to
        /// the period and document editors, so they work on the same context and its tracked
        /// entities.
        /// </summary>
        private BDDataContext _DC;

        /// <summary>
        /// Searcher for the incorrect clock-ins tab. It owns the grid and report modes created in
        /// CargarBuscadorIncidencias.
        /// </summary>
        private PGConfigBuscadorDataTablePresencia _BuscadorFichajesIncorrectos;
        /// <summary>
        /// Holds the last successful search result for the tab, and RowSeleccionada reads from it.
        /// It stays null until the first search succeeds, and a failed search leaves the previous
        /// table in place.
        /// </summary>
        private DataTable _ResultadosFichajes;
        private PGModoVisualizacionBuscador_Grid _ModoGridErrores;
        private PGModoVisualizacionBuscador_Report _ModoReportErrores;

        /// <summary>
        /// Daily clock-in searcher, trimmed down to the hour-type search.
        /// </summary>
        private PGConfigBuscadorDataTablePresencia _BuscadorFichajesTH;
        private DataTable _ResultadosFichajesTH;
        private PGModoVisualizacionBuscador_Grid _ModoGridFichajesTH;
        private PGModoVisualizacionBuscador_Report _ModoReportFichajesTH;

        /// <summary>
        /// SQL searcher for supporting documents. Its query is fixed when the window loads, so the
        /// worker filter cannot change afterwards.
        /// </summary>
        private PGConfigBuscadorSQL _BuscadorJustificantes;
        private DataTable _ResultadosJustificantes;
        private PGModoVisualizacionBuscador_Grid _ModoGridJustificantes;
        private PGModoVisualizacionBuscador_Report _ModoReportJustificantes;

        /// <summary>
        /// Workers whose IDPersona is in the permission list read at load. If that lookup fails the
        /// list is empty, and the document SQL then falls back to the current user's own worker.
        /// </summary>
        List<TRA_Trabajador> _ListaTrabajadoresPermiso = new List<TRA_Trabajador>();
        List<PREA_Grupo> _ListaGruposPermiso = new List<PREA_Grupo>();
        List<PREA_Perfil> _ListaPerfiles = new List<PREA_Perfil>();
        List<PREA_Sede> _ListaSedes = new List<PREA_Sede>();

        /// <summary>
        /// Only builds the designer layout. All data loading waits for the Load event.
        /// </summary>
        public FSupervision() {
            InitializeComponent();
        }

        #region PROPIEDADES PGIFORMULARIO

        /// <summary>
        /// Single instance, and every toolbar button is reported inactive, which is why the
        /// matching handlers below do nothing.
        /// </summary>
        public bool PermitirMultiplesInstancias { get { return false; } }
        public bool BotonNuevoActivo { get { return false; } }
        public bool BotonBuscarActivo { get { return false; } }
        public bool BotonGuardarActivo { get { return false; } }
        public bool BotonEliminarActivo { get { return false; } }
        public bool BotonActualizarActivo { get { return false; } }
        public bool BotonImprimirActivo { get { return false; } }
        public bool BotonDeshacerActivo { get { return false; } }

        public void OnBotonNuevo() { }
        public void OnBotonBuscar() { }
        public void OnBotonGuardar() { }
        public void OnBotonEliminar() { }
        public void OnBotonActualizar() { }
        public void OnBotonImprimir() { }
        public void OnBotonDeshacer() { }

        #endregion

        /// <summary>
        /// First selected row of the incorrect clock-ins tab, or null when no row is selected or no
        /// search has been run yet.
        /// </summary>
        DataRow RowSeleccionadaErrores {
            get {
                return RowSeleccionada(TipoSupervision.Errores);
            }
        }

        DataRow RowSeleccionadaFichajesTH {
            get {
                return RowSeleccionada(TipoSupervision.TipoHora);
            }
        }

        DataRow RowSeleccionadaJustificantes {
            get {
                return RowSeleccionada(TipoSupervision.Justificantes);
            }
        }
        /// <summary>
        /// Selects which tab's control and result table RowSeleccionada uses. Any value other than
        /// Errores and Justificantes falls through to the hour-type tab.
        /// </summary>
        enum TipoSupervision {
            Errores = 0,
            TipoHora,
            Justificantes
        }
        /// <summary>
        /// Picks the tab's search control and result table, then asks the current view mode for the
        /// rows selected in that table. It returns null when the control has no current mode, when
        /// the tab's table is still null because no search has succeeded, or when nothing is
        /// selected. With several rows selected, only the first one is returned.
        /// </summary>
        DataRow RowSeleccionada(TipoSupervision tipo) {
            PGModoVisualizacionBuscador modo;
            List<DataRow> rows;

            if(tipo == TipoSupervision.Errores) {
                modo = _ControlBusquedaErrores.ModoVisualizacionActual;

                if(modo == null || _ResultadosFichajes == null) {
                    return null;
                }

                rows = modo.LeerDataRowsSeleccionados(_ResultadosFichajes);
            } else if(tipo == TipoSupervision.Justificantes) {
                modo = _ControlBusquedaJustificantes.ModoVisualizacionActual;

                if(modo == null || _ResultadosJustificantes == null) {
                    return null;
                }

                rows = modo.LeerDataRowsSeleccionados(_ResultadosJustificantes);
            } else {
                modo = _ControlBusquedaFichajesTH.ModoVisualizacionActual;

                if(modo == null || _ResultadosFichajesTH == null) {
                    return null;
                }

                rows = modo.LeerDataRowsSeleccionados(_ResultadosFichajesTH);
            }

            if(rows.Count == 0) {
                return null;
            }

            return rows[0];
        }

        /// <summary>
        /// Returns every row the grid is showing, but only while the grid is the current mode. In
        /// report mode it returns null. The edit path passes this list to BuscarListaTrabajadores,
        /// which needs a list to iterate.
        /// </summary>
        List<DataRow> RowsMostradasErrores {
            get {
                if(_ControlBusquedaErrores.ModoVisualizacionActual is PGModoVisualizacionBuscador_Grid) {
                    return _ControlBusquedaErrores.ModoVisualizacionActual.LeerResultadosBusqueda();
                }
                return null;
            }
        }

        List<DataRow> RowsMostradasFichajesTH {
            get {
                if(_ControlBusquedaFichajesTH.ModoVisualizacionActual is PGModoVisualizacionBuscador_Grid) {
                    return _ControlBusquedaFichajesTH.ModoVisualizacionActual.LeerResultadosBusqueda();
                }
                return null;
            }
        }
        /// <summary>
        /// The permission lists must be filled before CargarBuscadorJustificantes runs, because
        /// that method builds its SQL worker filter from _ListaTrabajadoresPermiso.
        /// </summary>
        void FSupervision_Load(object sender, EventArgs e) {
            _DC = new BDDataContext();
            _ListaSedes = _DC.PREA_Sedes.ToList();
            _ListaPerfiles = _DC.PREA_Perfils.ToList();

            // Any failure while reading permitted groups leaves an empty list, so the window still
            // opens.
            try {
                _ListaGruposPermiso = PermisosPresencia.DaListaGruposResponsabilidad(_DC);
            } catch(Exception) {
                _ListaGruposPermiso = new List<PREA_Grupo>();
            }

            // The permission list is fetched inside the Where predicate, and only workers whose
            // IDPersona appears in it are kept. Any exception yields an empty list rather than
            // aborting the load.
            try {
                _ListaTrabajadoresPermiso = _DC.TRA_Trabajadors.Where(x => PermisosPresencia.ListaTrabajadoresPermisoPresencia().Contains(x.IDPersona)).ToList();
            } catch(Exception) {
                _ListaTrabajadoresPermiso = new List<TRA_Trabajador>();
            }

            // Builds the three searchers in this order. Only the documents searcher depends on the
            // permission data loaded above.
            CargarBuscadorIncidencias();
            CargarBuscadorJustificantes();
            CargarBuscadorFichajesTH();

            _HGResultadosErrores.Invalidate();
        }
        #region ERRORES

        /// <summary>
        /// Runs once at load. It wires a searcher to the results panel so that each view mode has
        /// one docked control, tagged with its mode, that ActualizarModoVisualizacionErrores can
        /// show or hide.
        /// </summary>
        void CargarBuscadorIncidencias() {
            _BBuscarErrores.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources.Lupa, new System.Drawing.Size(16, 16));

            _BuscadorFichajesIncorrectos = (PGConfigBuscadorDataTablePresencia)BuscadoresPresencia.PREA_BuscadorFichajesIncorrectos();

            // The date field is set only if the searcher provides a "Fecha" field that is a date
            // range. The default is the current week.
            PGCampoBusqueda_RangoFecha rangoFecha = _BuscadorFichajesIncorrectos.CamposBusqueda.FirstOrDefault(x => (x.Campo == "Fecha")) as PGCampoBusqueda_RangoFecha;
            if(rangoFecha != null) {
                rangoFecha.Valor = PGConfigInforme.CalculaValorFecha(PGConfigInforme.TipoRangoEspecial.ThisWeek);
            }

            _BuscadorFichajesIncorrectos.BusquedaPorCamposActiva = true;
            _BuscadorFichajesIncorrectos.BusquedaPorCamposVisible = true;
            _BuscadorFichajesIncorrectos.Titulo = Properties.Resources.BuscadorDeFichajesIncorrectos;
            _BuscadorFichajesIncorrectos.Descripcion = Properties.Resources.MuestraLosFichajesIncorrectosEnElRangoDeFechasIndicado;
            // Clearing the panel removes the designer-placed _GridErrores, so the mode controls
            // created below are the only content of the panel.
            _HGResultadosErrores.Panel.Controls.Clear();
            _ModoGridErrores = new PGModoVisualizacionBuscador_Grid();
            _ModoReportErrores = new PGModoVisualizacionBuscador_Report();
            // The report mode is the second of the two modes. Grid-only event hooks are added in
            // the loop below.
            _ModoReportErrores.ModoInforme = true;
            _BuscadorFichajesIncorrectos.ModosVisualizacion.Add(_ModoGridErrores);
            _BuscadorFichajesIncorrectos.ModosVisualizacion.Add(_ModoReportErrores);

            _ControlesModosVisualizacionErrores = new List<Control>();
            // All controls start visible. Which one actually shows is decided later, when the
            // search control reports a mode change.
            foreach(PGModoVisualizacionBuscador modo in _BuscadorFichajesIncorrectos.ModosVisualizacion) {
                Control ctrl;

                ctrl = modo.CrearControl(_BuscadorFichajesIncorrectos);
                // The Tag stores the mode instance, and the visibility switch compares it by
                // reference.
                ctrl.Tag = modo;
                ctrl.Dock = DockStyle.Fill;
                ctrl.Visible = true;

                _HGResultadosErrores.Panel.Controls.Add(ctrl);
                _ControlesModosVisualizacionErrores.Add(ctrl);

                // Only the grid mode raises open and context-menu events here. The report mode
                // gets no row actions.
                if(modo is PGModoVisualizacionBuscador_Grid) {
                    modo.Evento_OnSeleccionAbierta += modo_Evento_OnSeleccionAbiertaFichajes;
                    modo.Evento_OnSeleccionMenu += modo_Evento_OnSeleccionMenuFichajes;
                }
            }

            // Pushes the searcher's fields and defaults into the search control. BuscarFichajes
            // later reads them back with LeerConfiguracion.
            _ControlBusquedaErrores.EscribirConfiguracion(_BuscadorFichajesIncorrectos);
            _ControlBusquedaErrores.Invalidate();
        }
        void _BBuscarErrores_Click(object sender, EventArgs e) {
            BuscarFichajes();
        }
        /// <summary>
        /// Validation runs before reading the configuration, so invalid input never reaches the
        /// searcher. If the search throws, the error is shown, the previous results stay, and the
        /// views are left untouched.
        /// </summary>
        void BuscarFichajes() {
            if(!_ControlBusquedaErrores.GestorClase.ValidarCampos()) {
                PGMessageBox.Error(Properties.Resources.FSupervision_LosParametrosDeBusquedaNoSonCorrectos,
                    Properties.Resources.FSupervision_ConfiguracionDeBusquedaNoValida);
                return;
            }

            // Copies the user's search values into the searcher. Without this step, Buscar would
            // run with the load-time defaults.
            _ControlBusquedaErrores.LeerConfiguracion(_BuscadorFichajesIncorrectos);

            Cursor = Cursors.WaitCursor;
            try {
                _ResultadosFichajes = _BuscadorFichajesIncorrectos.Buscar();
            } catch(Exception ex) {
                PGMessageBox.Error(ex.Message);
                return;
            } finally {
                Cursor = Cursors.Default;
            }

            // Both the grid and the report get the same table, so switching mode shows current
            // data without searching again.
            foreach(PGModoVisualizacionBuscador modo in _BuscadorFichajesIncorrectos.ModosVisualizacion) {
                modo.ActualizarControl(_ResultadosFichajes, _BuscadorFichajesIncorrectos);
            }

            _HGResultadosErrores.ValuesPrimary.Heading = Properties.Resources.FSupervision_BusquedaDeErroresEntreFechas;
            // The description reads as " ( label: count )". For example, 12 rows give " ( label:
            // 12 )".
            _HGResultadosErrores.ValuesPrimary.Description = " ( " + Properties.Resources.FSupervision_Resultados + ": " + _ResultadosFichajes.Rows.Count.ToString() + " )";
        }

        /// <summary>
        /// Filled by CargarBuscadorIncidencias, in the same order as the searcher's modes.
        /// </summary>
        List<Control> _ControlesModosVisualizacionErrores = new List<Control>();
        /// <summary>
        /// Reused for every right-click, and disposed in FormClosing.
        /// </summary>
        KryptonContextMenu _MenuFichajes = new KryptonContextMenu();

        void modo_Evento_OnSeleccionAbiertaFichajes(object sender) {
            EditarFichajes();
        }

        /// <summary>
        /// The menu is rebuilt on each request. When no row is selected, an empty menu is shown.
        /// When a row is selected, the menu gets a heading and a single item that opens the period
        /// editor.
        /// </summary>
        void modo_Evento_OnSeleccionMenuFichajes(object sender) {
            _MenuFichajes.Items.Clear();

            KryptonContextMenuItems KCMIs = new KryptonContextMenuItems();
            _MenuFichajes.Items.Add(KCMIs);

            if(RowSeleccionadaErrores != null) {
                using(KryptonContextMenuHeading KCMH = new KryptonContextMenuHeading(Properties.Resources.FSupervision_CorreccionDeFichajes)) {
                    KCMIs.Items.Add(KCMH);
                }

                KryptonContextMenuItem KCMIFichajes = CrearMenuItem(Properties.Resources.Acciones_Apartado_CorregirFichajes,
                                                                    Properties.Resources.FSupervision_AbreLaVentanaDePeriodosTrabajadosParaPoderCorr_Etc,
                                                                    PGNucleo.Properties.Resources.AsignarPlazaCliente, null);
                KCMIFichajes.Click += mCorregirFichaje_Click;
                KCMIFichajes.Enabled = RowSeleccionadaErrores != null;
                KCMIs.Items.Add(KCMIFichajes);
            }

            _MenuFichajes.Show(this);
        }

        void _ControlBusquedaErrores_ModoVisualizacionCambiado(object sender, PGModoVisualizacionBuscador modo) {
            ActualizarModoVisualizacionErrores(modo);
        }

        /// <summary>
        /// Exactly the control whose Tag is the given mode stays visible. The toolbar is refreshed
        /// only when the window has a container.
        /// </summary>
        void ActualizarModoVisualizacionErrores(PGModoVisualizacionBuscador modo) {
            foreach(Control ctrl in _ControlesModosVisualizacionErrores) {
                if(ctrl.Tag == modo) {
                    ctrl.Visible = true;
                } else {
                    ctrl.Visible = false;
                }
            }

            if(ContenedorCliente != null) {
                ContenedorCliente.ActualizarBarraHerramientas();
            }
        }
        /// <summary>
        /// Builds a large menu item. The image is scaled to 32×32, normal and disabled states share
        /// the same Segoe UI fonts, and the extra text comes from CrearParrafo with the description
        /// and 40.
        /// </summary>
        private static KryptonContextMenuItem CrearMenuItem(string titulo, string descripcion, System.Drawing.Image imagen, object tag) {
            KryptonContextMenuItem KCMI = new KryptonContextMenuItem(titulo);
            KCMI.Tag = tag;
            KCMI.Image = PGNucleo.PGUtilidades.GenerarBitmapDeImagen(imagen, new System.Drawing.Size(32, 32));
            KCMI.ImageTransparentColor = System.Drawing.Color.Empty;
            KCMI.StateNormal.ItemTextStandard.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KCMI.StateNormal.ItemTextStandard.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            KCMI.StateNormal.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            KCMI.StateNormal.ItemTextStandard.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            KCMI.StateDisabled.ItemTextStandard.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KCMI.StateDisabled.ItemTextStandard.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            KCMI.StateDisabled.ItemTextStandard.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            KCMI.StateDisabled.ItemTextStandard.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            KCMI.ExtraText = PGUtilidades.CrearParrafo(descripcion, 40);

            return KCMI;
        }
        void mCorregirFichaje_Click(object sender, EventArgs e) { EditarFichajes(); }

        /// <summary>
        /// Collapses the given rows into one entry per worker and calendar month, keeping the order
        /// in which each pair first appears. It takes the first remaining row and records its
        /// worker and date. It then removes every row with that worker whose Fecha lies between the
        /// first day of that month and one second before the next month starts. Example: worker 5
        /// on days 3 and 20 of a month, worker 7 on day 4, and worker 5 on day 2 of the following
        /// month give ids 5, 7, 5 and the dates of days 3, 4 and 2.
        /// </summary>
        private static void BuscarListaTrabajadores(List<DataRow> rows, out List<int> idTrabajadores, out List<DateTime> fechas) {
            idTrabajadores = new List<int>();
            fechas = new List<DateTime>();
            // The loop ends because the removal always includes the row just taken: its own Fecha
            // falls inside its month. The passed list is emptied in place.
            while(rows.Count > 0) {
                DataRow row = rows.First();
                int idTrab = row.Field<int>("IDTrabajador");
                DateTime fecha = row.Field<DateTime>("Fecha");
                
                idTrabajadores.Add(idTrab);
                fechas.Add(fecha);

                //borramos todos los que tienen los mismo valores
                rows.RemoveAll(x => {
                    if(x.Field<int>("IDTrabajador") == idTrab
                    && new DateTime(fecha.Year, fecha.Month, 1) <= x.Field<DateTime>("Fecha")
                    && x.Field<DateTime>("Fecha") <= new DateTime(fecha.Year, fecha.Month, 1).AddMonths(1).AddSeconds(-1)) {
                        return true;
                    }

                    return false;
                });
            }
        }
        /// <summary>
        /// Opens the period editor for the selected row's worker. The view is fixed on that row's
        /// date, the period cannot be changed, and the editor is not read-only. It also receives
        /// every displayed worker-month pair, from BuscarListaTrabajadores, as its IdTrabajadores
        /// and FechasMostrar. Changes are saved only when the modal returns true, and the modal is
        /// disposed either way.
        /// </summary>
        void EditarFichajes() {
            if(RowSeleccionadaErrores == null) {
                return;
            }

            // The row's IDTrabajador is compared with IDPersona. If no worker matches, the user is
            // warned and nothing opens.
            TRA_Trabajador trabajador = _DC.TRA_Trabajadors.FirstOrDefault(x => (x.IDPersona == (int)RowSeleccionadaErrores["IDTrabajador"]));

            if(trabajador == null) {
                PGMessageBox.Avisar(Properties.Resources.FSupervision_SeHaProducidoUnErrorBuscandoAlTrabajadorParaCo_Etc);
                return;
            }

            FGestionPeriodosTrabajados fGestion = new FGestionPeriodosTrabajados();
            fGestion.Trabajador = trabajador;
            fGestion.ConexionDatos = _DC;
            fGestion.FechaMostrada = (DateTime)RowSeleccionadaErrores["Fecha"];
            fGestion.PermitirCambiarPeriodo = false;
            fGestion.SoloLectura = false;

            List<int> idTrabajadores;
            List<DateTime> fechas;
            // Uses the rows the grid shows, not just the selected one.
            BuscarListaTrabajadores(RowsMostradasErrores, out idTrabajadores, out fechas);
            
            fGestion.IdTrabajadores = idTrabajadores;
            fGestion.FechasMostrar = fechas;

            PGDialogoModal modal = new PGDialogoModal();
            modal.Modo = PGDialogoModal.TModo.Flotante;
            if(modal.Mostrar(Properties.Resources.FGestionIncidencias_FichajesDe + trabajador.NombreCompleto, "", fGestion)) {
                fGestion.GuardarCambios();
            }
            modal.Dispose();
        }
        #endregion

        #region FICHAJES TIPOHORA
        /// <summary>
        /// Mirrors CargarBuscadorIncidencias, but starts from the daily clock-in searcher and
        /// prunes it. Custom fields (Personalizado) are always kept. Every other field survives
        /// only if its name is in the fixed list.
        /// </summary>
        void CargarBuscadorFichajesTH() {
            _BBuscarFichajesTH.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources.Lupa, new System.Drawing.Size(16, 16));

            _BuscadorFichajesTH = (PGConfigBuscadorDataTablePresencia)BuscadoresPresencia.PREA_BuscadorFichajesDiarios();

            _BuscadorFichajesTH.CamposBusqueda.RemoveAll(x => (x.Campo != "Trabajador" && x.Campo != "IDGrupoTrab" && x.Campo != "IDPerfil" && x.Campo != "IDGrupo" && x.Campo != "IDSede" && x.Campo != "FechaEntrada" && x.Campo != "PIN" && x.Campo != "IDTipoHora" && x.Personalizado == false));
            // The result fields must keep IDTrabajador and Fecha, because EditarFichajesTH and
            // BuscarListaTrabajadores read those columns from each row.
            _BuscadorFichajesTH.CamposResultado.RemoveAll(x => (x.Campo != "Trabajador" && x.Campo != "IDTrabajador" && x.Campo != "IDGrupoTrab" && x.Campo != "IDPerfil" && x.Campo != "IDGrupo" && x.Campo != "IDSede" && x.Campo != "Fecha" && x.Campo != "PIN" && x.Campo != "IDTipoHora" && x.Personalizado == false));
            // Clears the searcher's extra-info column setting.
            _BuscadorFichajesTH.CampoInfoExtra = "";

            // On this searcher the date range field is "FechaEntrada", not "Fecha". It defaults to
            // the current week.
            PGCampoBusqueda_RangoFecha rangoFecha = _BuscadorFichajesTH.CamposBusqueda.FirstOrDefault(x => (x.Campo == "FechaEntrada")) as PGCampoBusqueda_RangoFecha;
            if(rangoFecha != null) {
                rangoFecha.Valor = PGConfigInforme.CalculaValorFecha(PGConfigInforme.TipoRangoEspecial.ThisWeek);
            }

            _BuscadorFichajesTH.BusquedaPorCamposActiva = true;
            _BuscadorFichajesTH.BusquedaPorCamposVisible = true;
            _BuscadorFichajesTH.Titulo = Properties.Resources.BuscadorDePeriodosPorTipoDeHora;
            _BuscadorFichajesTH.Descripcion = Properties.Resources.BuscaLosDiasEnLosQueHayaHabidoUnPeriodoDelTipoDeHoraSeleccionado;
            _HGResultadosFichajesTH.Panel.Controls.Clear();
            _ModoGridFichajesTH = new PGModoVisualizacionBuscador_Grid();
            _ModoReportFichajesTH = new PGModoVisualizacionBuscador_Report();
            _ModoReportFichajesTH.ModoInforme = true;
            _BuscadorFichajesTH.ModosVisualizacion.Add(_ModoGridFichajesTH);
            _BuscadorFichajesTH.ModosVisualizacion.Add(_ModoReportFichajesTH);

            _ControlesModosVisualizacionFichajesTH = new List<Control>();
            foreach(PGModoVisualizacionBuscador modo in _BuscadorFichajesTH.ModosVisualizacion) {
                Control ctrl;

                ctrl = modo.CrearControl(_BuscadorFichajesTH);
                ctrl.Tag = modo;
                ctrl.Dock = DockStyle.Fill;
                ctrl.Visible = true;

                _HGResultadosFichajesTH.Panel.Controls.Add(ctrl);
                _ControlesModosVisualizacionFichajesTH.Add(ctrl);

                if(modo is PGModoVisualizacionBuscador_Grid) {
                    modo.Evento_OnSeleccionAbierta += modo_Evento_OnSeleccionAbiertaFichajesTH;
                    modo.Evento_OnSeleccionMenu += modo_Evento_OnSeleccionMenuFichajesTH;
                }
            }
            // Unlike the errors tab, the control is not invalidated after this call.
            _ControlBusquedaFichajesTH.EscribirConfiguracion(_BuscadorFichajesTH);
        }
        void _BBuscarFichajesTH_Click(object sender, EventArgs e) {
            BuscarFichajesTH();
        }
        /// <summary>
        /// Same flow as BuscarFichajes, plus a check that at least one hour type is selected. That
        /// check reads the field after LeerConfiguracion, so it sees the values the user entered.
        /// </summary>
        void BuscarFichajesTH() {
            if(!_ControlBusquedaFichajesTH.GestorClase.ValidarCampos()) {
                PGMessageBox.Error(Properties.Resources.FSupervision_LosParametrosDeBusquedaNoSonCorrectos, Properties.Resources.FSupervision_ConfiguracionDeBusquedaNoValida);
                return;
            }

            _ControlBusquedaFichajesTH.LeerConfiguracion(_BuscadorFichajesTH);

            // Looks up the field by its name "IDTipoHora", which the pruning in
            // CargarBuscadorFichajesTH keeps.
            PGCampoBusqueda busquedaTipoHora = _BuscadorFichajesTH.CamposBusqueda.FirstOrDefault(x => x.Campo == "IDTipoHora");
            if(busquedaTipoHora.Valores.Count == 0) {
                PGMessageBox.Error(Properties.Resources.DebeSeleccionarAlMenosUnTipoDeHora);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try {
                _ResultadosFichajesTH = _BuscadorFichajesTH.Buscar();
            } catch(Exception ex) {
                PGMessageBox.Error(ex.Message);
                return;
            } finally {
                Cursor = Cursors.Default;
            }

            foreach(PGModoVisualizacionBuscador modo in _BuscadorFichajesTH.ModosVisualizacion) {
                modo.ActualizarControl(_ResultadosFichajesTH, _BuscadorFichajesTH);
            }

            _HGResultadosFichajesTH.ValuesPrimary.Heading = Properties.Resources.BuscadorDePeriodosPorTipoDeHora;
            // Shows the row count in the same " ( label: count )" form as the errors tab.
            _HGResultadosFichajesTH.ValuesPrimary.Description = " ( " + Properties.Resources.FSupervision_Resultados + ": " + _ResultadosFichajesTH.Rows.Count.ToString() + " )";
        }

        List<Control> _ControlesModosVisualizacionFichajesTH = new List<Control>();
        KryptonContextMenu _MenuFichajesTH = new KryptonContextMenu();

        void modo_Evento_OnSeleccionAbiertaFichajesTH(object sender) {
            EditarFichajesTH();
        }

        /// <summary>
        /// Same menu logic as the errors tab. The item calls EditarFichajesTH instead.
        /// </summary>
        void modo_Evento_OnSeleccionMenuFichajesTH(object sender) {
            _MenuFichajesTH.Items.Clear();

            KryptonContextMenuItems KCMIs = new KryptonContextMenuItems();
            _MenuFichajesTH.Items.Add(KCMIs);

            if(RowSeleccionadaFichajesTH != null) {
                using(KryptonContextMenuHeading KCMH = new KryptonContextMenuHeading(Properties.Resources.FSupervision_CorreccionDeFichajes)) {
                    KCMIs.Items.Add(KCMH);
                }

                KryptonContextMenuItem KCMIFichajes = CrearMenuItem(Properties.Resources.Acciones_Apartado_CorregirFichajes,
                                                                    Properties.Resources.FSupervision_AbreLaVentanaDePeriodosTrabajadosParaPoderCorr_Etc,
                                                                    PGNucleo.Properties.Resources.AsignarPlazaCliente, null);
                KCMIFichajes.Click += mCorregirFichajeTH_Click;
                KCMIFichajes.Enabled = RowSeleccionadaFichajesTH != null;
                KCMIs.Items.Add(KCMIFichajes);
            }

            _MenuFichajesTH.Show(this);
        }

        void _ControlBusquedaFichajesTH_ModoVisualizacionCambiado(object sender, PGModoVisualizacionBuscador modo) {
            ActualizarModoVisualizacionTH(modo);
        }

        void ActualizarModoVisualizacionTH(PGModoVisualizacionBuscador modo) {
            foreach(Control ctrl in _ControlesModosVisualizacionFichajesTH) {
                if(ctrl.Tag == modo) {
                    ctrl.Visible = true;
                } else {
                    ctrl.Visible = false;
                }
            }

            if(ContenedorCliente != null) {
                ContenedorCliente.ActualizarBarraHerramientas();
            }
        }
        void mCorregirFichajeTH_Click(object sender, EventArgs e) { EditarFichajesTH(); }

        /// <summary>
        /// Same editor flow as EditarFichajes. Here the selected row and the displayed rows come
        /// from the hour-type tab.
        /// </summary>
        void EditarFichajesTH() {
            if(RowSeleccionadaFichajesTH == null) {
                return;
            }

            TRA_Trabajador trabajador = _DC.TRA_Trabajadors.FirstOrDefault(x => (x.IDPersona == (int)RowSeleccionadaFichajesTH["IDTrabajador"]));

            if(trabajador == null) {
                PGMessageBox.Avisar(Properties.Resources.FSupervision_SeHaProducidoUnErrorBuscandoAlTrabajadorParaCo_Etc);
                return;
            }

            FGestionPeriodosTrabajados fGestion = new FGestionPeriodosTrabajados();
            fGestion.Trabajador = trabajador;
            fGestion.ConexionDatos = _DC;
            fGestion.FechaMostrada = (DateTime)RowSeleccionadaFichajesTH["Fecha"];
            fGestion.PermitirCambiarPeriodo = false;
            fGestion.SoloLectura = false;

            List<int> idTrabajadores;
            List<DateTime> fechas;
            BuscarListaTrabajadores(RowsMostradasFichajesTH, out idTrabajadores, out fechas);

            fGestion.IdTrabajadores = idTrabajadores;
            fGestion.FechasMostrar = fechas;

            PGDialogoModal modal = new PGDialogoModal();
            modal.Modo = PGDialogoModal.TModo.Flotante;
            if(modal.Mostrar(Properties.Resources.FGestionIncidencias_FichajesDe + trabajador.NombreCompleto, "", fGestion)) {
                fGestion.GuardarCambios();
            }
            modal.Dispose();
        }
        #endregion

        #region JUSTIFICANTES
        /// <summary>
        /// Builds a raw SQL searcher over DOC_Documento, limited to IDModulo 11000 and to documents
        /// whose associated person is in the permitted worker set. The query is assembled once,
        /// here at load.
        /// </summary>
        void CargarBuscadorJustificantes() {
            _BBuscarJustificantes.Values.Image = PGUtilidades.GenerarBitmapDeImagen(PGNucleo.Properties.Resources.Lupa, new System.Drawing.Size(16, 16));

            // The permitted workers as Load read them, where a failed lookup left an empty list.
            List<int> trabajadores = _ListaTrabajadoresPermiso.Select(x => x.IDPersona).ToList();
            string sqlTrabajadores;

            // Localized resource texts are placed inside the SQL as quoted literals. The
            // Responsable column falls back to the administrator text when IDPersonaResponsable is
            // null. The Adjunto column shows the yes text when IDImagen is present and the no text
            // when it is not.
            string sql = $"SELECT d.ID, d.Nombre, d.Descripcion, d.FechaSubida, d.IDPersonaAsociada, p1.NombreCompleto as Trabajador"
                         + $", d.IDPersonaResponsable, "
                         + $"   (case when d.IDPersonaResponsable is null then '{Properties.Resources.FGestionDocumental_Administrador}' "
                         + $"    else p2.NombreCompleto "
                         + $"    end) as Responsable"
                         + $", (case when d.IDImagen is NULL then '{Properties.Resources.FConfiguracion_No}' else '{Properties.Resources.FConfiguracion_Si}' end) AS Adjunto "
                         + $"FROM DOC_Documento d LEFT JOIN PAC_Persona p1 ON p1.ID = d.IDPersonaAsociada "
                         + $"LEFT JOIN PAC_Persona p2 ON p2.ID = d.IDPersonaResponsable "
                         + $"WHERE d.IDModulo = 11000 ";

            // With no permitted workers, the filter falls back to the worker linked to the
            // session's user. This requires ContenedorCliente to be set while Load runs.
            if(trabajadores.Count == 0) {
                TRA_Trabajador trabajadorActivo = _DC.TRA_Trabajadors.FirstOrDefault(x => (x.IDUsuario == ContenedorCliente.Sesion.IDUsuario));

                if(trabajadorActivo != null) {
                    trabajadores.Add(trabajadorActivo.IDPersona);
                }
            }

            // Builds a comma-separated id list. For example, workers 4, 9 and 15 give "AND
            // IDPersonaAsociada IN (4,9,15)".
            sqlTrabajadores = "AND IDPersonaAsociada IN (";
            string strTrabajadores = "";
            foreach(int idTrabajador in trabajadores) {
                // A comma is added only once the list is non-empty, so the first id has no leading
                // comma.
                if(!string.IsNullOrEmpty(strTrabajadores)) {
                    strTrabajadores += ",";
                }
                strTrabajadores += idTrabajador.ToString();
            }
            // With no permitted worker at all, NULL keeps the SQL valid and matches no document.
            sqlTrabajadores += strTrabajadores.Length == 0 ? "NULL" : strTrabajadores;
            sqlTrabajadores += ")";

            sql += sqlTrabajadores;

            _BuscadorJustificantes = new PGConfigBuscadorSQL(sql);
            // ID is the key column and FechaSubida is the sort column. Both name columns selected
            // in the SQL above.
            _BuscadorJustificantes.CampoID = "ID";
            _BuscadorJustificantes.CampoOrden = "FechaSubida";
            _BuscadorJustificantes.BusquedaGlobalVisible = false;
            _BuscadorJustificantes.BusquedaPorCamposActiva = true;
            _BuscadorJustificantes.Titulo = Properties.Resources.BuscadorDeJustificantes;
            _BuscadorJustificantes.Descripcion = Properties.Resources.MuestraLosJustificantesEntregadosPorLosTrabajadoresEnElPeriodoSeleccionado;

            // Each result field names a column alias from the SELECT. A false third argument is
            // used only on the three id columns.
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("FechaSubida", Properties.Resources.FGestionIncidencias_Fecha));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("Nombre", Properties.Resources.FSupervision_Titulo));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("Descripcion", Properties.Resources.FSupervision_Texto));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("Adjunto", Properties.Resources.FSupervision_FichAdjunto));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("IDPersonaAsociada", "IDPersonaAsociada", false));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("Trabajador", Properties.Resources.Clases_Trabajador));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("IDPersonaResponsable", "IDPersonaResponsable", false));
            _BuscadorJustificantes.CamposResultado.Add(new PGCampoResultado("Responsable", Properties.Resources.FSupervision_JustificanteSubidoPor));

            PGCampoBusqueda_RangoFecha rangoFecha = new PGCampoBusqueda_RangoFecha("FechaSubida", Properties.Resources.FGestionIncidencias_Fecha);
            // The default range runs from the first day of the current month to the first day of
            // the next month. The field is mandatory, so ValidarCampos will reject an empty range.
            DateTime inicioMes = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            PGRangoFecha pgrango = new PGRangoFecha(inicioMes, inicioMes.AddMonths(1));
            rangoFecha.Valor = pgrango;
            rangoFecha.Obligatorio = true;
            rangoFecha.Formato = PGFormatoFecha.ddMMyyyy;
            rangoFecha.TextoAyuda = Properties.Resources.FSupervision_FechaEnLaQueSeSubioElDocumentoALosServidoresDe_Etc; 
            _BuscadorJustificantes.CamposBusqueda.Add(rangoFecha);
            // These string fields match the aliased Trabajador and Responsable columns, not table
            // columns.
            _BuscadorJustificantes.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Trabajador", Properties.Resources.Clases_Trabajador));
            _BuscadorJustificantes.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Responsable", Properties.Resources.FSupervision_SubidoPor));

            // As with the other tabs, clearing the panel removes the designer's _GridJustificantes
            // before the mode controls are added.
            _HGResultadosJustificantes.Panel.Controls.Clear();
            _ModoGridJustificantes = new PGModoVisualizacionBuscador_Grid();
            _ModoReportJustificantes = new PGModoVisualizacionBuscador_Report();
            _ModoReportJustificantes.ModoInforme = true;
            _BuscadorJustificantes.ModosVisualizacion.Add(_ModoGridJustificantes);
            _BuscadorJustificantes.ModosVisualizacion.Add(_ModoReportJustificantes);

            _ControlesModosVisualizacionJustificantes = new List<Control>();
            foreach(PGModoVisualizacionBuscador modo in _BuscadorJustificantes.ModosVisualizacion) {
                Control ctrl;

                ctrl = modo.CrearControl(_BuscadorJustificantes);
                ctrl.Tag = modo;
                ctrl.Dock = DockStyle.Fill;
                ctrl.Visible = true;

                _HGResultadosJustificantes.Panel.Controls.Add(ctrl);
                _ControlesModosVisualizacionJustificantes.Add(ctrl);

                if(modo is PGModoVisualizacionBuscador_Grid) {
                    modo.Evento_OnSeleccionAbierta += modo_Evento_OnSeleccionAbiertaJustificantes;
                    modo.Evento_OnSeleccionMenu += modo_Evento_OnSeleccionMenuJustificantes;
                }
            }

            _ControlBusquedaJustificantes.EscribirConfiguracion(_BuscadorJustificantes);
        }
        void _BBuscarJustificantes_Click(object sender, EventArgs e) {
            BuscarJustificantes();
        }
        /// <summary>
        /// Same validate, read, search, refresh flow as BuscarFichajes, applied to the SQL
        /// searcher.
        /// </summary>
        void BuscarJustificantes() {
            if(!_ControlBusquedaJustificantes.GestorClase.ValidarCampos()) {
                PGMessageBox.Error(Properties.Resources.FSupervision_LosParametrosDeBusquedaNoSonCorrectos,
                    Properties.Resources.FSupervision_ConfiguracionDeBusquedaNoValida);
                return;
            }

            _ControlBusquedaJustificantes.LeerConfiguracion(_BuscadorJustificantes);

            Cursor = Cursors.WaitCursor;
            try {
                _ResultadosJustificantes = _BuscadorJustificantes.Buscar();
            } catch(Exception ex) {
                PGMessageBox.Error(ex.Message);
                return;
            } finally {
                Cursor = Cursors.Default;
            }

            foreach(PGModoVisualizacionBuscador modo in _BuscadorJustificantes.ModosVisualizacion) {
                modo.ActualizarControl(_ResultadosJustificantes, _BuscadorJustificantes);
            }

            _HGResultadosJustificantes.ValuesPrimary.Heading = Properties.Resources.FSupervision_BusquedaDeJustificantesEntreFechas;
            // Unlike the other two tabs, the closing parenthesis here has no leading space.
            _HGResultadosJustificantes.ValuesPrimary.Description = " ( " + Properties.Resources.FSupervision_Resultados + ": " + _ResultadosJustificantes.Rows.Count.ToString() + ")";
        }

        List<Control> _ControlesModosVisualizacionJustificantes = new List<Control>();
        KryptonContextMenu _MenuJustificantes = new KryptonContextMenu();

        void modo_Evento_OnSeleccionAbiertaJustificantes(object sender) {
            EditarJustificantes();
        }

        /// <summary>
        /// Same rebuild-on-open menu as the other tabs. Its item calls EditarJustificantes.
        /// </summary>
        void modo_Evento_OnSeleccionMenuJustificantes(object sender) {
            _MenuJustificantes.Items.Clear();

            KryptonContextMenuItems KCMIs = new KryptonContextMenuItems();
            _MenuJustificantes.Items.Add(KCMIs);

            if(RowSeleccionadaJustificantes != null) {
                using(KryptonContextMenuHeading KCMH = new KryptonContextMenuHeading(Properties.Resources.FSupervision_CorreccionDeFichajes)) {
                    KCMIs.Items.Add(KCMH);
                }

                KryptonContextMenuItem KCMIFichajes = CrearMenuItem(Properties.Resources.Acciones_Apartado_CorregirFichajes,
                                                                    Properties.Resources.FSupervision_AbreLaVentanaDePeriodosTrabajadosParaPoderCorr_Etc,
                                                                    PGNucleo.Properties.Resources.AsignarPlazaCliente, null);
                KCMIFichajes.Click += mCorregirJustificantes_Click;
                KCMIFichajes.Enabled = RowSeleccionadaJustificantes != null;
                KCMIs.Items.Add(KCMIFichajes);
            }

            _MenuJustificantes.Show(this);
        }

        void _ControlBusquedaJustificantes_ModoVisualizacionCambiado(object sender, PGModoVisualizacionBuscador modo) {
            ActualizarModoVisualizacionJustificantes(modo);
        }

        void ActualizarModoVisualizacionJustificantes(PGModoVisualizacionBuscador modo) {
            foreach(Control ctrl in _ControlesModosVisualizacionJustificantes) {
                if(ctrl.Tag == modo) {
                    ctrl.Visible = true;
                } else {
                    ctrl.Visible = false;
                }
            }

            if(ContenedorCliente != null) {
                ContenedorCliente.ActualizarBarraHerramientas();
            }
        }
        void mCorregirJustificantes_Click(object sender, EventArgs e) { EditarJustificantes(); }

        /// <summary>
        /// Loads the selected row's document by ID through the shared context and shows it in the
        /// document editor. The editor is told it is editing an existing item, shows the worker,
        /// and keeps the image read-only. The modal's result is not checked, and the modal is
        /// disposed after it closes.
        /// </summary>
        void EditarJustificantes() {
            if(RowSeleccionadaJustificantes == null) {
                return;
            }

            // The row's ID column is cast to int and matched against DOC_Documento.ID. If nothing
            // matches, the user is warned and no editor opens.
            DOC_Documento doc = _DC.DOC_Documentos.FirstOrDefault(x => (x.ID == (int)RowSeleccionadaJustificantes["ID"]));

            if(doc == null) {
                PGMessageBox.Avisar(Properties.Resources.FSupervision_SeHaProducidoUnErrorBuscandoElDocumentoAMostra_Etc);
                return;
            }

            FGestionDocumentalEdicion gestionEditar = new FGestionDocumentalEdicion();
            gestionEditar.Documento = doc;
            gestionEditar.DC = _DC;
            gestionEditar.EditandoElemento = true;
            gestionEditar.MostrarTrabajador = true;
            gestionEditar.ImagenSoloLectura = true;

            PGDialogoModal modal = new PGDialogoModal();
            modal.Modo = PGDialogoModal.TModo.Flotante;
            modal.Mostrar(Properties.Resources.FSupervision_MostrandoJustificante, "", gestionEditar);
            modal.Dispose();
        }
        #endregion
        /// <summary>
        /// Disposes the three context menus created at field initialization. Nothing else here
        /// disposes them.
        /// </summary>
        void FSupervision_FormClosing(object sender, FormClosingEventArgs e) {
            _MenuFichajes.Dispose();
            _MenuFichajesTH.Dispose();
            _MenuJustificantes.Dispose();
        }

        #region DISEÑADOR

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer disposal. The container is disposed before the base class.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places each tab's split container in its category panel: PanelCategoria1 for incorrect
        /// clock-ins, PanelCategoria2 for documents, PanelCategoria3 for hour types. The categories
        /// are added with NumPanel 0, 2 and 1, in that order. It also hooks the search buttons, the
        /// mode-change events of the search controls, Load and FormClosing. The grids placed here
        /// are replaced at load when each results panel is cleared.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSupervision));
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana6 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this._HGBusquedaErrores = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._PanelBusqueda = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._ControlBusquedaErrores = new PGNucleo.Controles.PGControlBusqueda();
            this._TLCajas = new System.Windows.Forms.TableLayoutPanel();
            this._BBuscarErrores = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._HGResultadosErrores = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._GridErrores = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonSplitContainer2 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this._HGBusquedaJustificantes = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._ControlBusquedaJustificantes = new PGNucleo.Controles.PGControlBusqueda();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this._BBuscarJustificantes = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._HGResultadosJustificantes = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._GridJustificantes = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonSplitContainer3 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this._HGBusquedaFichajesTH = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.kryptonPanel2 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._ControlBusquedaFichajesTH = new PGNucleo.Controles.PGControlBusqueda();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this._BBuscarFichajesTH = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._HGResultadosFichajesTH = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._GridFichajesTH = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaErrores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaErrores.Panel)).BeginInit();
            this._HGBusquedaErrores.Panel.SuspendLayout();
            this._HGBusquedaErrores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PanelBusqueda)).BeginInit();
            this._PanelBusqueda.SuspendLayout();
            this._TLCajas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosErrores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosErrores.Panel)).BeginInit();
            this._HGResultadosErrores.Panel.SuspendLayout();
            this._HGResultadosErrores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GridErrores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).BeginInit();
            this.kryptonSplitContainer2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).BeginInit();
            this.kryptonSplitContainer2.Panel2.SuspendLayout();
            this.kryptonSplitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaJustificantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaJustificantes.Panel)).BeginInit();
            this._HGBusquedaJustificantes.Panel.SuspendLayout();
            this._HGBusquedaJustificantes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosJustificantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosJustificantes.Panel)).BeginInit();
            this._HGResultadosJustificantes.Panel.SuspendLayout();
            this._HGResultadosJustificantes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GridJustificantes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel1)).BeginInit();
            this.kryptonSplitContainer3.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel2)).BeginInit();
            this.kryptonSplitContainer3.Panel2.SuspendLayout();
            this.kryptonSplitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaFichajesTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaFichajesTH.Panel)).BeginInit();
            this._HGBusquedaFichajesTH.Panel.SuspendLayout();
            this._HGBusquedaFichajesTH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.kryptonPanel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosFichajesTH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosFichajesTH.Panel)).BeginInit();
            this._HGResultadosFichajesTH.Panel.SuspendLayout();
            this._HGResultadosFichajesTH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GridFichajesTH)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this.kryptonSplitContainer1);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this.kryptonSplitContainer2);
            // 
            // PanelCategoria3
            // 
            this.PanelCategoria3.Controls.Add(this.kryptonSplitContainer3);
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            this.kryptonSplitContainer1.Panel1.Controls.Add(this._HGBusquedaErrores);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this._HGResultadosErrores);
            // 
            // _HGBusquedaErrores
            // 
            resources.ApplyResources(this._HGBusquedaErrores, "_HGBusquedaErrores");
            this._HGBusquedaErrores.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGBusquedaErrores.HeaderVisibleSecondary = false;
            this._HGBusquedaErrores.Name = "_HGBusquedaErrores";
            this._HGBusquedaErrores.Panel.Controls.Add(this._PanelBusqueda);
            this._HGBusquedaErrores.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGBusquedaErrores.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGBusquedaErrores.ValuesPrimary.Heading = resources.GetString("_HGBusquedaErrores.ValuesPrimary.Heading");
            this._HGBusquedaErrores.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGBusquedaErrores.ValuesPrimary.Image")));
            // 
            // _PanelBusqueda
            // 
            resources.ApplyResources(this._PanelBusqueda, "_PanelBusqueda");
            this._PanelBusqueda.Controls.Add(this._ControlBusquedaErrores);
            this._PanelBusqueda.Controls.Add(this._TLCajas);
            this._PanelBusqueda.Name = "_PanelBusqueda";
            // 
            // _ControlBusquedaErrores
            // 
            this._ControlBusquedaErrores.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._ControlBusquedaErrores, "_ControlBusquedaErrores");
            this._ControlBusquedaErrores.ModoVisualizacionActual = null;
            this._ControlBusquedaErrores.Name = "_ControlBusquedaErrores";
            this._ControlBusquedaErrores.ModoVisualizacionCambiado += new PGNucleo.Controles.PGControlBusqueda.Delegate_ModoVisualizacionCambiado(this._ControlBusquedaErrores_ModoVisualizacionCambiado);
            // 
            // _TLCajas
            // 
            resources.ApplyResources(this._TLCajas, "_TLCajas");
            this._TLCajas.BackColor = System.Drawing.Color.Transparent;
            this._TLCajas.Controls.Add(this._BBuscarErrores, 0, 0);
            this._TLCajas.Name = "_TLCajas";
            // 
            // _BBuscarErrores
            // 
            resources.ApplyResources(this._BBuscarErrores, "_BBuscarErrores");
            this.ToolTipVentana.SetImagen(this._BBuscarErrores, ((System.Drawing.Image)(resources.GetObject("_BBuscarErrores.Imagen"))));
            this._BBuscarErrores.Name = "_BBuscarErrores";
            this._BBuscarErrores.TabStop = false;
            this.ToolTipVentana.SetTexto(this._BBuscarErrores, resources.GetString("_BBuscarErrores.Texto"));
            this.ToolTipVentana.SetTitulo(this._BBuscarErrores, resources.GetString("_BBuscarErrores.Titulo"));
            this._BBuscarErrores.Values.Text = resources.GetString("_BBuscarErrores.Values.Text");
            this._BBuscarErrores.Click += new System.EventHandler(this._BBuscarErrores_Click);
            // 
            // _HGResultadosErrores
            // 
            this._HGResultadosErrores.AllowButtonSpecToolTips = true;
            this._HGResultadosErrores.AutoCollapseArrow = false;
            resources.ApplyResources(this._HGResultadosErrores, "_HGResultadosErrores");
            this._HGResultadosErrores.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGResultadosErrores.HeaderVisibleSecondary = false;
            this._HGResultadosErrores.Name = "_HGResultadosErrores";
            this._HGResultadosErrores.Panel.Controls.Add(this._GridErrores);
            this._HGResultadosErrores.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGResultadosErrores.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGResultadosErrores.ValuesPrimary.Heading = resources.GetString("_HGResultadosErrores.ValuesPrimary.Heading");
            this._HGResultadosErrores.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGResultadosErrores.ValuesPrimary.Image")));
            // 
            // _GridErrores
            // 
            this._GridErrores.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            resources.ApplyResources(this._GridErrores, "_GridErrores");
            this._GridErrores.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._GridErrores.MultiSelect = false;
            this._GridErrores.Name = "_GridErrores";
            this._GridErrores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._GridErrores.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._GridErrores.StateCommon.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertPressed;
            this._GridErrores.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Gold;
            this._GridErrores.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertChecked;
            // 
            // kryptonSplitContainer2
            // 
            this.kryptonSplitContainer2.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer2, "kryptonSplitContainer2");
            this.kryptonSplitContainer2.Name = "kryptonSplitContainer2";
            this.kryptonSplitContainer2.Panel1.Controls.Add(this._HGBusquedaJustificantes);
            this.kryptonSplitContainer2.Panel2.Controls.Add(this._HGResultadosJustificantes);
            // 
            // _HGBusquedaJustificantes
            // 
            resources.ApplyResources(this._HGBusquedaJustificantes, "_HGBusquedaJustificantes");
            this._HGBusquedaJustificantes.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGBusquedaJustificantes.HeaderVisibleSecondary = false;
            this._HGBusquedaJustificantes.Name = "_HGBusquedaJustificantes";
            this._HGBusquedaJustificantes.Panel.Controls.Add(this.kryptonPanel1);
            this._HGBusquedaJustificantes.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGBusquedaJustificantes.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGBusquedaJustificantes.ValuesPrimary.Heading = resources.GetString("_HGBusquedaJustificantes.ValuesPrimary.Heading");
            this._HGBusquedaJustificantes.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGBusquedaJustificantes.ValuesPrimary.Image")));
            // 
            // kryptonPanel1
            // 
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Controls.Add(this._ControlBusquedaJustificantes);
            this.kryptonPanel1.Controls.Add(this.tableLayoutPanel1);
            this.kryptonPanel1.Name = "kryptonPanel1";
            // 
            // _ControlBusquedaJustificantes
            // 
            this._ControlBusquedaJustificantes.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._ControlBusquedaJustificantes, "_ControlBusquedaJustificantes");
            this._ControlBusquedaJustificantes.ModoVisualizacionActual = null;
            this._ControlBusquedaJustificantes.Name = "_ControlBusquedaJustificantes";
            this._ControlBusquedaJustificantes.ModoVisualizacionCambiado += new PGNucleo.Controles.PGControlBusqueda.Delegate_ModoVisualizacionCambiado(this._ControlBusquedaJustificantes_ModoVisualizacionCambiado);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this._BBuscarJustificantes, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _BBuscarJustificantes
            // 
            resources.ApplyResources(this._BBuscarJustificantes, "_BBuscarJustificantes");
            this.ToolTipVentana.SetImagen(this._BBuscarJustificantes, ((System.Drawing.Image)(resources.GetObject("_BBuscarJustificantes.Imagen"))));
            this._BBuscarJustificantes.Name = "_BBuscarJustificantes";
            this._BBuscarJustificantes.TabStop = false;
            this.ToolTipVentana.SetTexto(this._BBuscarJustificantes, resources.GetString("_BBuscarJustificantes.Texto"));
            this.ToolTipVentana.SetTitulo(this._BBuscarJustificantes, resources.GetString("_BBuscarJustificantes.Titulo"));
            this._BBuscarJustificantes.Values.Text = resources.GetString("_BBuscarJustificantes.Values.Text");
            this._BBuscarJustificantes.Click += new System.EventHandler(this._BBuscarJustificantes_Click);
            // 
            // _HGResultadosJustificantes
            // 
            this._HGResultadosJustificantes.AllowButtonSpecToolTips = true;
            this._HGResultadosJustificantes.AutoCollapseArrow = false;
            resources.ApplyResources(this._HGResultadosJustificantes, "_HGResultadosJustificantes");
            this._HGResultadosJustificantes.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGResultadosJustificantes.HeaderVisibleSecondary = false;
            this._HGResultadosJustificantes.Name = "_HGResultadosJustificantes";
            this._HGResultadosJustificantes.Panel.Controls.Add(this._GridJustificantes);
            this._HGResultadosJustificantes.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGResultadosJustificantes.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGResultadosJustificantes.ValuesPrimary.Heading = resources.GetString("_HGResultadosJustificantes.ValuesPrimary.Heading");
            this._HGResultadosJustificantes.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGResultadosJustificantes.ValuesPrimary.Image")));
            // 
            // _GridJustificantes
            // 
            this._GridJustificantes.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            resources.ApplyResources(this._GridJustificantes, "_GridJustificantes");
            this._GridJustificantes.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._GridJustificantes.MultiSelect = false;
            this._GridJustificantes.Name = "_GridJustificantes";
            this._GridJustificantes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._GridJustificantes.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._GridJustificantes.StateCommon.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertPressed;
            this._GridJustificantes.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Gold;
            this._GridJustificantes.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertChecked;
            // 
            // kryptonSplitContainer3
            // 
            this.kryptonSplitContainer3.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer3, "kryptonSplitContainer3");
            this.kryptonSplitContainer3.Name = "kryptonSplitContainer3";
            this.kryptonSplitContainer3.Panel1.Controls.Add(this._HGBusquedaFichajesTH);
            this.kryptonSplitContainer3.Panel2.Controls.Add(this._HGResultadosFichajesTH);
            // 
            // _HGBusquedaFichajesTH
            // 
            resources.ApplyResources(this._HGBusquedaFichajesTH, "_HGBusquedaFichajesTH");
            this._HGBusquedaFichajesTH.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGBusquedaFichajesTH.HeaderVisibleSecondary = false;
            this._HGBusquedaFichajesTH.Name = "_HGBusquedaFichajesTH";
            this._HGBusquedaFichajesTH.Panel.Controls.Add(this.kryptonPanel2);
            this._HGBusquedaFichajesTH.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGBusquedaFichajesTH.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGBusquedaFichajesTH.ValuesPrimary.Heading = resources.GetString("_HGBusquedaFichajesTH.ValuesPrimary.Heading");
            this._HGBusquedaFichajesTH.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGBusquedaFichajesTH.ValuesPrimary.Image")));
            // 
            // kryptonPanel2
            // 
            resources.ApplyResources(this.kryptonPanel2, "kryptonPanel2");
            this.kryptonPanel2.Controls.Add(this._ControlBusquedaFichajesTH);
            this.kryptonPanel2.Controls.Add(this.tableLayoutPanel2);
            this.kryptonPanel2.Name = "kryptonPanel2";
            // 
            // _ControlBusquedaFichajesTH
            // 
            this._ControlBusquedaFichajesTH.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._ControlBusquedaFichajesTH, "_ControlBusquedaFichajesTH");
            this._ControlBusquedaFichajesTH.ModoVisualizacionActual = null;
            this._ControlBusquedaFichajesTH.Name = "_ControlBusquedaFichajesTH";
            this._ControlBusquedaFichajesTH.ModoVisualizacionCambiado += new PGNucleo.Controles.PGControlBusqueda.Delegate_ModoVisualizacionCambiado(this._ControlBusquedaFichajesTH_ModoVisualizacionCambiado);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.Controls.Add(this._BBuscarFichajesTH, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // _BBuscarFichajesTH
            // 
            resources.ApplyResources(this._BBuscarFichajesTH, "_BBuscarFichajesTH");
            this.ToolTipVentana.SetImagen(this._BBuscarFichajesTH, ((System.Drawing.Image)(resources.GetObject("_BBuscarFichajesTH.Imagen"))));
            this._BBuscarFichajesTH.Name = "_BBuscarFichajesTH";
            this._BBuscarFichajesTH.TabStop = false;
            this.ToolTipVentana.SetTexto(this._BBuscarFichajesTH, resources.GetString("_BBuscarFichajesTH.Texto"));
            this.ToolTipVentana.SetTitulo(this._BBuscarFichajesTH, resources.GetString("_BBuscarFichajesTH.Titulo"));
            this._BBuscarFichajesTH.Values.Text = resources.GetString("_BBuscarFichajesTH.Values.Text");
            this._BBuscarFichajesTH.Click += new System.EventHandler(this._BBuscarFichajesTH_Click);
            // 
            // _HGResultadosFichajesTH
            // 
            this._HGResultadosFichajesTH.AllowButtonSpecToolTips = true;
            this._HGResultadosFichajesTH.AutoCollapseArrow = false;
            resources.ApplyResources(this._HGResultadosFichajesTH, "_HGResultadosFichajesTH");
            this._HGResultadosFichajesTH.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom1;
            this._HGResultadosFichajesTH.HeaderVisibleSecondary = false;
            this._HGResultadosFichajesTH.Name = "_HGResultadosFichajesTH";
            this._HGResultadosFichajesTH.Panel.Controls.Add(this._GridFichajesTH);
            this._HGResultadosFichajesTH.StateCommon.HeaderPrimary.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._HGResultadosFichajesTH.StateCommon.HeaderPrimary.Content.Padding = new System.Windows.Forms.Padding(7);
            this._HGResultadosFichajesTH.ValuesPrimary.Heading = resources.GetString("_HGResultadosFichajesTH.ValuesPrimary.Heading");
            this._HGResultadosFichajesTH.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGResultadosFichajesTH.ValuesPrimary.Image")));
            // 
            // _GridFichajesTH
            // 
            this._GridFichajesTH.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            resources.ApplyResources(this._GridFichajesTH, "_GridFichajesTH");
            this._GridFichajesTH.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Sheet;
            this._GridFichajesTH.MultiSelect = false;
            this._GridFichajesTH.Name = "_GridFichajesTH";
            this._GridFichajesTH.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this._GridFichajesTH.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._GridFichajesTH.StateCommon.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertPressed;
            this._GridFichajesTH.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.Gold;
            this._GridFichajesTH.StateSelected.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.ExpertChecked;
            // 
            // FSupervision
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 0;
            pgCategoriaVentana4.Panel = this.PanelCategoria1;
            pgCategoriaVentana4.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana5, "pgCategoriaVentana5");
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 2;
            pgCategoriaVentana5.Panel = this.PanelCategoria3;
            pgCategoriaVentana5.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana6, "pgCategoriaVentana6");
            pgCategoriaVentana6.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana6.NumPanel = 1;
            pgCategoriaVentana6.Panel = this.PanelCategoria2;
            pgCategoriaVentana6.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.Categorias.Add(pgCategoriaVentana6);
            this.Name = "FSupervision";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FSupervision_FormClosing);
            this.Load += new System.EventHandler(this.FSupervision_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaErrores.Panel)).EndInit();
            this._HGBusquedaErrores.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaErrores)).EndInit();
            this._HGBusquedaErrores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PanelBusqueda)).EndInit();
            this._PanelBusqueda.ResumeLayout(false);
            this._PanelBusqueda.PerformLayout();
            this._TLCajas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosErrores.Panel)).EndInit();
            this._HGResultadosErrores.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosErrores)).EndInit();
            this._HGResultadosErrores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GridErrores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel1)).EndInit();
            this.kryptonSplitContainer2.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer2.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2.Panel2)).EndInit();
            this.kryptonSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer2)).EndInit();
            this.kryptonSplitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaJustificantes.Panel)).EndInit();
            this._HGBusquedaJustificantes.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaJustificantes)).EndInit();
            this._HGBusquedaJustificantes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosJustificantes.Panel)).EndInit();
            this._HGResultadosJustificantes.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosJustificantes)).EndInit();
            this._HGResultadosJustificantes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GridJustificantes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel1)).EndInit();
            this.kryptonSplitContainer3.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer3.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3.Panel2)).EndInit();
            this.kryptonSplitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer3)).EndInit();
            this.kryptonSplitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaFichajesTH.Panel)).EndInit();
            this._HGBusquedaFichajesTH.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGBusquedaFichajesTH)).EndInit();
            this._HGBusquedaFichajesTH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.kryptonPanel2.ResumeLayout(false);
            this.kryptonPanel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosFichajesTH.Panel)).EndInit();
            this._HGResultadosFichajesTH.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGResultadosFichajesTH)).EndInit();
            this._HGResultadosFichajesTH.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GridFichajesTH)).EndInit();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGBusquedaErrores;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel _PanelBusqueda;
        /// <summary>
        /// Search control for the errors tab. Its ModoVisualizacionCambiado event drives
        /// ActualizarModoVisualizacionErrores, and RowSeleccionada reads its current mode.
        /// </summary>
        private PGNucleo.Controles.PGControlBusqueda _ControlBusquedaErrores;
        private System.Windows.Forms.TableLayoutPanel _TLCajas;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BBuscarErrores;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGResultadosErrores;
        /// <summary>
        /// Placed by the designer, then removed from its panel when CargarBuscadorIncidencias
        /// clears it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _GridErrores;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer2;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGBusquedaJustificantes;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        /// <summary>
        /// Search control for the documents tab. It is filled from the SQL searcher at load.
        /// </summary>
        private PGNucleo.Controles.PGControlBusqueda _ControlBusquedaJustificantes;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BBuscarJustificantes;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGResultadosJustificantes;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _GridJustificantes;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer3;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGBusquedaFichajesTH;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel2;
        /// <summary>
        /// Search control for the hour-type tab. Its current mode feeds RowSeleccionadaFichajesTH
        /// and RowsMostradasFichajesTH.
        /// </summary>
        private PGNucleo.Controles.PGControlBusqueda _ControlBusquedaFichajesTH;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BBuscarFichajesTH;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGResultadosFichajesTH;
        /// <summary>
        /// Removed from its panel when CargarBuscadorFichajesTH clears it.
        /// </summary>
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _GridFichajesTH;

        #endregion
    }
}

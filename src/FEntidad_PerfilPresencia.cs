/*
 * Edits a presence profile in an entity window with four panels: a basic-data form, a vacations
 * grid, a calendar control and a grid of related workers. The Load handler picks the site (_Sede)
 * and loads the vacation types and the user's responsible groups. EscribirDatosEnControles then
 * fills every panel from MiEntidad.PerfilActual, and LeerDatosDeControles and ValidarControles
 * carry the form back, turning time pickers into minutes after midnight. Vacation, calendar and
 * worker actions change the profile's records through DC at once, queueing inserts and deletes on
 * the data context, and each redraws its own grid or calendar afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_ControlPresencia.Properties;
using PAComun;
using PAComun.Buscadores;
using PAComun.Clases;
using static PAComun.Clases.ProcesamientoFichajes;
using PAComun.Controles;
using PGNucleo;
using PGNucleo.Clases;
using PGNucleo.Controles;
using Modulo_GestionTrabajadores.Extension;
using static PGNucleo.GestorClase;

namespace Modulo_ControlPresencia
{
    public class FEntidad_PerfilPresencia : PGVentanaEntidad, PGIFormularioEntidad
    {
        #region VARIABLES Y PROPIEDADES

        /// <summary>
        /// Site the profile belongs to, fixed by the Load handler; EscribirDatosEnControles,
        /// LeerDatosDeControles and ActualizarDiasCalendario dereference it, so it must be set
        /// before they run.
        /// </summary>
        PREA_Sede _Sede;
        /// <summary>
        /// These two flags follow the calendar control's show-profile and show-site toggles and
        /// choose which days ActualizarDiasCalendario loads; both start true, so the profile
        /// calendar is shown merged with the site calendar.
        /// </summary>
        bool _CalendarioPerfilVisible = true;
        bool _CalendarioSedeVisible = true;

        /// <summary>
        /// Groups the current user is responsible for; refilled in Load and in
        /// EscribirDatosEnControles, and used as the group choices in the worker dialogs.
        /// </summary>
        List<PREA_Grupo> _ListaGrupos = new List<PREA_Grupo>();
        /// <summary>
        /// Workers in the responsible groups plus every worker with no profile, rebuilt in
        /// EscribirDatosEnControles.
        /// </summary>
        List<TRA_Trabajador> _ListaTrabajadores = new List<TRA_Trabajador>();
        /// <summary>
        /// Vacation types loaded once in Load; InsertarFilaVacaciones looks up each row's type name
        /// here by ID.
        /// </summary>
        List<PREA_TipoVacacione> _LTipoVac = new List<PREA_TipoVacacione>();

        /// <summary>
        /// Entity type this window edits, part of the PGIFormularioEntidad contract.
        /// </summary>
        public Type ClaseEntidad
        {
            get { return typeof(Entidad_PerfilPresencia); }
        }

        /// <summary>
        /// Typed view of the base Entidad; the as-cast yields null when the entity is of another
        /// type, so every member below assumes an Entidad_PerfilPresencia.
        /// </summary>
        Entidad_PerfilPresencia MiEntidad
        {
            get
            {
                return Entidad as Entidad_PerfilPresencia;
            }
        }

        /// <summary>
        /// Every query and change in this window goes through the entity's own data context, so
        /// they are all submitted together with the entity.
        /// </summary>
        BDDataContext DC
        {
            get { return MiEntidad.DC; }
        }

        /// <summary>
        /// Reads the configuration of the module whose ID is 11000 on each access, so callers get a
        /// fresh query every time they use it. When the module has no stored configuration yet, a
        /// default instance is created by type name and written back before it is returned.
        /// </summary>
        PAComun.Clases.ConfiguracionModuloPresencia Configuracion
        {
            get
            {
                PGT_Modulo mod = DC.PGT_Modulos.FirstOrDefault(x => x.ID == 11000);
                ConfiguracionModuloPresencia res = (ConfiguracionModuloPresencia)mod.LeerConfiguracion();
                if (res == null)
                {
                    res = (ConfiguracionModuloPresencia)PGObjetoSerializableXML.CrearInstancia(typeof(ConfiguracionModuloPresencia).Name);
                    mod.EscribirConfiguracion(res);
                }

                return res;
            }
        }

        #endregion VARIABLES Y PROPIEDADES

        #region CONTRUCTORES

        /// <summary>
        /// When the static flag PGVentana.InicializarComponentes is false no controls are created
        /// and every control field stays null, so members that touch controls would fail on such an
        /// instance.
        /// </summary>
        public FEntidad_PerfilPresencia()
        {
            if (!PGVentana.InicializarComponentes)
                return;
            InitializeComponent();
        }

        #endregion CONTRUCTORES

        #region FUNCIONES PUBLICAS

        /// <summary>
        /// Fills all panels from the current profile. Order matters: combos get their hour types
        /// before the form is bound, the calendar gets its day types, shift rotations and start
        /// year before InicializarCalendario and ActualizarDiasCalendario read them, and _LTipoVac
        /// from Load must already exist for the vacation rows.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            //Campo Combo y booleano especiales
            ((CampoCombo)_GCInfoBasica["PREA_TipoHora"]).SetDataSource(DC.PREA_TipoHoras.ToList(), "Nombre", "");
            ((CampoCombo)_GCInfoBasica["IDTipoHoraRetrasoPREA_TipoHora"]).SetDataSource(DC.PREA_TipoHoras.ToList(), "Nombre", "");
            ((CampoCombo)_GCInfoBasica["IDTipoHoraAusenciaPREA_TipoHora"]).SetDataSource(DC.PREA_TipoHoras.ToList(), "Nombre", "");

            // Daily theoretical time is shown only for free-schedule profiles; stored minutes
            // become a time of today, e.g. 450 minutes shows as 07:30.
            _GCInfoBasica["TiempoDiario"].Visible = MiEntidad.PerfilActual.EsHorarioLibre;
            if (MiEntidad.PerfilActual.MinutosTeoricosDia != null)
                _GCInfoBasica["TiempoDiario"].Valor = DateTime.Today.AddMinutes((double)MiEntidad.PerfilActual.MinutosTeoricosDia);

            //El resto de información básica
            _GCInfoBasica.OrigenDatos = new OrigenDatos_Objeto(typeof(PREA_Perfil), MiEntidad.PerfilActual);
            // Fields not bound to the data source (times, site) are written by hand after this
            // call, so binding does not overwrite them.
            _GCInfoBasica.EscribirDatosEnControles();

            //Arreglo para mostrar la sede
            _GCInfoBasica["Sede"].Valor = _Sede.Nombre;
            // LeerDatosDeControles repeats this guard with a count check, so a profile always
            // leaves the window linked to _Sede.
            if (MiEntidad.PerfilActual.SedeAsociada == null)
                //esto implica que se crea un nuevo perfil.
                MiEntidad.PerfilActual.PREA_Perfil_Sedes.Add(new PREA_Perfil_Sede() { PREA_Sede = _Sede });

            //Datos generales del panel ajustes
            if (MiEntidad.PerfilActual.MinutosInicioJornada != null)
                _GCInfoBasica["InicioJornada"].Valor = DateTime.Today.Date.AddMinutes((double)MiEntidad.PerfilActual.MinutosInicioJornada);
            else
                _GCInfoBasica["InicioJornada"].Valor = null;
            // Start and end of the working day are stored as minutes after midnight; null clears
            // the picker, e.g. 510 shows as 08:30.
            if (MiEntidad.PerfilActual.MinutosFinJornada != null)
                _GCInfoBasica["FinJornada"].Valor = DateTime.Today.Date.AddMinutes((double)MiEntidad.PerfilActual.MinutosFinJornada);
            else
                _GCInfoBasica["FinJornada"].Valor = null;

            // Flexibility uses the same minutes-to-time mapping, e.g. 15 minutes shows as 00:15.
            if (MiEntidad.PerfilActual.MinutosFlexibilidad != null)
                _GCInfoBasica["MinutosFlexibilidad"].Valor = DateTime.Today.AddMinutes(MiEntidad.PerfilActual.MinutosFlexibilidad.Value);
            else
                _GCInfoBasica["MinutosFlexibilidad"].Valor = null;

            //Configuración panel calendario
            _PACalendarioPerfil.MaxAñosAsignacionJornadas = Configuracion.LimiteAñosAsignacion;
            // The calendar always opens on January 1 of the current year; the year buttons move
            // FechaInicio from there.
            _PACalendarioPerfil.FechaInicio = new DateTime(DateTime.Now.Year, 1, 1);
            _PACalendarioPerfil.PrimerDiaSemana = Configuracion.PrimerDiaSemana;
            _PACalendarioPerfil.PermitirVariosTiposJornadaDia = Configuracion.PermitirVariosTurnosPorDia;
            _PACalendarioPerfil.ListaJornadasNoSobreescribir = Configuracion.ListaTiposJornadaAvisar;
            _PACalendarioPerfil.CalendarioPerteneceA = BD_Calendario.TipoCalendario.Personalizado;
            // Spaces in the profile name become underscores, e.g. "Turno Noche" gives
            // "Perfil_Turno_Noche".
            _PACalendarioPerfil.NombreCalendario = "Perfil_" + MiEntidad.PerfilActual.Nombre.Replace(' ', '_');
            //Casos especial: horario libre
            if (MiEntidad.PerfilActual.EsHorarioLibre)
            {
                TextoEspecial = Resources.FEntidad_PerfilPresencia_ElPerfilHorarioLibreNoPodraSerEliminadoDelSist_Etc;
                // Free-schedule profiles also lock the pending-punch notification time and switch
                // the calendar to free-schedule mode.
                _GCInfoBasica["TiempoNotificacionFichajePendiente"].SoloLectura = true;
                _PACalendarioPerfil.HorarioLibre = true;
            }

            //Rueda de turnos y tiposjornada del calendario
            ActualizarTiposJornadaCalendario();
            ActualizarRuedaTurnos();

            // Must run after the day-type and shift-rotation lists are set above.
            _PACalendarioPerfil.InicializarCalendario();

            //Panel vacaciones
            CargarListaVacaciones();

            // Uses FechaInicio set above to pick the year of days to load.
            ActualizarDiasCalendario();

            //Panel trabajadores
            _ListaGrupos = PAComun.Clases.PermisosPresencia.DaListaGruposResponsabilidad(DC);
            // Workers of every responsible group, flattened, plus every worker with no profile at
            // all.
            _ListaTrabajadores = _ListaGrupos.SelectMany(x => x.PREA_Grupo_Trabajadors.Select(y => y.TRA_Trabajador)).ToList();
            _ListaTrabajadores.AddRange(DC.TRA_Trabajadors.Where(x => x.PREA_Perfil_Trabajador == null));

            RellenarListaTrabajadores();
        }

        /// <summary>
        /// Copies the form back into the profile. Each time picker is stored as minutes after
        /// midnight (08:30 gives 8*60+30 = 510) and an empty picker stores null; seconds and the
        /// date part are dropped.
        /// </summary>
        public void LeerDatosDeControles()
        {
            // Bound fields are read first; the unbound time fields below are then written
            // separately.
            _GCInfoBasica.LeerDatosDeControles();

            if (_GCInfoBasica["InicioJornada"].Valor == null)
                MiEntidad.PerfilActual.MinutosInicioJornada = null;
            else
            {
                DateTime d = (DateTime)_GCInfoBasica["InicioJornada"].Valor;
                MiEntidad.PerfilActual.MinutosInicioJornada = (d.Hour * 60) + d.Minute;
            }

            if (_GCInfoBasica["FinJornada"].Valor == null)
                MiEntidad.PerfilActual.MinutosFinJornada = null;
            else
            {
                DateTime d = (DateTime)_GCInfoBasica["FinJornada"].Valor;
                MiEntidad.PerfilActual.MinutosFinJornada = (d.Hour * 60) + d.Minute;
            }

            if (_GCInfoBasica["MinutosFlexibilidad"].Valor == null)
                MiEntidad.PerfilActual.MinutosFlexibilidad = null;
            else
            {
                DateTime d = (DateTime)_GCInfoBasica["MinutosFlexibilidad"].Valor;
                MiEntidad.PerfilActual.MinutosFlexibilidad = (d.Hour * 60) + d.Minute;
            }

            // A profile with no site link at all gets one to _Sede, so a saved profile always has
            // a site.
            if (MiEntidad.PerfilActual.PREA_Perfil_Sedes.Count == 0)
                MiEntidad.PerfilActual.PREA_Perfil_Sedes.Add(new PREA_Perfil_Sede() { PREA_Sede = _Sede });

            // Daily time is written only when its field is visible, i.e. for free-schedule
            // profiles; otherwise MinutosTeoricosDia keeps its value.
            if (_GCInfoBasica["TiempoDiario"].Visible)
            {
                DateTime d = (DateTime)_GCInfoBasica["TiempoDiario"].Valor;
                MiEntidad.PerfilActual.MinutosTeoricosDia = (d.Hour * 60) + d.Minute;
            }
        }

        /// <summary>
        /// Day start and end must be both set or both empty, and when set the start must be
        /// strictly earlier; e.g. 09:00 (540) against 08:00 (480), or two equal times, fail. The
        /// first failing rule marks its field(s) and returns false.
        /// </summary>
        public bool ValidarControles()
        {
            if ((((CampoFecha)_GCInfoBasica["InicioJornada"]).Valor == null && _GCInfoBasica["FinJornada"].Valor != null) ||
                (((CampoFecha)_GCInfoBasica["InicioJornada"]).Valor != null && _GCInfoBasica["FinJornada"].Valor == null))
            {
                _GCInfoBasica["InicioJornada"].Error = Resources.FEntidad_PerfilPresencia_SiDefineLaHoraDeInicioDeJornadaDebeDefinirLaHo_Etc;
                _GCInfoBasica["FinJornada"].Error = Resources.FEntidad_PerfilPresencia_SiDefineLaHoraDeInicioDeJornadaDebeDefinirLaHo_Etc;
                return false;
            }
            if (((CampoFecha)_GCInfoBasica["InicioJornada"]).Valor != null)
            {
                DateTime d = (DateTime)_GCInfoBasica["InicioJornada"].Valor;
                // Times are compared as minutes after midnight, so only hour and minute count.
                int IniDia = (d.Hour * 60) + d.Minute;
                d = (DateTime)_GCInfoBasica["FinJornada"].Valor;
                int FinDia = (d.Hour * 60) + d.Minute;
                if (IniDia >= FinDia)
                {
                    _GCInfoBasica["InicioJornada"].Error = Resources.FEntidad_PerfilPresencia_LaHoraDeInicioDeJornadaDebeSerInferiorQueLaHor_Etc;
                    return false;
                }
            }

            return true;
        }

        #endregion FUNCIONES PUBLICAS

        #region GENERAL

        /// <summary>
        /// Runs on window load: caches vacation types and responsible groups, adds the open-worker
        /// action to the workers grid and fixes _Sede, which the later fill of the controls needs.
        /// </summary>
        private void FEntidad_PerfilPresencia_Load(object sender, EventArgs e)
        {
            _LTipoVac = DC.PREA_TipoVacaciones.ToList();

            //Compruebo los permisos del usuario
            _ListaGrupos = PAComun.Clases.PermisosPresencia.DaListaGruposResponsabilidad(DC);
            // A user responsible for no group sees a notice and gets the workers category
            // read-only; in the order InitializeComponent adds categories, index 3 is the one on
            // the workers panel.
            if (_ListaGrupos.Count == 0)
            {
                TextoEspecial = Resources.FEntidad_PerfilPresencia_ElUsuarioQueHaAbiertoSesionNoTienePermisoParaM_Etc;
                Categorias[3].SoloLectura = true;
            }

            // The action opens the selected worker's window; ActivarBoton keeps it enabled only
            // while the grid has a current row.
            _DGVTrab.InsertarItem(Resources.FEntidad_PerfilPresencia_AbrirTrabajador, Resources.FEntidad_PerfilPresencia_AbreLaFichaDelTrabajadorSeleccionado,
                                    ContenedorCliente.CrearIconoCompuesto(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), PGTipoIcono.Editar, new Size(24, 24)),
                                    null, ItemAbrirTrabajador_Click, ActivarBoton);

            //Si el perfil es nuevo, preguntar a que Sede se asociará
            if (MiEntidad.PerfilActual.ID == 0)
            {
                //ya sabemos que al menos hay 1 sede
                if (string.IsNullOrEmpty(MiEntidad.PerfilActual.Nombre) && DC.PREA_Sedes.Count() > 1)
                {
                    // A one-field form with a required site combo, sorted by name; D_OnAceptar
                    // keeps the dialog open until that field validates.
                    GestorClase gc = new GestorClase();
                    CampoCombo C = new CampoCombo(Resources.Entidad_PerfilPresencia_Sede, "sede", Resources.FEntidad_PerfilPresencia_SeleccioneLaSedeALaQueSeAsignaraElNuevoPerfil, DC.PREA_Sedes.OrderBy(x => x.Nombre), "Nombre", "", false);
                    C.Obligatorio = true;
                    C.Valor = -1;//Evitar la pre-selección automática
                    gc.Configuracion.Add(C);
                    gc.EscribirDatosEnControles();

                    PGDialogoModal D = new PGDialogoModal();
                    D.OnAceptar += new PGDialogoModal.Delegate_General(D_OnAceptar);
                    D.Modo = PGDialogoModal.TModo.SoloAceptar;

                    if (D.Mostrar(Resources.FEntidad_PerfilPresencia_SeleccioneLaSede, Resources.FEntidad_PerfilPresencia_SeleccioneLaSedeALaQueSeAsignaraElNuevoPerfil, gc))
                    {
                        // Only reached when the dialog was accepted, so the required combo holds a
                        // site.
                        _Sede = (gc["sede"].Valor as PREA_Sede); //se que es correcto porque es obligatorio
                    }
                    D.Dispose();
                }
            }
            else
                _Sede = MiEntidad.PerfilActual.PREA_Perfil_Sedes.First().PREA_Sede;

            // If no site was chosen, either because there is only one site, because the dialog
            // was not accepted or because the new profile is a copy, the profile's own site is
            // used, and the first site when it has none.
            if (_Sede == null) //en caso de que sólo haya una sede
                _Sede = MiEntidad.PerfilActual.SedeAsociada ?? DC.PREA_Sedes.First();
        }

        /// <summary>
        /// Accept handler for the site dialog: accepts only when every field of the hosted form
        /// passes its own validation.
        /// </summary>
        private bool D_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as GestorClase).ValidarCampos();
        }

        #endregion GENERAL

        #region PANEL VACACIONES

        /// <summary>
        /// Rebuilds the vacations grid from scratch, one row per year returned by
        /// BuscarAnyosConVacaciones.
        /// </summary>
        private void CargarListaVacaciones()
        {
            _DGVVacaciones.Rows.Clear();
            foreach (var v in MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC))
            {
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(1), v.Anyo, v.Dias, v.Tipo);
            }
        }

        /// <summary>
        /// Writes one grid row; the row Tag keeps the year, which the edit and delete handlers use
        /// to find the profile's own record. Days are formatted with at most two decimals, so 22.50
        /// shows as 22.5 and 22.00 as 22.
        /// </summary>
        private void InsertarFilaVacaciones(int fila, int anyo, decimal dias, int tipo)
        {
            DataGridViewRow dgvr = _DGVVacaciones.Rows[fila];
            dgvr.Tag = anyo;
            dgvr.Cells[Col_Year.Index].Value = anyo;
            dgvr.Cells[Col_Dias.Index].Value = string.Format("{0:0.##}", dias);
            dgvr.Cells[Col_Gastados.Index].Value = string.Format("{0:0.##}", MiEntidad.PerfilActual.BuscarDiasVacacionesGastados(DC, anyo));
            dgvr.Cells[Col_TipoVac.Index].Value = _LTipoVac.FirstOrDefault(x => x.ID == tipo).Nombre;
        }

        /// <summary>
        /// Deletes the profile's own vacation record for the selected year. Years listed without
        /// such a record cannot be deleted and only show a notice.
        /// </summary>
        private void _PanelVacaciones_BotonEliminarPulsado(object sender)
        {
            if (_DGVVacaciones.CurrentRow == null)
                return;

            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;

            PREA_Vacaciones_Perfil vac = MiEntidad.PerfilActual.PREA_Vacaciones_Perfils.FirstOrDefault(x => x.Anyo == anyo);

            if (vac == null)
            {
                PGMessageBox.Avisar(Resources.FEntidad_PerfilPresencia_LaEntradaSeleccionadaNoSePuedeEliminarPorqueLa_Etc);
                return;
            }

            if (PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_LasVacacionesAsociadasAlPerfilSeEliminaranDese_Etc))
            {
                MiEntidad.PerfilActual.PREA_Vacaciones_Perfils.Remove(vac);
                // The record is removed from the profile and queued for deletion, so it disappears
                // when the data context is submitted.
                MiEntidad.DC.PREA_Vacaciones_Perfils.DeleteOnSubmit(vac);

                // After removal the year may still be listed from another source; then the row is
                // rewritten with those values, otherwise it is dropped.
                List<PREA_Vacaciones> lL = MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC);
                if (lL.Any(x => x.Anyo == anyo))
                    InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, lL.FirstOrDefault(x => x.Anyo == vac.Anyo).Dias, lL.FirstOrDefault(x => x.Anyo == vac.Anyo).Tipo);
                else
                    _DGVVacaciones.Rows.Remove(_DGVVacaciones.CurrentRow);
            }
        }

        /// <summary>
        /// Proposes a new entry for the year after the last listed one with one day; it is added to
        /// the profile and queued for insert only when the dialog is accepted.
        /// </summary>
        private void _PanelVacaciones_BotonNuevoPulsado(object sender)
        {
            PREA_Vacaciones_Perfil vac = new PREA_Vacaciones_Perfil();
            try
            {
                // Last throws on an empty list, and the catch then falls back to the current year.
                vac.Anyo = MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC).Last().Anyo + 1;
            }
            catch (Exception) { vac.Anyo = DateTime.Now.Year; }
            vac.Dias = 1;
            vac.IDTipoVacaciones = -2;//tipo calendario

            if (MostrarVentanaVacaciones(Resources.FEntidad_PerfilPresencia_CreandoVacaciones, true, vac))
            {
                MiEntidad.PerfilActual.PREA_Vacaciones_Perfils.Add(vac);
                MiEntidad.DC.PREA_Vacaciones_Perfils.InsertOnSubmit(vac);

                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(1), vac.Anyo, vac.Dias, vac.IDTipoVacaciones.Value);
            }
        }

        private void _PanelVacaciones_BotonEditarPulsado(object sender)
        {
            EditarVacaciones();
        }

        /// <summary>
        /// Double-click edits only when the window is not read-only.
        /// </summary>
        private void _DGVVacaciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!SoloLectura)
                EditarVacaciones();
        }

        /// <summary>
        /// Edits the selected year's vacations. When the profile has no own record for that year, a
        /// new one is seeded from the listed values (or one day and type -2 if none) and is added
        /// to the profile only if the dialog is accepted.
        /// </summary>
        private void EditarVacaciones()
        {
            if (_DGVVacaciones.CurrentRow == null)
                return;

            bool nuevo = false;
            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;

            PREA_Vacaciones_Perfil vac = MiEntidad.PerfilActual.PREA_Vacaciones_Perfils.FirstOrDefault(x => x.Anyo == anyo);
            if (vac == null)
            {
                PREA_Vacaciones d = MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC).FirstOrDefault(x => x.Anyo == anyo);
                nuevo = true;
                vac = new PREA_Vacaciones_Perfil();
                vac.Dias = d == null ? 1 : d.Dias;
                vac.Anyo = anyo;
                vac.IDTipoVacaciones = d == null ? -2 : d.Tipo;
            }

            if (MostrarVentanaVacaciones(Resources.FEntidad_PerfilPresencia_EditandoVacacionesDelAno + vac.Anyo, false, vac))
            {
                if (nuevo)
                {
                    MiEntidad.PerfilActual.PREA_Vacaciones_Perfils.Add(vac);
                    DC.PREA_Vacaciones_Perfils.InsertOnSubmit(vac);
                }

                // The row shows BuscarDiasVacacionesAnyo for the year rather than vac.Dias, so the
                // grid shows what that lookup returns after the change.
                InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, MiEntidad.PerfilActual.BuscarDiasVacacionesAnyo(DC, vac.Anyo), vac.IDTipoVacaciones.Value);
            }
        }

        /// <summary>
        /// Shows the vacation editor for vac and returns whether it was accepted. Values are copied
        /// into the editor and back only on accept, so a cancel leaves vac unchanged; a new entry
        /// starts with no spent days.
        /// </summary>
        private bool MostrarVentanaVacaciones(string titulo, bool nuevo, PREA_Vacaciones_Perfil vac)
        {
            FVacacionesEdicion VacEditor = new FVacacionesEdicion();
            VacEditor.NuevaEntradaVacaciones = nuevo;
            VacEditor.Dias = vac.Dias;
            VacEditor.Anyo = vac.Anyo;
            VacEditor.IDTipoVacaciones = vac.IDTipoVacaciones.Value;
            VacEditor.ListaHorasVacacionesTrabajador = new List<HorasVacaciones>();
            VacEditor.ListaAñosConVacaciones = MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC).Select(x => x.Anyo).ToList();
            if (nuevo)
                VacEditor.ListaDiasGastados = new List<DateTime>();
            else
                VacEditor.ListaDiasGastados = MiEntidad.PerfilActual.BuscarListaDiasVacacionesGastados(DC, vac.Anyo);

            VacEditor.EscribirDatosEnControles();

            PGDialogoModal D = new PGDialogoModal();
            D.OnAceptar += new PGDialogoModal.Delegate_General(Dialogo_OnAceptar);
            bool res = D.Mostrar(titulo, "", VacEditor);
            if (res)
            {
                VacEditor.LeerDatosDeControles();
                vac.Anyo = VacEditor.Anyo;
                vac.Dias = VacEditor.Dias;
                vac.IDTipoVacaciones = VacEditor.IDTipoVacaciones;
            }
            D.Dispose();
            return res;
        }

        /// <summary>
        /// Accept handler: the dialog closes only when the vacation editor validates.
        /// </summary>
        private bool Dialogo_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as FVacacionesEdicion).Validar();
        }

        #endregion PANEL VACACIONES

        #region PANEL CALENDARIOS

        /// <summary>
        /// Converts every day type in the database into the calendar control's type.
        /// </summary>
        private void ActualizarTiposJornadaCalendario()
        {
            List<PACalendarioPresencia.TipoJornada> lTJ = new List<PACalendarioPresencia.TipoJornada>();
            foreach (PREA_TipoJornada tj in DC.PREA_TipoJornadas)
                lTJ.Add(BD_Calendario.CrearTipoJornadaPresencia(tj));
            _PACalendarioPerfil.ListaTipoJornada = lTJ;
        }

        /// <summary>
        /// Converts every shift rotation in the database into the calendar control's type.
        /// </summary>
        private void ActualizarRuedaTurnos()
        {
            List<PACalendarioPresencia.RuedaTurnos> lRT = new List<PACalendarioPresencia.RuedaTurnos>();
            foreach (PREA_RuedaTurno rt in DC.PREA_RuedaTurnos)
                lRT.Add(BD_Calendario.CrearRuedaTurnos(rt));
            _PACalendarioPerfil.ListaRuedaTurnos = lRT;
        }

        #endregion PANEL CALENDARIOS

        #region CALENDARIO PERFIL

        /// <summary>
        /// Loads the days shown for the current year. Profile and site visible: the profile
        /// calendar's combined list. Profile only: entries not of the profile's own (Personalizado)
        /// calendar are removed. Site only: the site calendar's list. Neither: an empty list.
        /// </summary>
        private void ActualizarDiasCalendario()
        {
            List<PACalendarioPresencia.Jornada> Lista = new List<PACalendarioPresencia.Jornada>();

            if (_CalendarioPerfilVisible)
            {
                Lista = BD_Calendario.CrearListaJornadasPerfilSedeCentro(DC, MiEntidad.PerfilActual.CalendarioAsociado, _PACalendarioPerfil.FechaInicio.Year, Configuracion.LimiteAñosAsignacion);

                if (!_CalendarioSedeVisible)
                    Lista.RemoveAll(x => x.Calendario != BD_Calendario.TipoCalendario.Personalizado);
            }
            else if (_CalendarioSedeVisible)
            {
                Lista = BD_Calendario.CrearListaJornadasPerfilSedeCentro(DC, _Sede.CalendarioAsociado, _PACalendarioPerfil.FechaInicio.Year, Configuracion.LimiteAñosAsignacion);
            }

            _PACalendarioPerfil.ListaJornadas = Lista;
            _PACalendarioPerfil.EscribirDatosEnControl();
        }

        #endregion CALENDARIO PERFIL

        #region CLCALENDARIO EMPRESA

        /// <summary>
        /// Year navigation moves FechaInicio by one year and reloads the days for the new year.
        /// </summary>
        private void _PACalendarioPerfil_AnyoSiguiente(object sender)
        {
            _PACalendarioPerfil.FechaInicio = _PACalendarioPerfil.FechaInicio.AddYears(1);
            ActualizarDiasCalendario();
        }

        private void _PACalendarioPerfil_AnyoAnterior(object sender)
        {
            _PACalendarioPerfil.FechaInicio = _PACalendarioPerfil.FechaInicio.AddYears(-1);
            ActualizarDiasCalendario();
        }

        /// <summary>
        /// Assigns the chosen day types to the profile calendar. When days carry type -1, their
        /// count is checked against the year's remaining vacation days: e.g. 22 days, 20 spent and
        /// 3 such days gives 2 &lt; 3, so the user must confirm or nothing is assigned.
        /// </summary>
        private void _PACalendarioPerfil_AsignacionFechas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            int anyo = _PACalendarioPerfil.FechaInicio.Year;
            int c = lista.Count(x => x.ContieneTipoJornada(-1));
            if (c > 0)
            {
                decimal dias;
                try
                {
                    // A year with no vacation entry makes First throw, and the catch counts it as
                    // zero days.
                    dias = MiEntidad.PerfilActual.BuscarAnyosConVacaciones(DC).First(x => x.Anyo == anyo).Dias;
                }
                catch (Exception) { dias = 0; }

                if (((dias - MiEntidad.PerfilActual.BuscarDiasVacacionesGastados(DC, anyo)) < c)
                     && !PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_SeVanAAsignarMasDiasDeVacacionesDeLosQueQuedan_Etc + "\n" + Resources.FEntidad_PerfilPresencia_DeseaContinuarConLaAsignacion))
                    return;
            }

            ContenedorCliente.ComenzarProgresoAccion("Asignación de jornadas: 0/" + lista.Count);
            int progreso = 1;
            foreach (PACalendarioPresencia.Jornada jor in lista)
            {
                MiEntidad.PerfilActual.CalendarioAsociado.AsignarTipoJornada(DC, jor.Fecha, BD_Calendario.ObtenerListaTiposJornada(jor, DC), true);
                // Percent uses integer division, e.g. day 3 of 8 reports 300/8 = 37.
                ContenedorCliente.ActualizarProgresoAccion(((progreso * 100) / lista.Count), String.Format("Asignación de jornadas: {0}/{1}", progreso, lista.Count));
                progreso++;
            }
            ContenedorCliente.FinalizarProgresoAccion();

            // Both views are refreshed because new assignments can change the spent vacation days.
            ActualizarDiasCalendario();
            CargarListaVacaciones();
        }

        /// <summary>
        /// Restores the given dates of the profile calendar, then reloads the shown days.
        /// </summary>
        private void _PACalendarioPerfil_RestaurarJornadas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            MiEntidad.PerfilActual.CalendarioAsociado.RestaurarTiposJornada(DC, lista.Select(x => x.Fecha).ToList());
            ActualizarDiasCalendario();
        }

        #endregion CLCALENDARIO EMPRESA

        #region CALENDARIO SEDE

        //Dar prioridad a los días cuya jornada es la del calendario de la sede.
        private void _PACalendarioPerfil_DarPrioridadJornada(object sender, List<DateTime> lista)
        {
            ContenedorCliente.ComenzarProgresoAccion("Asignando prioridad: 0/" + lista.Count);
            int progreso = 1;
            foreach (DateTime dia in lista)
            {
                // Days with no entry in the profile calendar are skipped but still count toward
                // the progress.
                PREA_DiasCalendario diasC = MiEntidad.PerfilActual.CalendarioAsociado.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia.Date);

                if (diasC != null)
                {
                    diasC.AplicarATrabajadores = true;
                    // For every other calendar under the profile on that day, its own entry loses
                    // the flag, so the profile's day wins; worker calendars then get their
                    // theoretical punches recomputed for the day.
                    foreach (PREA_Calendario cal_hijo in MiEntidad.PerfilActual.CalendarioAsociado.BuscarCalendariosHijos(DC, dia))
                    {
                        // The profile's own calendar can come back among its children and must
                        // keep the flag just set.
                        if (cal_hijo.ID == MiEntidad.PerfilActual.CalendarioAsociado.ID)
                            continue;

                        diasC = cal_hijo.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia);
                        if (diasC != null)
                            diasC.AplicarATrabajadores = false;

                        if (cal_hijo.EsCalendarioTrabajador)
                            cal_hijo.TrabajadorAsociado.ActualizarFichajesTeoricosDia(MiEntidad.DC, dia);
                    }
                }

                ContenedorCliente.ActualizarProgresoAccion(((progreso * 100) / lista.Count), String.Format("Asignando prioridad: {0}/{1}", progreso, lista.Count));
                progreso++;
            }
            ContenedorCliente.FinalizarProgresoAccion();
            ActualizarDiasCalendario();
        }

        //Se elimina la prioridad de estos días.
        private void _PACalendarioPerfil_QuitarPrioridadJornada(object sender, List<DateTime> lista)
        {
            ContenedorCliente.ComenzarProgresoAccion("Quitando prioridad: 0/" + lista.Count);
            int progreso = 1;
            foreach (DateTime dia in lista)
            {
                // Clearing the flag lets child calendars apply again; only worker calendars need
                // their theoretical punches recomputed.
                PREA_DiasCalendario diasC = MiEntidad.PerfilActual.CalendarioAsociado.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia.Date);

                if (diasC != null)
                {
                    diasC.AplicarATrabajadores = false;
                    // ToList materialises the children before the loop, so the recomputation
                    // inside it does not run while that query is still being read.
                    foreach (PREA_Calendario cal_hijo in MiEntidad.PerfilActual.CalendarioAsociado.BuscarCalendariosHijos(DC, dia).ToList().Where(x => x.EsCalendarioTrabajador))
                        cal_hijo.TrabajadorAsociado.ActualizarFichajesTeoricosDia(MiEntidad.DC, dia);
                }

                ContenedorCliente.ActualizarProgresoAccion(((progreso * 100) / lista.Count), String.Format("Quitando prioridad: {0}/{1}", progreso, lista.Count));
                progreso++;
            }
            ContenedorCliente.FinalizarProgresoAccion();
            ActualizarDiasCalendario();
        }

        #endregion CALENDARIO SEDE

        #region CONTROLES DEL PANEL DEL PERFIL

        private void _PACalendarioPerfil_MostrarCalendarioPerfilModificado(object sender, bool mostrar)
        {
            _CalendarioPerfilVisible = mostrar;
            ActualizarDiasCalendario();
        }

        /// <summary>
        /// The centre-calendar toggle changes nothing here; no flag follows it.
        /// </summary>
        private void _PACalendarioPerfil_MostrarCalendarioCentroModificado(object sender, bool mostrar)
        {
        }

        private void _PACalendarioPerfil_MostrarCalendarioSedeModificada(object sender, bool mostrar)
        {
            _CalendarioSedeVisible = mostrar;
            ActualizarDiasCalendario();
        }

        #endregion CONTROLES DEL PANEL DEL PERFIL

        #region PANEL TRABAJADORES

        private void ItemAbrirTrabajador_Click(object sender, EventArgs e)
        {
            // Opens the worker of the current row by IDPersona; ActivarBoton keeps this action
            // enabled only while a current row exists.
            ContenedorCliente.AbrirVentanaEntidad(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), (_DGVTrab.CurrentRow.Tag as TRA_Trabajador).IDPersona);
        }

        private bool ActivarBoton()
        {
            return _DGVTrab.CurrentRow != null;
        }

        /// <summary>
        /// Rebuilds the workers grid from the workers related to the profile calendar; each row Tag
        /// holds its worker for the edit, delete and open actions.
        /// </summary>
        private void RellenarListaTrabajadores()
        {
            _DGVTrab.Rows.Clear();

            foreach (TRA_Trabajador Tr in MiEntidad.PerfilActual.CalendarioAsociado.BuscarListaTrabajadoresRelacionados(DC))
            {
                DataGridViewRow dgvr = _DGVTrab.NuevaFila();
                dgvr.Tag = Tr;

                PGTextoCompuesto texto = new PGTextoCompuesto();
                texto.Titulo = Tr.PAC_Persona.NombreCompleto;
                texto.Descripcion = Tr.PAC_Persona.Observaciones;

                Image img;
                Size tam;
                // A worker without a picture gets a 1x1 bitmap of a stock image, so the cell stays
                // almost blank; pictures are scaled to 35x35.
                if (Tr.PAC_Persona.PAC_Imagen == null)
                {
                    img = PAComun.Properties.Resources.Alarma;
                    tam = new Size(1, 1);
                }
                else
                {
                    img = Tr.PAC_Persona.PAC_Imagen.LeerImagen();
                    tam = new Size(35, 35);
                }

                dgvr.Cells[Col_Foto.Name].Value = PGUtilidades.GenerarBitmapDeImagen(img, tam);
                dgvr.Cells[Col_Nombre.Name].Value = texto;
                // Group and responsible columns are filled only for workers linked to a group.
                if (Tr.PREA_Grupo_Trabajador != null)
                {
                    dgvr.Cells[Col_Grupo.Name].Value = Tr.PREA_Grupo_Trabajador.PREA_Grupo.Nombre;
                    dgvr.Cells[Col_Responsable.Name].Value = Tr.PREA_Grupo_Trabajador.EsResponsable;
                }
            }
        }

        /// <summary>
        /// Reads the responsible groups again on each call instead of using _ListaGrupos.
        /// </summary>
        private bool PuedeGestionarATrabajador(TRA_Trabajador trab)
        {
            List<PREA_Grupo> lG = PAComun.Clases.PermisosPresencia.DaListaGruposResponsabilidad(DC);
            // A worker without a group belongs to no responsible's group, so any responsible may manage them.
            return trab.PREA_Grupo_Trabajador == null || lG.Contains(trab.PREA_Grupo_Trabajador.PREA_Grupo);
        }

        /// <summary>
        /// Removes the profile from the selected worker after permission checks, two confirmations
        /// and a date choice; the grid is rebuilt at the end whatever the outcome.
        /// </summary>
        private void _PanelTrabajadores_BotonEliminarPulsado(object sender)
        {
            if (_DGVTrab.SelectedRows.Count == 0)
                return;

            if (_DGVTrab.CurrentRow.Index < 0)
                return; //Es la fila donde pueden añadirse nuevas filas. Hay que comprobarlo porque si DataGridView1.AddRowsAllowed=True y el usuario selecciona la última fila y pulsa el botón eliminar salta una excepción

            TRA_Trabajador Trab = _DGVTrab.CurrentRow.Tag as TRA_Trabajador;
            if (!PuedeGestionarATrabajador(Trab))
            {
                // Only workers with a group can fail the check, so the group name used in the
                // message is always present here.
                PGMessageBox.Avisar(Resources.FEntidad_PerfilPresencia_ElUsuarioQueHaAbiertoSesionNoPuedeModificarLaI_Etc + Trab.PREA_Grupo_Trabajador.PREA_Grupo.Nombre + "'");
                return;
            }

            //Si el trabajador pertenece a un grupo en el que el usuario es responsable y se elimina la asociación. Si no no puede gestionarlo
            if (PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_EstaAccionHaraQueElTrabajadorSeleccionadoNoTen_Etc))
            {
                DateTime f;

                if (!VentanaSeleccionFecha.SeleccionarFechaCambioPerfil(out f))
                {
                    PGMessageBox.Avisar(Resources.FEntidad_PerfilPresencia_LaEliminacionDeLaAsignacionDelPerfilHaSidoCanc_Etc);
                    return;
                }
                // The profile stays valid until the last second of the chosen day: a day at 00:00
                // gives 23:59:59 of that day, the same moment passed to DesasignarPerfilPresencia.
                if (!PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_ElPerfilDejaraDeTenerValidezEnLaFechaSiguiente + ": " + f.AddDays(1).AddSeconds(-1) + "\n" + Resources.Acciones_Apartado_DeseaContiuar))
                    return;

                //se elimina el trabajador del perfil
                Trab.DesasignarPerfilPresencia(MiEntidad.DC, f.Date.AddDays(1).AddSeconds(-1));
            }

            RellenarListaTrabajadores();
        }

        /// <summary>
        /// Adds the chosen workers to the profile from the chosen date and links them to the chosen
        /// group as non-responsible members. The other-profile warning names only the first such
        /// worker, and declining cancels the whole batch.
        /// </summary>
        private void _PanelTrabajadores_BotonNuevoPulsado(object sender)
        {
            //Buscamos los trabajadores que se añadirán y el grupo al que se asociarán
            List<int> lTrab;
            PREA_Grupo Grupo;
            int Asignacion;
            DateTime F;
            if (VentanaSeleccionTrabajadores(out lTrab, out Grupo, out Asignacion, out F))
            {
                //Para cada trabajador se le asociará el grupo y el perfil
                List<TRA_Trabajador> lTrabajadores = DC.TRA_Trabajadors.Where(x => lTrab.Contains(x.IDPersona)).ToList();
                TRA_Trabajador conOtroPerfil = lTrabajadores.FirstOrDefault(x => x.PREA_Perfil_Trabajador != null && x.PREA_Perfil_Trabajador.IDPerfil != MiEntidad.ID);
                if (conOtroPerfil != null)
                    if (!PGMessageBox.Preguntar(string.Format(Resources.FEntidad_PerfilPresencia_ElTrabajador0EstaAsociadoAlPerfil1DeseaContinu_Etc, conOtroPerfil.NombreCompleto, conOtroPerfil.PerfilPresenciaAsociado?.Nombre)))
                        return;

                foreach (TRA_Trabajador tr in lTrabajadores)
                {
                    // Workers already on this profile keep their assignment and its start date.
                    if (tr.PerfilPresenciaAsociado == null || tr.PerfilPresenciaAsociado.ID != MiEntidad.PerfilActual.ID)
                        //le asocio el perfil
                        tr.AsignarPerfilPresencia(DC, MiEntidad.PerfilActual, F);
                    if (tr.GrupoFichajesAsociado == null)
                        //ya que el trabajador no tiene asociado este perfil, se le asociará el grupo independientemente de la opción elegida. Nada más modificar el perfil asociado se le asociará el grupo
                        AsignarGrupoTrabajador(tr, Grupo, false);
                    else if (Asignacion == 2)
                        //el trabajador tiene asociado un grupo, pero como la opción escogida era "Todos" se le asociará el grupo
                        AsignarGrupoTrabajador(tr, Grupo, false);

                    //Lo incluirá en la lista pero hay que añadirlo para que se aplique en esta sesión (así podremos introducirlo en otro grupo)
                    RellenarListaTrabajadores();
                }
            }
        }

        /// <summary>
        /// Lets a permitted user change the selected worker's group and responsible flag; the grid
        /// is rebuilt only when the dialog was accepted.
        /// </summary>
        private void _PanelTrabajadores_BotonEditarPulsado(object sender)
        {
            if (_DGVTrab.SelectedRows.Count == 0) //no hay ninguno seleccionado
                return;

            if (_DGVTrab.CurrentRow.Index < 0)
                return; //Es la fila donde pueden añadirse nuevas filas. Hay que comprobarlo porque si DataGridView1.AddRowsAllowed=True y el usuario selecciona la última fila y pulsa el botón eliminar salta una excepción

            TRA_Trabajador Trab = _DGVTrab.CurrentRow.Tag as TRA_Trabajador;
            if (!PuedeGestionarATrabajador(Trab))
            {   //si no tiene permisos para gestionar a ese trabajador le muestra un mensaje de aviso
                PGMessageBox.Avisar(Resources.FEntidad_PerfilPresencia_ElUsuarioQueHaAbiertoSesionNoPuedeModificarLaI_Etc + Trab.PREA_Grupo_Trabajador.PREA_Grupo.Nombre + "'");
                return;
            }

            if (EditarTrabajadorPerfil(Trab))
                RellenarListaTrabajadores();
        }

        /// <summary>
        /// Creates and queues a group link when the worker has none, then sets its group and
        /// responsible flag; an existing link is reused, so a worker has at most one group link.
        /// </summary>
        private void AsignarGrupoTrabajador(TRA_Trabajador t, PREA_Grupo grupo, bool esResp)
        {
            if (t.PREA_Grupo_Trabajador == null)
            {
                t.PREA_Grupo_Trabajador = new PREA_Grupo_Trabajador();
                DC.PREA_Grupo_Trabajadors.InsertOnSubmit(t.PREA_Grupo_Trabajador);
            }
            t.PREA_Grupo_Trabajador.EsResponsable = esResp;
            t.PREA_Grupo_Trabajador.PREA_Grupo = grupo;
        }

        /// <summary>
        /// Shows a dialog with the worker fixed (read-only combo with that one entry), a required
        /// group from _ListaGrupos and a responsible check starting unticked; the choice is applied
        /// only when accepted and the return tells whether it was.
        /// </summary>
        private bool EditarTrabajadorPerfil(TRA_Trabajador trab)
        {
            //Creamos el ssitema de gestión
            GestorClase GC = new GestorClase();
            GC.ValorCambiado += new GestorClase.Delegate_ValorCambiado(GC_ValorCambiado);

            //campo personas (no editable)
            List<ParCombo> PT = new List<ParCombo>();
            PT.Add(new ParCombo(trab.NombreCompleto, trab.IDPersona));

            CampoCombo CC = new CampoCombo();
            CC.Etiqueta = Resources.Clases_Trabajador;
            CC.Nombre = "IDTrabajador";
            CC.TextoAyuda = Resources.FEntidad_PerfilPresencia_SeleccioneUnoDeLosTrabajadoresDeLaListaSiElTra_Etc;
            CC.Visible = true;
            CC.Obligatorio = true;
            CC.SetDataSource(PT, "Texto", "Valor");
            CC.Valor = trab.IDPersona;
            CC.SoloLectura = true;
            GC.Configuracion.Add(CC);

            //Datos específicos de presencia
            //groups
            CC = new CampoCombo(Resources.Acciones_Apartado_Grupo, "IDGrupo", Resources.FEntidad_PerfilPresencia_SeleccioneElGrupoDePresenciaAlQueDeseaAsociarA_Etc, _ListaGrupos.ToList(), "Nombre", "", false);
            CC.Obligatorio = true;
            GC.Configuracion.Add(CC);

            //Es responsable
            CampoCheck CCh = new CampoCheck(Resources.Acciones_Apartado_EsResponsableDeGrupo, "EsResponsable", Resources.Acciones_Apartado_MarqueEstaOpcionParaIndicarQueElTrabajadorSera_Etc, false);
            CCh.Valor = false;
            GC.Configuracion.Add(CCh);

            //Creamos el dialogo y la mostramos
            PGDialogoModal D = new PGDialogoModal();
            bool res = D.Mostrar(Resources.Acciones_Apartado_GestionDelPerfilDePresenciaDeLaPersona, Resources.Acciones_Apartado_SeleccioneAquiElPerfilDePresenciaDeLaPersonaSe_Etc, GC);
            if (res)
                AsignarGrupoTrabajador(trab, GC["IDGrupo"].Valor as PREA_Grupo, (bool)GC["EsResponsable"].Valor);

            D.Dispose();
            return res;
        }

        /// <summary>
        /// When the worker field changes, presets group and responsible from that worker's current
        /// link, or clears the group and unticks the check when there is none.
        /// </summary>
        private void GC_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            if (campo.Nombre == "IDTrabajador")
            {
                if (campo.Valor == null)
                    return;

                GestorClase GC = sender as GestorClase;
                TRA_Trabajador TRA = DC.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == (int)campo.Valor);
                if (TRA.PREA_Grupo_Trabajador != null)
                {
                    GC["IDGrupo"].Valor = TRA.PREA_Grupo_Trabajador.PREA_Grupo;
                    GC["EsResponsable"].Valor = TRA.PREA_Grupo_Trabajador.EsResponsable;
                }
                else
                {
                    GC["IDGrupo"].Valor = null;
                    GC["EsResponsable"].Valor = false;
                }
            }
        }

        /// <summary>
        /// Builds the add-workers dialog: a button that picks workers, a start date defaulting to
        /// today, the group-assignment mode and the target group. On accept the out values come
        /// from the form, with the date cut to midnight; on cancel they get neutral defaults and
        /// the return is false.
        /// </summary>
        private bool VentanaSeleccionTrabajadores(out List<int> lTrab, out PREA_Grupo grupo, out int tipoAsignacion, out DateTime fecha)
        {
            //Creamos el ssitema de gestión
            GestorClase GC = new GestorClase();

            //Campo rótulo
            CampoRotulo CR = new CampoRotulo(Resources.FEntidad_PerfilPresencia_InformacionDeLaAsignacion);
            GC.Configuracion.Add(CR);

            //campo personas
            CampoBoton CB = new CampoBoton();
            CB.Etiqueta = Resources.FEntidad_PerfilPresencia_Trabajadores;
            CB.TextoBoton = Resources.FEntidad_PerfilPresencia_PulseParaSeleccionarTrabajadores;
            CB.TextoAyuda = Resources.FEntidad_PerfilPresencia_PulseEnElBotonParaSeleccionarDeLaListaLosTraba_Etc;
            CB.Nombre = "Trabajadores";
            CB.Visible = true;
            CB.Click += new CampoBoton.BotonPulsado_Delegate(CB_Click);
            // The picked worker IDs live in the button's Tag, which CB_Click replaces and the
            // accept handler checks.
            CB.Tag = new List<int>();
            GC.Configuracion.Add(CB);

            //Campo fecha
            CampoFecha CF = new CampoFecha(Resources.FEntidad_PerfilPresencia_FechaDeInicio, "Fecha", Resources.FEntidad_PerfilPresencia_FechaDesdeLaQueSeRealizaraLaAsignacion, false);
            CF.FormatoDateTime = PGFormatoFecha.CortaConSegundo;
            CF.MostrarCheck = false;
            CF.Valor = DateTime.Today;
            GC.Configuracion.Add(CF);

            //Campo rótulo 2
            CR = new CampoRotulo(Resources.FEntidad_PerfilPresencia_GestionDeGrupos);
            GC.Configuracion.Add(CR);

            //Campo combo
            List<ParCombo> lPC = new List<ParCombo>() //1: sin perfil asignado. 2: todos
            {
                new ParCombo(Resources.FEntidad_PerfilPresencia_AsignarGrupoSoloATrabajadoresSinPerfil, 1),
                new ParCombo(Resources.FEntidad_PerfilPresencia_AsignarGrupoATodosLosTrabajadores, 2)
            };
            CampoCombo CC = new CampoCombo(Resources.FEntidad_PerfilPresencia_AsignarGrupo, "Asignacion", Resources.FEntidad_PerfilPresencia_IndicarAQueTrabajadoresSeAsignaraElGrupoDeTrab_Etc, lPC, "Texto", "Valor", false);
            CC.Obligatorio = true;
            // Mode 1 is preselected, so existing group links are kept unless the user picks mode
            // 2.
            CC.Valor = 1;
            GC.Configuracion.Add(CC);

            //groups
            CC = new CampoCombo(Resources.Acciones_Apartado_Grupo, "IDGrupo", Resources.FEntidad_PerfilPresencia_SeleccioneElGrupoDePresenciaAlQueDeseaAsociarA_Etc, _ListaGrupos.ToList(), "Nombre", "", false);
            GC.Configuracion.Add(CC);

            //Creamos el dialogo y la mostramos
            PGDialogoModal D = new PGDialogoModal();
            D.OnAceptar += new PGDialogoModal.Delegate_General(D_OnAceptarListaTrabs);

            bool res = D.Mostrar(Resources.FEntidad_PerfilPresencia_SeleccioneLosTrabajadores, Resources.FEntidad_PerfilPresencia_SeleccioneLosTrabajadoresQueDeseaAsociarAlPerf_Etc, GC);
            if (res)
            {
                lTrab = GC["Trabajadores"].Tag as List<int>;
                grupo = GC["IDGrupo"].Valor as PREA_Grupo;
                tipoAsignacion = (int)GC["Asignacion"].Valor;
                fecha = ((DateTime)GC["Fecha"].Valor).Date;
            }
            else
            {
                lTrab = new List<int>();
                grupo = null;
                tipoAsignacion = 1;
                fecha = DateTime.Now;
            }

            D.Dispose();
            return res;
        }

        /// <summary>
        /// Opens the worker search and stores its result in the field's Tag even when null or
        /// empty; the button caption shows the default prompt, the single worker's name, or the
        /// count, e.g. "3 " followed by the selected-workers text.
        /// </summary>
        private void CB_Click(object sender, CampoBoton campo, EventArgs e)
        {
            List<int> lTrab = ContenedorCliente.BuscarElementosModal(BuscadoresPresencia.PREA_BuscadorTrabajadoresPerfilSesion(null, true, DC));
            if (lTrab == null || lTrab.Count == 0)
                campo.TextoBoton = Resources.FEntidad_PerfilPresencia_PulseParaSeleccionarTrabajadores;
            else if (lTrab.Count == 1)
                campo.TextoBoton = MiEntidad.DC.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == lTrab.First()).NombreCompleto;
            else
                campo.TextoBoton = string.Format("{0} " + Resources.TrabajadoresSeleccionados, lTrab.Count.ToString());

            campo.Tag = lTrab;
        }

        /// <summary>
        /// Accept handler: requires at least one picked worker and a group, since the group combo
        /// is not marked required, before running the form's own validation.
        /// </summary>
        private bool D_OnAceptarListaTrabs(object sender)
        {
            GestorClase GC = (sender as PGDialogoModal).Control as GestorClase;
            if (GC["Trabajadores"].Tag == null || (GC["Trabajadores"].Tag as List<int>).Count == 0)
            {
                GC["Trabajadores"].Error = Resources.FEntidad_PerfilPresencia_DebeIndicarAlMenosUnTrabajador;
                return false;
            }
            if (GC["IDGrupo"].Valor == null)
            {
                GC["IDGrupo"].Error = Resources.FEntidad_PerfilPresencia_EsNecesarioSeleccionarUnGrupoDePresenciaDeLaLi_Etc;
                return false;
            }

            return GC.ValidarCampos();
        }

        #endregion PANEL TRABAJADORES

        #region DISEÑADOR

        /// <summary>
        /// Container for components created in InitializeComponent; Dispose releases it before the
        /// base window.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GestorClase _GCInfoBasica;
        private KryptonMonthCalendar _Calendar;
        private MonthCalendar monthCalendar1;
        private Button button1;
        private KryptonHeader kryptonHeader1;
        private PGControlPanelGestion _PanelVacaciones;
        private PGDataGridEnPanel _DGVVacaciones;
        private PACalendarioPresencia _PACalendarioPerfil;
        private PGControlPanelGestion _PanelTrabajadores;
        private PGDataGridEnPanel _DGVTrab;
        private DataGridViewImageColumn Col_Foto;
        private KryptonDataGridViewTextBoxColumn Col_Nombre;
        private DataGridViewTextBoxColumn Col_Grupo;
        private DataGridViewCheckBoxColumn Col_Responsable;
        private KryptonDataGridViewTextBoxColumn Col_Year;
        private KryptonDataGridViewTextBoxColumn Col_TipoVac;
        private KryptonDataGridViewTextBoxColumn Col_Dias;
        private DataGridViewTextBoxColumn Col_Gastados;

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base window
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, their handlers and the four categories. The Nombre of each form
        /// field is the key used by the indexer lookups above, so renaming one breaks them. Fields
        /// with EnOrigenDatos are bound to PREA_Perfil; the time fields and Sede are not, and are
        /// copied by hand in EscribirDatosEnControles and LeerDatosDeControles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidad_PerfilPresencia));
            CampoRotulo campoRotulo1 = new CampoRotulo();
            CampoNumero campoNumero1 = new CampoNumero();
            CampoTexto campoTexto1 = new CampoTexto();
            CampoTexto campoTexto2 = new CampoTexto();
            CampoNumero campoNumero2 = new CampoNumero();
            CampoRotulo campoRotulo2 = new CampoRotulo();
            CampoFecha campoFecha1 = new CampoFecha();
            CampoCombo campoCombo1 = new CampoCombo();
            CampoCombo campoCombo2 = new CampoCombo();
            CampoCombo campoCombo3 = new CampoCombo();
            CampoRotulo campoRotulo3 = new CampoRotulo();
            CampoCheck campoCheck1 = new CampoCheck();
            CampoFecha campoFecha2 = new CampoFecha();
            CampoFecha campoFecha3 = new CampoFecha();
            CampoFecha campoFecha4 = new CampoFecha();
            CampoRotulo campoRotulo4 = new CampoRotulo();
            CampoTexto campoTexto3 = new CampoTexto();
            OrigenDatos_Objeto origenDatos_Objeto1 = new OrigenDatos_Objeto();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGVentana.PGCategoriaVentana();
            PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGVentana.PGCategoriaVentana();
            PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGVentana.PGCategoriaVentana();
            PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGVentana.PGCategoriaVentana();
            this._GCInfoBasica = new GestorClase();
            this._Calendar = new KryptonMonthCalendar();
            this.monthCalendar1 = new MonthCalendar();
            this.button1 = new Button();
            this.kryptonHeader1 = new KryptonHeader();
            this._PanelVacaciones = new PGControlPanelGestion();
            this._DGVVacaciones = new PGDataGridEnPanel();
            this.Col_Year = new KryptonDataGridViewTextBoxColumn();
            this.Col_TipoVac = new KryptonDataGridViewTextBoxColumn();
            this.Col_Dias = new KryptonDataGridViewTextBoxColumn();
            this.Col_Gastados = new DataGridViewTextBoxColumn();
            this._PACalendarioPerfil = new PACalendarioPresencia();
            this._PanelTrabajadores = new PGControlPanelGestion();
            this._DGVTrab = new PGDataGridEnPanel();
            this.Col_Foto = new DataGridViewImageColumn();
            this.Col_Nombre = new KryptonDataGridViewTextBoxColumn();
            this.Col_Grupo = new DataGridViewTextBoxColumn();
            this.Col_Responsable = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            this.PanelCategoria4.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).BeginInit();
            this._PanelVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).BeginInit();
            this._PanelTrabajadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrab)).BeginInit();
            this.SuspendLayout();
            //
            // PanelCategoria1..4
            //
            this.PanelCategoria1.Controls.Add(this._GCInfoBasica);
            this.PanelCategoria2.Controls.Add(this._PanelVacaciones);
            this.PanelCategoria3.Controls.Add(this._PanelTrabajadores);
            this.PanelCategoria4.Controls.Add(this._PACalendarioPerfil);
            //
            // _GCInfoBasica
            //
            resources.ApplyResources(this._GCInfoBasica, "_GCInfoBasica");
            this._GCInfoBasica.AutoValidate = AutoValidate.Disable;
            this._GCInfoBasica.BackColor = Color.Transparent;
            resources.ApplyResources(campoRotulo1, "campoRotulo1");
            campoRotulo1.Nombre = null;
            campoRotulo1.SeparacionVertical = 3;
            campoRotulo1.Tag = null;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 100;
            campoTexto1.ValorInicial = null;
            campoTexto2.Altura = 80;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.MultiLinea = true;
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            campoNumero2.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Maximo = null;
            campoNumero2.Minimo = null;
            campoNumero2.Nombre = "TiempoNotificacionFichajePendiente";
            campoNumero2.Obligatorio = true;
            campoNumero2.PermitirNegativos = false;
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.SeparadorMAC = ':';
            campoNumero2.Tag = null;
            campoNumero2.ValorInicial = null;
            resources.ApplyResources(campoRotulo2, "campoRotulo2");
            campoRotulo2.Nombre = null;
            campoRotulo2.SeparacionVertical = 3;
            campoRotulo2.Tag = null;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGFormatoFecha.SoloHora;
            campoFecha1.MostrarCheck = true;
            campoFecha1.Nombre = "MinutosFlexibilidad";
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = null;
            campoCombo1.DisplayMember = "";
            campoCombo1.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "PREA_TipoHora";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoCombo2.DisplayMember = "";
            campoCombo2.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "IDTipoHoraRetrasoPREA_TipoHora";
            campoCombo2.SeparacionVertical = 3;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            campoCombo3.DisplayMember = "";
            campoCombo3.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo3, "campoCombo3");
            campoCombo3.Nombre = "IDTipoHoraAusenciaPREA_TipoHora";
            campoCombo3.SeparacionVertical = 3;
            campoCombo3.Tag = null;
            campoCombo3.ValueMember = "";
            resources.ApplyResources(campoRotulo3, "campoRotulo3");
            campoRotulo3.Nombre = null;
            campoRotulo3.SeparacionVertical = 3;
            campoRotulo3.Tag = null;
            campoCheck1.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.Nombre = "EsHorarioLibre";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            campoCheck1.Visible = false;
            resources.ApplyResources(campoFecha2, "campoFecha2");
            campoFecha2.FormatoDateTime = PGFormatoFecha.SoloHora;
            campoFecha2.MostrarCheck = true;
            campoFecha2.Nombre = "InicioJornada";
            campoFecha2.SeparacionVertical = 3;
            campoFecha2.Tag = null;
            campoFecha2.ValorInicial = null;
            resources.ApplyResources(campoFecha3, "campoFecha3");
            campoFecha3.FormatoDateTime = PGFormatoFecha.SoloHora;
            campoFecha3.MostrarCheck = true;
            campoFecha3.Nombre = "FinJornada";
            campoFecha3.SeparacionVertical = 3;
            campoFecha3.Tag = null;
            campoFecha3.ValorInicial = null;
            resources.ApplyResources(campoFecha4, "campoFecha4");
            campoFecha4.FormatoDateTime = PGFormatoFecha.SoloHora;
            campoFecha4.Nombre = "TiempoDiario";
            campoFecha4.Obligatorio = true;
            campoFecha4.SeparacionVertical = 3;
            campoFecha4.Tag = null;
            campoFecha4.ValorInicial = new DateTime(2013, 6, 19, 17, 22, 12, 625);
            resources.ApplyResources(campoRotulo4, "campoRotulo4");
            campoRotulo4.Nombre = "RotuloSede";
            campoRotulo4.SeparacionVertical = 3;
            campoRotulo4.Tag = null;
            resources.ApplyResources(campoTexto3, "campoTexto3");
            campoTexto3.Nombre = "Sede";
            campoTexto3.SeparacionVertical = 3;
            campoTexto3.SeparadorMAC = ':';
            campoTexto3.SoloLectura = true;
            campoTexto3.Tag = null;
            campoTexto3.ValorInicial = null;
            this._GCInfoBasica.Configuracion.Add(campoRotulo1);
            this._GCInfoBasica.Configuracion.Add(campoNumero1);
            this._GCInfoBasica.Configuracion.Add(campoTexto1);
            this._GCInfoBasica.Configuracion.Add(campoTexto2);
            this._GCInfoBasica.Configuracion.Add(campoNumero2);
            this._GCInfoBasica.Configuracion.Add(campoRotulo2);
            this._GCInfoBasica.Configuracion.Add(campoFecha1);
            this._GCInfoBasica.Configuracion.Add(campoCombo1);
            this._GCInfoBasica.Configuracion.Add(campoCombo2);
            this._GCInfoBasica.Configuracion.Add(campoCombo3);
            this._GCInfoBasica.Configuracion.Add(campoRotulo3);
            this._GCInfoBasica.Configuracion.Add(campoCheck1);
            this._GCInfoBasica.Configuracion.Add(campoFecha2);
            this._GCInfoBasica.Configuracion.Add(campoFecha3);
            this._GCInfoBasica.Configuracion.Add(campoFecha4);
            this._GCInfoBasica.Configuracion.Add(campoRotulo4);
            this._GCInfoBasica.Configuracion.Add(campoTexto3);
            this._GCInfoBasica.ImagenCabecera = null;
            this._GCInfoBasica.MostrarCabecera = true;
            this._GCInfoBasica.MostrarColumnaChecks = false;
            this._GCInfoBasica.Name = "_GCInfoBasica";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PREA_Perfil,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCInfoBasica.OrigenDatos = origenDatos_Objeto1;
            this._GCInfoBasica.SeparacionCabecera = 13;
            this._GCInfoBasica.SeparacionVertical = 3;
            this._GCInfoBasica.SoloLectura = false;
            //
            // _Calendar
            //
            resources.ApplyResources(this._Calendar, "_Calendar");
            this._Calendar.Name = "_Calendar";
            this._Calendar.SelectionEnd = new DateTime(2012, 9, 26, 0, 0, 0, 0);
            this._Calendar.SelectionStart = new DateTime(2012, 9, 26, 0, 0, 0, 0);
            this._Calendar.TodayDate = new DateTime(2012, 9, 26, 0, 0, 0, 0);
            //
            // monthCalendar1
            //
            resources.ApplyResources(this.monthCalendar1, "monthCalendar1");
            this.monthCalendar1.Name = "monthCalendar1";
            //
            // button1
            //
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            //
            // kryptonHeader1
            //
            resources.ApplyResources(this.kryptonHeader1, "kryptonHeader1");
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.StateCommon.Back.Color1 = Color.FromArgb(192, 192, 255);
            this.kryptonHeader1.Values.Heading = resources.GetString("kryptonHeader1.Values.Heading");
            //
            // _PanelVacaciones
            //
            resources.ApplyResources(this._PanelVacaciones, "_PanelVacaciones");
            this._PanelVacaciones.BackColor = Color.Transparent;
            this._PanelVacaciones.BotonBajarEnabled = false;
            this._PanelVacaciones.BotonBajarVisible = false;
            this._PanelVacaciones.BotonEditarEnabled = false;
            this._PanelVacaciones.BotonEditarVisible = true;
            this._PanelVacaciones.BotonEliminarEnabled = false;
            this._PanelVacaciones.BotonEliminarVisible = true;
            this._PanelVacaciones.BotonExtra1Enabled = true;
            this._PanelVacaciones.BotonExtra1Imagen = (Image)resources.GetObject("_PanelVacaciones.BotonExtra1Imagen");
            this._PanelVacaciones.BotonExtra1Visible = false;
            this._PanelVacaciones.BotonExtra2Enabled = true;
            this._PanelVacaciones.BotonExtra2Imagen = (Image)resources.GetObject("_PanelVacaciones.BotonExtra2Imagen");
            this._PanelVacaciones.BotonExtra2Visible = false;
            this._PanelVacaciones.BotonNuevoEnabled = true;
            this._PanelVacaciones.BotonNuevoVisible = true;
            this._PanelVacaciones.BotonSubirEnabled = false;
            this._PanelVacaciones.BotonSubirVisible = false;
            this._PanelVacaciones.Controls.Add(this._DGVVacaciones);
            this._PanelVacaciones.Imagen = null;
            this._PanelVacaciones.Name = "_PanelVacaciones";
            this._PanelVacaciones.SoloLectura = false;
            this._PanelVacaciones.BotonNuevoPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonNuevoPulsado);
            this._PanelVacaciones.BotonEliminarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEliminarPulsado);
            this._PanelVacaciones.BotonEditarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEditarPulsado);
            //
            // _DGVVacaciones
            //
            this._DGVVacaciones.AllowUserToAddRows = false;
            this._DGVVacaciones.AllowUserToDeleteRows = false;
            this._DGVVacaciones.AllowUserToResizeRows = false;
            this._DGVVacaciones.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVVacaciones.Columns.AddRange(new DataGridViewColumn[] {
            this.Col_Year,
            this.Col_TipoVac,
            this.Col_Dias,
            this.Col_Gastados});
            resources.ApplyResources(this._DGVVacaciones, "_DGVVacaciones");
            this._DGVVacaciones.GridStyles.Style = DataGridViewStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this._DGVVacaciones.GridStyles.StyleColumn = GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleDataCells = GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleRow = GridStyle.Custom1;
            this._DGVVacaciones.MultiSelect = false;
            this._DGVVacaciones.Name = "_DGVVacaciones";
            this._DGVVacaciones.ReadOnly = true;
            this._DGVVacaciones.RowHeadersVisible = false;
            this._DGVVacaciones.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVVacaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._DGVVacaciones.SuspenderRepintado = false;
            this._DGVVacaciones.CellDoubleClick += new DataGridViewCellEventHandler(this._DGVVacaciones_CellDoubleClick);
            //
            // Col_Year
            //
            resources.ApplyResources(this.Col_Year, "Col_Year");
            this.Col_Year.Name = "Col_Year";
            this.Col_Year.ReadOnly = true;
            //
            // Col_TipoVac
            //
            resources.ApplyResources(this.Col_TipoVac, "Col_TipoVac");
            this.Col_TipoVac.Name = "Col_TipoVac";
            this.Col_TipoVac.ReadOnly = true;
            //
            // Col_Dias
            //
            this.Col_Dias.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.Col_Dias.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Col_Dias, "Col_Dias");
            this.Col_Dias.Name = "Col_Dias";
            this.Col_Dias.ReadOnly = true;
            //
            // Col_Gastados
            //
            resources.ApplyResources(this.Col_Gastados, "Col_Gastados");
            this.Col_Gastados.Name = "Col_Gastados";
            this.Col_Gastados.ReadOnly = true;
            //
            // _PACalendarioPerfil
            //
            this._PACalendarioPerfil.BackColor = Color.White;
            this._PACalendarioPerfil.CalendarioPerteneceA = BD_Calendario.TipoCalendario.Personalizado;
            this._PACalendarioPerfil.FechaInicio = new DateTime(2011, 1, 1, 0, 0, 0, 0);
            this._PACalendarioPerfil.HorarioLibre = false;
            this._PACalendarioPerfil.ListaJornadas = null;
            this._PACalendarioPerfil.ListaJornadasNoSobreescribir = null;
            this._PACalendarioPerfil.ListaRuedaTurnos = null;
            this._PACalendarioPerfil.ListaTipoJornada = null;
            resources.ApplyResources(this._PACalendarioPerfil, "_PACalendarioPerfil");
            this._PACalendarioPerfil.MaxAñosAsignacionJornadas = 1;
            this._PACalendarioPerfil.Name = "_PACalendarioPerfil";
            this._PACalendarioPerfil.NombreCalendario = null;
            this._PACalendarioPerfil.PermitirVariosTiposJornadaDia = false;
            this._PACalendarioPerfil.PrimerDiaSemana = DayOfWeek.Wednesday;
            this._PACalendarioPerfil.SeleccionMultiple = true;
            this._PACalendarioPerfil.SoloLectura = false;
            this._PACalendarioPerfil.AsignacionJornadas += new PACalendarioPresencia.Delegate_AsignacionJornadas(this._PACalendarioPerfil_AsignacionFechas);
            this._PACalendarioPerfil.RestaurarJornadas += new PACalendarioPresencia.Delegate_RestaurarJornadas(this._PACalendarioPerfil_RestaurarJornadas);
            this._PACalendarioPerfil.AnyoAnterior += new PACalendarioPresencia.Delegate_AnyoAnterior(this._PACalendarioPerfil_AnyoAnterior);
            this._PACalendarioPerfil.AnyoSiguiente += new PACalendarioPresencia.Delegate_AnyoSiguiente(this._PACalendarioPerfil_AnyoSiguiente);
            this._PACalendarioPerfil.MostrarCalendarioCentroModificado += new PACalendarioPresencia.Delegate_MostrarCalendarioCentroModificado(this._PACalendarioPerfil_MostrarCalendarioCentroModificado);
            this._PACalendarioPerfil.MostrarCalendarioSedeModificada += new PACalendarioPresencia.Delegate_MostrarCalendarioSedeModificada(this._PACalendarioPerfil_MostrarCalendarioSedeModificada);
            this._PACalendarioPerfil.MostrarCalendarioPerfilModificado += new PACalendarioPresencia.Delegate_MostrarCalendarioPerfilModificado(this._PACalendarioPerfil_MostrarCalendarioPerfilModificado);
            this._PACalendarioPerfil.DarPrioridadJornada += new PACalendarioPresencia.Delegate_DarPrioridadJornada(this._PACalendarioPerfil_DarPrioridadJornada);
            this._PACalendarioPerfil.QuitarPrioridadJornada += new PACalendarioPresencia.Delegate_QuitarPrioridadJornada(this._PACalendarioPerfil_QuitarPrioridadJornada);
            //
            // _PanelTrabajadores
            //
            resources.ApplyResources(this._PanelTrabajadores, "_PanelTrabajadores");
            this._PanelTrabajadores.BackColor = Color.Transparent;
            this._PanelTrabajadores.BotonBajarEnabled = false;
            this._PanelTrabajadores.BotonBajarVisible = false;
            this._PanelTrabajadores.BotonEditarEnabled = false;
            this._PanelTrabajadores.BotonEditarVisible = true;
            this._PanelTrabajadores.BotonEliminarEnabled = false;
            this._PanelTrabajadores.BotonEliminarVisible = true;
            this._PanelTrabajadores.BotonExtra1Enabled = true;
            this._PanelTrabajadores.BotonExtra1Imagen = (Image)resources.GetObject("_PanelTrabajadores.BotonExtra1Imagen");
            this._PanelTrabajadores.BotonExtra1Visible = false;
            this._PanelTrabajadores.BotonExtra2Enabled = true;
            this._PanelTrabajadores.BotonExtra2Imagen = (Image)resources.GetObject("_PanelTrabajadores.BotonExtra2Imagen");
            this._PanelTrabajadores.BotonExtra2Visible = false;
            this._PanelTrabajadores.BotonNuevoEnabled = true;
            this._PanelTrabajadores.BotonNuevoVisible = true;
            this._PanelTrabajadores.BotonSubirEnabled = false;
            this._PanelTrabajadores.BotonSubirVisible = false;
            this._PanelTrabajadores.Controls.Add(this._DGVTrab);
            this._PanelTrabajadores.Imagen = null;
            this._PanelTrabajadores.Name = "_PanelTrabajadores";
            this._PanelTrabajadores.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PanelTrabajadores, resources.GetString("_PanelTrabajadores.Titulo"));
            this._PanelTrabajadores.BotonNuevoPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonNuevoPulsado);
            this._PanelTrabajadores.BotonEliminarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonEliminarPulsado);
            this._PanelTrabajadores.BotonEditarPulsado += new PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonEditarPulsado);
            //
            // _DGVTrab
            //
            this._DGVTrab.AllowUserToAddRows = false;
            this._DGVTrab.AllowUserToDeleteRows = false;
            this._DGVTrab.AllowUserToResizeRows = false;
            this._DGVTrab.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTrab.Columns.AddRange(new DataGridViewColumn[] {
            this.Col_Foto,
            this.Col_Nombre,
            this.Col_Grupo,
            this.Col_Responsable});
            resources.ApplyResources(this._DGVTrab, "_DGVTrab");
            this._DGVTrab.GridStyles.Style = DataGridViewStyle.Custom1;
            this._DGVTrab.GridStyles.StyleBackground = PaletteBackStyle.ControlClient;
            this._DGVTrab.GridStyles.StyleColumn = GridStyle.Custom1;
            this._DGVTrab.GridStyles.StyleDataCells = GridStyle.Custom1;
            this._DGVTrab.GridStyles.StyleRow = GridStyle.Custom1;
            this._DGVTrab.MultiSelect = false;
            this._DGVTrab.Name = "_DGVTrab";
            this._DGVTrab.ReadOnly = true;
            this._DGVTrab.RowHeadersVisible = false;
            this._DGVTrab.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTrab.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this._DGVTrab.ShowEditingIcon = false;
            this._DGVTrab.SuspenderRepintado = false;
            //
            // Col_Foto
            //
            resources.ApplyResources(this.Col_Foto, "Col_Foto");
            this.Col_Foto.Name = "Col_Foto";
            this.Col_Foto.ReadOnly = true;
            //
            // Col_Nombre
            //
            this.Col_Nombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Nombre, "Col_Nombre");
            this.Col_Nombre.Name = "Col_Nombre";
            this.Col_Nombre.ReadOnly = true;
            this.Col_Nombre.Resizable = DataGridViewTriState.True;
            //
            // Col_Grupo
            //
            resources.ApplyResources(this.Col_Grupo, "Col_Grupo");
            this.Col_Grupo.Name = "Col_Grupo";
            this.Col_Grupo.ReadOnly = true;
            //
            // Col_Responsable
            //
            resources.ApplyResources(this.Col_Responsable, "Col_Responsable");
            this.Col_Responsable.Name = "Col_Responsable";
            this.Col_Responsable.ReadOnly = true;
            //
            // FEntidad_PerfilPresencia
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 3;
            pgCategoriaVentana3.Panel = this.PanelCategoria4;
            pgCategoriaVentana3.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 2;
            pgCategoriaVentana4.Panel = this.PanelCategoria3;
            pgCategoriaVentana4.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Name = "FEntidad_PerfilPresencia";
            this.Load += new EventHandler(this.FEntidad_PerfilPresencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            this.PanelCategoria4.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).EndInit();
            this._PanelVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).EndInit();
            this._PanelTrabajadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrab)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion DISEÑADOR
    }
}

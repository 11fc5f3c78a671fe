/*
 * Edits the presence-control module's configuration and saves it to the database. Cargar must run
 * first: it creates the data context that every grid and editor uses, sets eager loading for
 * groups, and reads the vacation types. EscribirDatosEnControles then fills each panel from that
 * context, and the vacation-days column also needs the calendar it loads first. Add, edit and
 * delete actions only queue inserts, updates and deletes in the context. HayDatosModificados
 * reports whether anything is pending, Validar checks names and codes, and Guardar submits
 * everything in one call.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using PAComun;
using PAComun.Clases;
using static PAComun.Clases.ProcesamientoFichajes;
using PAComun.Controles;
using PAComun.Controles.LocalizacionPunto;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// Data context shared by every load, edit and save in this form; created in Cargar, so
        /// nothing else works before Cargar has run.
        /// </summary>
        private BDDataContext _DC;

        /// <summary>
        /// Calendar row with ID -1, loaded in EscribirDatosEnControles; the vacation grid reads
        /// spent days from it.
        /// </summary>
        private PREA_Calendario _CalendarioCentro;

        /// <summary>
        /// Cache behind the Configuracion property; it stays null until first read.
        /// </summary>
        private ConfiguracionModuloPresencia _Config;

        private IContainer components = null;

        private PGControlPanelGestion _PanelVacaciones;

        private PGDataGridEnPanel _DGVVacaciones;

        private PGControlPanelGestion _PanelTiposIncidenciaMarcas;

        private PGDataGridEnPanel _DGVTiposIncidenciaMarcas;

        private PGControlPanelGestion _PanelTiposIncidenciaDia;

        private PGDataGridEnPanel _DGVTiposIncidenciaDia;

        private DataGridViewImageColumn Col_ColorDia;

        private KryptonDataGridViewTextBoxColumn Col_NombreDia;

        private KryptonDataGridViewTextBoxColumn Col_DescripcionDia;

        private DataGridViewImageColumn Col_Color;

        private PGDataGridViewColumn_Extra Col_Nombre;

        private KryptonDataGridViewTextBoxColumn Col_Descripcion;

        private KryptonDataGridViewCheckBoxColumn Col_Entrada;

        private KryptonDataGridViewCheckBoxColumn Col_Acceso;

        private KryptonDataGridViewTextBoxColumn Col_Codigo;

        private PGControlPanelGestion _PGPanelTipoHora;

        private PGDataGridEnPanel _DGVTipoHora;

        private DataGridViewImageColumn Col_TipoHora_Color;

        private PGDataGridViewColumn_Extra Col_TipoHora_Info;

        private PGControlPanelGestion _PanelTipoIncidencia_2;

        private PGDataGridEnPanel _DGVTipoIncidencia_2;

        private DataGridViewImageColumn Col_TipoIncidencia_Color;

        private PGDataGridViewColumn_Extra Col_TipoIncidencia_Info;

        private PGDataGridViewColumn_Extra Col_TipoIncidencia_Regla;

        private PGControlPanelGestion _PanelIncidencia;

        private PGDataGridEnPanel _DGVTipoIncidencia;

        /// <summary>
        /// Next value handed out by NextIdentificador.
        /// </summary>
        private int _NextIdentificador = 1;

        /// <summary>
        /// Each read returns the current value and then increments it, so successive reads give 1,
        /// 2, 3 and so on.
        /// </summary>
        public int NextIdentificador => _NextIdentificador++;

        /// <summary>
        /// Hour types loaded by CargarListaTiposHora; Validar checks their names for duplicates.
        /// </summary>
        private List<PREA_TipoHora> _ListaTipoHora = new List<PREA_TipoHora>();

        /// <summary>
        /// Incidence types that Validar checks for duplicate names, code length and duplicate
        /// codes.
        /// </summary>
        private List<PREA_TipoIncidencia> _ListaTipoIncidencia = new List<PREA_TipoIncidencia>();

        private List<PREA_Grupo> _ListaGrupos = new List<PREA_Grupo>();

        private List<PREA_ReglaNotificacion> _ListaNotificaciones = new List<PREA_ReglaNotificacion>();

        private List<PREA_RuedaTurno> _ListaRuedasTurnos = new List<PREA_RuedaTurno>();

        private List<PREA_TipoJornada> _ListaTipoJornada = new List<PREA_TipoJornada>();

        private List<PREA_TipoVacacione> _ListaTipoVacaciones = new List<PREA_TipoVacacione>();

        private GestorClase _GCParametrosGlobales;

        /// <summary>
        /// Length every non-null incidence-type code must have, as enforced in Validar.
        /// </summary>
        private int _TamCodigo = 2;

        private List<MiTipoJornada> _ListaMiTipoJornada = new List<MiTipoJornada>();

        private List<MiMarcaTipoJornada> _ListaMiMarcaTipoJornada = new List<MiMarcaTipoJornada>();

        private List<MiGrupo> _ListaMisGruposMarcas = new List<MiGrupo>();

        private List<CambiosMarca> _ListaCambiosMarcas = new List<CambiosMarca>();

        private List<CambiosGrupo> _ListaCambiosGrupos = new List<CambiosGrupo>();

        private KryptonContextMenu _MenuGrupos;

        private PGControlPanelGestion _PanelNotificaciones;

        private PGDataGridEnPanel _DGVNotificaciones;

        private PGDataGridViewColumn_Extra Col_Regla_Evento;

        private PGDataGridViewColumn_Extra Col_Regla_Accion;

        private PGControlPanelGestion _PanelTurnos;

        private PGDataGridEnPanel _DGVTurnos;

        private int idTipoAccionAnterior = -1;

        private ListView listView1;

        private PACalendarioPresencia _CalendarioEmpresa;

        private PGDataGridViewColumn_Extra Col_Turno_Info;

        private PGDataGridViewColumn_Extra Col_Turno_Dias;

        private PGControlPanelGestion _PanelTipoJornada;

        private PGDataGridEnPanel _DGVTiposJornada;

        private PGControlPanelGestion _PMostrados;

        private PGDataGridEnPanel _DGVMostrados;

        private PGDataGridViewColumn_Extra Col_Pres_Info;

        private DataGridViewTextBoxColumn Col_Pres_Tipo;

        private KryptonDataGridViewTextBoxColumn Col_Pres_Codigo;

        private PGControlPanelGestion _PContadores;

        private PGDataGridEnPanel _DGVContadores;

        private PGDataGridViewColumn_Extra Col_Cont_Info;

        private DataGridViewTextBoxColumn Col_Cont_Tipo;

        private KryptonDataGridViewTextBoxColumn Col_Cont_Codigo;

        private KryptonButton kryptonButton2;

        private KryptonButton kryptonButton1;

        private KryptonGroupBox kryptonGroupBox1;

        private KryptonGroupBox kryptonGroupBox2;

        private DataGridViewImageColumn Col_TJ_Color;

        private KryptonDataGridViewTextBoxColumn Col_TJ_Codigo;

        private PGDataGridViewColumn_Extra Col_TJ_Info;

        private PGDataGridViewColumn_Extra Col_TJ_Config;

        private PGDataGridViewColumn_Extra Col_TJ_Rangos;

        private PGDataGridViewColumn_Extra Col_TJ_TiposHoras;

        private KryptonDataGridViewTextBoxColumn Col_Year;

        private DataGridViewTextBoxColumn Col_TipoVac;

        private KryptonDataGridViewTextBoxColumn Col_Dias;

        private KryptonDataGridViewTextBoxColumn Col_Gastados;

        private ControlOrganigrama cOrganigrama;

        private DataGridViewImageColumn Col_TipoIncidencia1_Color;

        private PGDataGridViewColumn_Extra Col_TipoIncidencia1_Info;

        private KryptonDataGridViewTextBoxColumn Col_TipoIncidencia1_Codigo;

        private DataGridViewTextBoxColumn Col_TipoIncidencia1_CodigoVirdi;

        private DataGridViewTextBoxColumn Col_TipoIncidencia1_CodigoZKTeco;

        /// <summary>
        /// When PGVentana.InicializarComponentes is false the controls are not built, so this
        /// instance has no grids or panels.
        /// </summary>
        public FConfiguracion()
        {
            if (!PGVentana.InicializarComponentes)
            {
                return;
            }
            InitializeComponent();
        }

        /// <summary>
        /// Loads the configuration lazily from the module row with ID 11000. If that row is
        /// missing, or reading it returns null, a new instance is created with default lists
        /// instead. The result is cached in _Config, so later reads return the same object.
        /// </summary>
        private ConfiguracionModuloPresencia Configuracion
        {
            get
            {
                if (_Config == null)
                {
                    BD.PGT_Modulo modulo = _DC.PGT_Modulos.FirstOrDefault((BD.PGT_Modulo x) => x.ID == 11000);
                    if (modulo != null)
                    {
                        _Config = (ConfiguracionModuloPresencia)modulo.LeerConfiguracion();
                    }
                    if (_Config == null)
                    {
                        _Config = (ConfiguracionModuloPresencia)PGObjetoSerializableXML.CrearInstancia("ConfiguracionModuloPresencia");
                        _Config.ListaTiposJornadaAvisar = new List<int>
						{
							-1,
							-3,
							-4
						};
                        _Config.ListaTiposJornadaIntercambio = new List<int>
						{
							-1
						};
                        _Config.ListaTiposHoraIgnorarInfoExtra = new List<int>
						{
							-1
						};
                    }
                }
                return _Config;
            }
        }

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        {
        }

        /// <summary>
        /// Returns true when the context has any pending delete, insert or update. Deletes and
        /// inserts are checked first, and updates only when both are empty.
        /// </summary>
        public bool HayDatosModificados()
        {
            if (_DC.GetChangeSet().Deletes.Count == 0 && _DC.GetChangeSet().Inserts.Count == 0)
            {
                return _DC.GetChangeSet().Updates.Count != 0;
            }
            return true;
        }

        public void EscribirDatosEnControles()
        {
            // Must be loaded before CargarVacaciones, because InsertarFilaVacaciones calls it for
            // every row.
            _CalendarioCentro = _DC.PREA_Calendarios.FirstOrDefault((PREA_Calendario x) => x.ID == -1);
            PGLog.LogInfoDebug("Cargando las vacaciones");
            CargarVacaciones();
            PGLog.LogInfoDebug("Cargando los tipos de hora");
            CargarListaTiposHora();
            PGLog.LogInfoDebug("Cargando los tipos de incidencia");
            CargarListaTipoIncidencia();
            PGLog.LogInfoDebug("Cargando los parámetros globales");
            EscribirParámetrosGlobales();
            PGLog.LogInfoDebug("Cargando el arbol de grupos");
            CargarInfoArbolGrupos();
            PGLog.LogInfoDebug("Cargando las reglas de notificacion");
            CargarReglasNotificacion();
            PGLog.LogInfoDebug("Cargando la lista de turnos");
            CargarListaTurnos();
            PGLog.LogInfoDebug("Cargando la lista de tipo de jornada");
            // Loaded here because both CargarListaTiposJornada and the list view below read this
            // list.
            _ListaTipoJornada = _DC.PREA_TipoJornadas.ToList();
            CargarListaTiposJornada();
            PGLog.LogInfoDebug("Cargando el calendario");
            RellenarCalendarioEmpresa();
            PGLog.LogInfoDebug("REllenando la lista de de tipos de jornada");
            // Each day type adds one image and takes the next index, so the item at position n
            // uses image n. The 15x15 swatch matches the list's ImageSize.
            ImageList imageList = new ImageList();
            imageList.ImageSize = new Size(15, 15);
            listView1.SmallImageList = imageList;
            listView1.LargeImageList = imageList;
            using (ColumnHeader primeraColumna = new ColumnHeader())
            {
                listView1.Columns.Add(primeraColumna);
            }
            using (ColumnHeader segundaColumna = new ColumnHeader())
            {
                listView1.Columns.Add(segundaColumna);
            }
            int indiceImagen = 0;
            foreach (PREA_TipoJornada item in _ListaTipoJornada)
            {
                ListViewItem listViewItem = new ListViewItem();
                imageList.Images.Add(item.Color.CrearRecuadroColor(15, 15));
                listViewItem.ImageIndex = indiceImagen++;
                listViewItem.Tag = item;
                // Text is the name followed by the code in parentheses, for example "Name (XY)".
                listViewItem.Text = item.Nombre + " (" + item.Codigo + ")";
                listView1.Items.Add(listViewItem);
            }
            PGLog.LogInfoDebug("REllenando la ventana de campos a presentar");
            RellenarListaOrdenPresentacion();
            PGLog.LogInfoDebug("Fin");
        }

        public void LeerDatosDeControles()
        {
            // Global parameters are read back first; the position update runs after it, before
            // saving.
            LeerParámetrosGlobales();
            ActualizarPosicionAntesGuardar();
        }

        public void Cargar()
        {
            _DC = new BDDataContext();
            // Each group is loaded together with its worker links, and each link with its worker.
            // LINQ to SQL accepts LoadOptions only before the context runs its first query, so
            // this is set before the vacation-types query.
            DataLoadOptions dataLoadOptions = new DataLoadOptions();
            dataLoadOptions.LoadWith((PREA_Grupo g) => g.PREA_Grupo_Trabajadors);
            dataLoadOptions.LoadWith((PREA_Grupo_Trabajador gt) => gt.TRA_Trabajador);
            _DC.LoadOptions = dataLoadOptions;
            _ListaTipoVacaciones = _DC.PREA_TipoVacaciones.ToList();
        }

        /// <summary>
        /// Always succeeds; the real checks are in Validar, which throws instead of returning
        /// false.
        /// </summary>
        public bool ValidarControles()
        {
            return true;
        }

        /// <summary>
        /// Submits every queued insert, update and delete together. Any exception is shown as a
        /// warning message and is not passed to the caller.
        /// </summary>
        public void Guardar()
        {
            try
            {
                _DC.SubmitChanges();
            }
            catch (Exception)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ErrorActualizandoLaInformacionEnLaBaseDeDatosC_Etc);
            }
        }

        /// <summary>
        /// Each check throws at the first failure, with the offending name or code in the message.
        /// Names are compared case-insensitively through ToUpper, so "Abc" and "ABC" clash. Codes
        /// may be null, but otherwise must have exactly _TamCodigo characters.
        /// </summary>
        public void Validar()
        {
            foreach (PREA_TipoIncidencia tipoIncidencia in _ListaTipoIncidencia)
            {
                if (_ListaTipoIncidencia.Exists((PREA_TipoIncidencia x) => x != tipoIncidencia && x.Nombre.ToUpper() == tipoIncidencia.Nombre.ToUpper()))
                {
                    throw new Exception(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeIncidenciaConEseNombre + ": " + tipoIncidencia.Nombre);
                }
            }
            foreach (PREA_TipoIncidencia tipoIncidencia in _ListaTipoIncidencia)
            {
                if (tipoIncidencia.Codigo != null && tipoIncidencia.Codigo.Length != _TamCodigo)
                {
                    throw new Exception(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ExistenTiposDeIncidenciaCuyoCodigoNoTieneLaLon_Etc + ": " + _TamCodigo);
                }
            }
            foreach (PREA_TipoIncidencia tipoIncidencia in _ListaTipoIncidencia)
            {
                // Only incidence types with a non-null code take part, so two types with null
                // codes never clash.
                if (_ListaTipoIncidencia.Exists((PREA_TipoIncidencia x) => x != tipoIncidencia && tipoIncidencia.Codigo != null && x.Codigo == tipoIncidencia.Codigo))
                {
                    throw new Exception(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ExistenVariosTiposDeIncidenciaConElMismoCodigo + tipoIncidencia.Codigo);
                }
            }
            foreach (PREA_TipoHora tipoHora in _ListaTipoHora)
            {
                if (_ListaTipoHora.Exists((PREA_TipoHora x) => x != tipoHora && x.Nombre.ToUpper() == tipoHora.Nombre.ToUpper()))
                {
                    throw new Exception(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ExistenVariosTiposDeHoraConElMismoNombre + tipoHora.Nombre);
                }
            }
            (_GCParametrosGlobales.Objeto as ConfiguracionModuloPresencia).Validar();
        }

        private void CargarVacaciones()
        {
            // Cleared first so that reloading does not duplicate rows.
            _DGVVacaciones.Rows.Clear();
            List<PREA_VacacionesCentro> list = BuscarListaAnyosConVacaciones(leerDeDGV: false);
            foreach (PREA_VacacionesCentro item in list)
            {
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(), item);
            }
        }

        /// <summary>
        /// Fills one vacation row and keeps the entity in the row's Tag, which the edit, delete and
        /// year searches read back. "0.##" drops trailing zeros: 1.50 shows as "1.5" and 2.00 as
        /// "2".
        /// </summary>
        private void InsertarFilaVacaciones(int fila, PREA_VacacionesCentro item)
        {
            DataGridViewRow dataGridViewRow = _DGVVacaciones.Rows[fila];
            dataGridViewRow.Tag = item;
            dataGridViewRow.Cells[Col_Year.Index].Value = item.Anyo;
            dataGridViewRow.Cells[Col_Dias.Index].Value = $"{item.Dias:0.##}";
            dataGridViewRow.Cells[Col_Gastados.Index].Value = $"{_CalendarioCentro.BuscarDiasVacacionesGastados(_DC, item.Anyo):0.##}";
            // A missing vacation type is set to -2 on the entity itself, not just in the cell, so
            // this value is part of what Guardar submits.
            if (!item.IDTipoVacaciones.HasValue)
            {
                item.IDTipoVacaciones = -2;
            }
            dataGridViewRow.Cells[Col_TipoVac.Index].Value = _ListaTipoVacaciones.FirstOrDefault((PREA_TipoVacacione x) => x.ID == item.IDTipoVacaciones.Value).Nombre;
        }

        private void _DGVVacaciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click edits only when the form is not read-only.
            if (!base.SoloLectura)
            {
                EditarVacaciones();
            }
        }

        private void _PanelVacaciones_BotonEditarPulsado(object sender)
        {
            EditarVacaciones();
        }

        private void EditarVacaciones()
        {
            if (_DGVVacaciones.CurrentRow != null)
            {
                PREA_VacacionesCentro vacaciones = _DGVVacaciones.CurrentRow.Tag as PREA_VacacionesCentro;
                // Only an accepted dialog changes the entity, and the same row is then redrawn in
                // place.
                if (MostrarVentanaVacaciones($"{(global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_EditandoVacacionesDelAno)}{vacaciones.Anyo}", nuevo: false, vacaciones))
                {
                    InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vacaciones);
                }
            }
        }

        /// <summary>
        /// Starts at the current year minus one, so an empty grid makes a new entry default to the
        /// current year. If the grid holds the current year and the next one, the result is the
        /// next year, and the new entry gets the year after that.
        /// </summary>
        private int BuscarMaximoAño()
        {
            int maximo = DateTime.Now.Year - 1;
            foreach (DataGridViewRow row in _DGVVacaciones.Rows)
            {
                PREA_VacacionesCentro vacaciones = row.Tag as PREA_VacacionesCentro;
                if (maximo < vacaciones.Anyo)
                {
                    maximo = vacaciones.Anyo;
                }
            }
            return maximo;
        }

        /// <summary>
        /// Reading from the grid includes entries added but not yet saved and leaves out rows
        /// already deleted. Reading from the context returns only stored rows, ordered by year.
        /// </summary>
        private List<PREA_VacacionesCentro> BuscarListaAnyosConVacaciones(bool leerDeDGV)
        {
            if (leerDeDGV)
            {
                List<PREA_VacacionesCentro> list = new List<PREA_VacacionesCentro>();
                foreach (DataGridViewRow row in _DGVVacaciones.Rows)
                {
                    list.Add(row.Tag as PREA_VacacionesCentro);
                }
                return list;
            }
            return _DC.PREA_VacacionesCentros.OrderBy((PREA_VacacionesCentro x) => x.Anyo).ToList();
        }

        /// <summary>
        /// Spent days are the calendar days in the given year whose day-type ID is -1, reduced to
        /// their date part.
        /// </summary>
        private List<DateTime> BuscarListaDiasVacacionesGastados(int anyo)
        {
            return (from x in _CalendarioCentro.PREA_DiasCalendarios
                    where x.Fecha.Year == anyo
                    where x.IDTipoJornada == -1
                    select x.Fecha.Date).ToList();
        }

        private int BuscarDiasVacacionesGastados(int anyo)
        {
            return BuscarListaDiasVacacionesGastados(anyo).Count;
        }

        /// <summary>
        /// A new entry defaults to the year after the highest listed year, with one day. It is
        /// queued for insertion and added to the grid only if the dialog is accepted.
        /// </summary>
        private void _PanelVacaciones_BotonNuevoPulsado(object sender)
        {
            PREA_VacacionesCentro vacaciones = new PREA_VacacionesCentro();
            vacaciones.Anyo = BuscarMaximoAño() + 1;
            vacaciones.Dias = decimal.One;
            if (MostrarVentanaVacaciones(global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_CreandoVacaciones, nuevo: true, vacaciones))
            {
                _DC.PREA_VacacionesCentros.InsertOnSubmit(vacaciones);
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(), vacaciones);
            }
        }

        private void _PanelVacaciones_BotonEliminarPulsado(object sender)
        {
            if (_DGVVacaciones.CurrentRow != null)
            {
                PREA_VacacionesCentro vacaciones = _DGVVacaciones.CurrentRow.Tag as PREA_VacacionesCentro;
                if (PGMessageBox.Preguntar(global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_EstaSeguroDeQueDeseaContinuarYEliminarEstaEntr_Etc, global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_GestionDeVacaciones))
                {
                    // Deletion is only queued here; the row disappears at once, and the database
                    // changes on Guardar.
                    _DC.PREA_VacacionesCentros.DeleteOnSubmit(vacaciones);
                    _DGVVacaciones.Rows.Remove(_DGVVacaciones.CurrentRow);
                }
            }
        }

        /// <summary>
        /// Copies the entry into an FVacacionesEdicion editor, together with the years already
        /// listed and the days already spent. A new entry gets an empty spent list. OnAceptar hands
        /// the editor's Validar result to the dialog. The values are copied back into the entity
        /// only when the dialog returns true, so cancelling leaves it unchanged. The dialog is
        /// disposed in both cases.
        /// </summary>
        private bool MostrarVentanaVacaciones(string titulo, bool nuevo, PREA_VacacionesCentro vac)
        {
            FVacacionesEdicion fVacacionesEdicion = new FVacacionesEdicion();
            fVacacionesEdicion.NuevaEntradaVacaciones = nuevo;
            fVacacionesEdicion.Dias = vac.Dias;
            fVacacionesEdicion.Anyo = vac.Anyo;
            fVacacionesEdicion.IDTipoVacaciones = vac.IDTipoVacaciones ?? -2;
            fVacacionesEdicion.UsaHorasVacaciones = Configuracion.HorasVacaciones;
            fVacacionesEdicion.ListaHorasVacacionesTrabajador = new List<HorasVacaciones>();
            // Years come from the grid rather than the database, so unsaved entries also count.
            fVacacionesEdicion.ListaAñosConVacaciones = BuscarListaAnyosConVacaciones(leerDeDGV: true).Select((PREA_VacacionesCentro x) => x.Anyo).ToList();
            if (nuevo)
            {
                fVacacionesEdicion.ListaDiasGastados = new List<DateTime>();
            }
            else
            {
                fVacacionesEdicion.ListaDiasGastados = BuscarListaDiasVacacionesGastados(vac.Anyo);
            }
            fVacacionesEdicion.EscribirDatosEnControles();
            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += dialogoReglaFichaje_OnAceptar;
            bool aceptado = dialogo.Mostrar(titulo, "", fVacacionesEdicion);
            if (aceptado)
            {
                fVacacionesEdicion.LeerDatosDeControles();
                vac.Anyo = fVacacionesEdicion.Anyo;
                vac.Dias = fVacacionesEdicion.Dias;
                vac.IDTipoVacaciones = fVacacionesEdicion.IDTipoVacaciones;
            }
            dialogo.Dispose();
            return aceptado;
        }

        private bool dialogoReglaFichaje_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as FVacacionesEdicion).Validar();
        }

        private void FConfiguracion_Load(object sender, EventArgs e)
        {
            base.Text = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ConfiguracionDelModuloDeControlDePresencia;
        }

        private void CargarListaTiposHora()
        {
            _ListaTipoHora = _DC.PREA_TipoHoras.ToList();
            // Each hour type with no counter gets a new one named after it, with code "C_" plus
            // its code. For example, code "HN" gives "C_HN". InsertarFilaTipoHora needs this,
            // because it reads the first counter of every hour type.
            foreach (PREA_TipoHora tipoHora in _ListaTipoHora.Where((PREA_TipoHora x) => x.PREA_Contadors.Count == 0).ToList())
            {
                PREA_Contador contador = new PREA_Contador();
                contador.Nombre = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Contador + " " + tipoHora.Nombre;
                contador.Descripcion = tipoHora.Descripcion;
                contador.Codigo = "C_" + tipoHora.Codigo;
                contador.Posicion = null;
                tipoHora.PREA_Contadors.Add(contador);
            }
            // Cleared before refilling, so reloading does not duplicate rows.
            _DGVTipoHora.Rows.Clear();
            foreach (PREA_TipoHora tipoHora in _ListaTipoHora)
            {
                InsertarFilaTipoHora(_DGVTipoHora.Rows.Add(), tipoHora);
            }
        }

        /// <summary>
        /// The row's Tag holds the hour type. The info cell shows "Name  (Code)", the description,
        /// the correction factor and the first counter's name and code. The colour cell shows a
        /// 45x45 swatch.
        /// </summary>
        private void InsertarFilaTipoHora(int fila, PREA_TipoHora t)
        {
            DataGridViewRow dataGridViewRow = _DGVTipoHora.Rows[fila];
            dataGridViewRow.Tag = t;

            PGTextoCompuesto texto = new PGTextoCompuesto();
            texto.Titulo = t.Nombre + "  (" + t.Codigo + ")";
            // A null or empty description is shown as an empty string.
            if (string.IsNullOrEmpty(t.Descripcion)) {                
                texto.Descripcion = "";
            } else {
                texto.Descripcion = t.Descripcion;
            }

            texto.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_FactorDeCorreccion, t.FactorCorreccion.ToString());

            texto.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ContadorAsociado, t.PREA_Contadors.First().Nombre + "(" + t.PREA_Contadors.First().Codigo + ")");
            dataGridViewRow.Cells["Col_TipoHora_Info"].Value = texto;
            Bitmap recuadroColor = t.Color.CrearRecuadroColor(45, 45);
            dataGridViewRow.Cells["Col_TipoHora_Color"].Value = recuadroColor;
        }

        private void _PanelTipoHora_BotonEditarPulsado(object sender)
        {
            EditarTipoHora();
        }
    }
}

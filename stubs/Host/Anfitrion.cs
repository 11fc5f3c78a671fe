// Stand-in for the host program that loads the module: one window with the module's sections (in Posicion order),
// its report views, and the workers of the database with the module's actions for the workers section (1002).
// It plays the host's part and no more; it asks no licence server (the licence stand-in always refuses).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;

namespace Host
{
    public class Anfitrion : Form, PGIContenedorCliente
    {
        public const int ApartadoTrabajadores = 1002;
        public PGModulo Modulo { get; }
        readonly ListBox _Apartados = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly ListBox _Informes = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly ListBox _Trabajadores = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        readonly FlowLayoutPanel _Acciones = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        readonly ToolStripProgressBar _Progreso = new ToolStripProgressBar { Visible = false };
        readonly ToolStripStatusLabel _Estado = new ToolStripStatusLabel();

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // An error raised in a window's event reaches the host's error box and leaves the windows open.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => MostrarError(e.Exception);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            Application.Run(new Anfitrion(new Modulo_ControlPresencia.Modulo_ControlPresencia()));
        }

        public Anfitrion(PGModulo modulo)
        {
            Modulo = modulo;
            Text = modulo.Nombre;
            Size = new Size(1200, 780);
            var tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            for (int i = 0; i < 3; i++) tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33));
            tabla.Controls.Add(Grupo("Apartados", _Apartados), 0, 0);
            tabla.Controls.Add(Grupo("Informes", _Informes), 1, 0);
            var trabajadores = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            trabajadores.Panel1.Controls.Add(_Trabajadores);
            trabajadores.Panel2.Controls.Add(_Acciones);
            tabla.Controls.Add(Grupo("Trabajadores", trabajadores), 2, 0);
            Controls.Add(tabla);
            Controls.Add(new StatusStrip { Items = { _Estado, _Progreso } });
            _Apartados.DisplayMember = "Nombre";
            _Apartados.Items.AddRange(Modulo.Apartados.ToArray());
            _Informes.DisplayMember = "Nombre";
            _Informes.Items.AddRange(Modulo.VistasInforme.ToArray());
            _Apartados.DoubleClick += (s, e) => { if (_Apartados.SelectedItem is PGApartado a) Ejecutar(() => AbrirApartado(a)); };
            _Informes.DoubleClick += (s, e) => { if (_Informes.SelectedItem is PGVistaInforme v) Ejecutar(() => AbrirInforme(v)); };
            foreach (var accion in Acciones())
            {
                var b = new Button { Text = accion.Grupo + ": " + accion.Nombre, AutoSize = true, Image = accion.Imagen, TextImageRelation = TextImageRelation.ImageBeforeText };
                new ToolTip().SetToolTip(b, accion.Descripcion);
                b.Click += (s, e) => Ejecutar(() => EjecutarAccion(accion));
                _Acciones.Controls.Add(b);
            }
            Load += (s, e) => Ejecutar(CargarTrabajadores);
        }

        static GroupBox Grupo(string titulo, Control c) { var g = new GroupBox { Text = titulo, Dock = DockStyle.Fill }; g.Controls.Add(c); return g; }

        void Ejecutar(Action accion)
        {
            try { accion(); }
            catch (Exception ex) { MostrarError(ex); }
        }

        static void MostrarError(Exception ex) => MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

        /// <summary>Each field editor of the window checks its required fields and shows its message beside each empty one.</summary>
        static bool CamposObligatoriosCompletos(Control ventana) =>
            Todos<GestorClase>(ventana).Select(g => g.ValidarCampos()).ToList().All(correcto => correcto);

        static IEnumerable<T> Todos<T>(Control raiz) where T : Control =>
            raiz.Controls.Cast<Control>().SelectMany(c => (c is T t ? new[] { t } : new T[0]).Concat(Todos<T>(c)));

        /// <summary>The module's actions for the workers section, in the host's order.</summary>
        public List<PGAccionApartado> Acciones() => Modulo.AccionesApartado(ApartadoTrabajadores, this);

        /// <summary>The workers of the database, as (person ID, name).</summary>
        public static List<KeyValuePair<int, string>> Trabajadores()
        {
            using (var dc = new BDDataContext())
                return dc.TRA_Trabajadors.Select(t => new KeyValuePair<int, string>(t.IDPersona, t.NombreCompleto)).OrderBy(t => t.Value).ToList();
        }

        void CargarTrabajadores()
        {
            _Trabajadores.DisplayMember = "Value";
            _Trabajadores.Items.Clear();
            _Trabajadores.Items.AddRange(Trabajadores().Cast<object>().ToArray());
            if (_Trabajadores.Items.Count > 0) _Trabajadores.SelectedIndex = 0;
        }

        void EjecutarAccion(PGAccionApartado accion)
        {
            int? id = (_Trabajadores.SelectedItem as KeyValuePair<int, string>?)?.Key;
            if (accion.RequiereIDEntidad && id == null) return;
            accion.IdentificadoresResultado = _Trabajadores.Items.Cast<KeyValuePair<int, string>>().Select(t => t.Key).ToList();
            accion.EjecutarAccion(id, null);
            if (accion.ModificaDatos) CargarTrabajadores();
        }

        void AbrirApartado(PGApartado apartado)
        {
            if (typeof(PGIFormularioEntidad).IsAssignableFrom(apartado.ClaseFormulario))
            {
                using (var e = (PGEntidadBD)Activator.CreateInstance(ClaseEntidadDe(apartado.ClaseFormulario)))
                using (var lista = new ListaEntidades(this, apartado.Nombre, apartado.ClaseFormulario, e.ConfiguracionBuscador))
                {
                    PGDialogoModal.Colocar(lista, this);
                    lista.ShowDialog(this);
                }
                return;
            }
            var ventana = PrepararVentana(apartado.ClaseFormulario);
            if (ventana is PGIFormularioConfiguracion configuracion) AnadirGuardar(ventana, () => GuardarConfiguracion(configuracion));
            PGDialogoModal.Colocar(ventana, this);
            ventana.ShowDialog(this);
        }

        /// <summary>A section window; a settings window is loaded, and its Load writes the settings to the controls.</summary>
        public Form PrepararVentana(Type claseFormulario)
        {
            var ventana = (Form)Activator.CreateInstance(claseFormulario);
            if (ventana is PGVentana v) v.ContenedorCliente = this;
            if (ventana is PGIFormularioConfiguracion configuracion)
            {
                configuracion.Cargar();
                ventana.Load += (s, e) => configuracion.EscribirDatosEnControles();
            }
            return ventana;
        }

        internal static void AnadirGuardar(Form ventana, Func<bool> guardar)
        {
            var boton = new Button { Text = "Guardar", Dock = DockStyle.Bottom, Height = 30 };
            boton.Click += (s, e) =>
            {
                try { if (guardar()) PGMessageBox.Informar("Datos guardados."); }
                catch (Exception ex) { PGMessageBox.Error(ex.Message); }
            };
            ventana.Controls.Add(boton);
        }

        /// <summary>The settings window's save: validate the controls, read them back, validate the settings and store them.</summary>
        public static bool GuardarConfiguracion(PGIFormularioConfiguracion configuracion)
        {
            if (!CamposObligatoriosCompletos((Control)configuracion) || !configuracion.ValidarControles()) return false;
            configuracion.LeerDatosDeControles();
            configuracion.Validar();
            configuracion.Guardar();
            return true;
        }

        /// <summary>An entity window over a new element (id null) or the element with that id; its Load writes the entity to the controls.</summary>
        public PGVentanaEntidad PrepararVentanaEntidad(Type claseFormulario, int? id)
        {
            var ventana = (PGVentanaEntidad)Activator.CreateInstance(claseFormulario);
            var entidad = (PGEntidadBD)Activator.CreateInstance(ClaseEntidadDe(claseFormulario));
            ventana.ContenedorCliente = this;
            if (id == null) entidad.NuevoBD(); else entidad.CargarBD(id.Value);
            ventana.Entidad = entidad;
            ventana.Text = entidad.NombreTipo;
            ventana.Load += (s, e) => ((PGIFormularioEntidad)ventana).EscribirDatosEnControles();
            ventana.FormClosed += (s, e) => entidad.Dispose();
            return ventana;
        }

        /// <summary>
        /// The entity window's save: validate the controls, read them back, validate the entity and store it. True only when
        /// nothing is left unstored (the entity's own checks may refuse to store).
        /// </summary>
        public static bool GuardarEntidad(PGVentanaEntidad ventana)
        {
            var formulario = (PGIFormularioEntidad)ventana;
            if (!CamposObligatoriosCompletos(ventana) || !formulario.ValidarControles()) return false;
            formulario.LeerDatosDeControles();
            ventana.Entidad.Validar();
            ventana.Entidad.GuardarBD();
            var pendiente = ventana.Entidad.DC.GetChangeSet();
            return pendiente.Inserts.Count + pendiente.Updates.Count + pendiente.Deletes.Count == 0;
        }

        /// <summary>Opens an entity window beside the others, with its Save button.</summary>
        public PGVentanaEntidad AbrirVentanaEntidad(Type claseFormulario, int? id, Action alCerrar = null)
        {
            var ventana = PrepararVentanaEntidad(claseFormulario, id);
            AnadirGuardar(ventana, () => GuardarEntidad(ventana));
            ventana.FormClosed += (s, e) => alCerrar?.Invoke();
            var origen = ActiveForm ?? this;
            PGDialogoModal.Colocar(ventana, origen);
            ventana.Show(origen);
            return ventana;
        }

        /// <summary>The entity class an entity window edits, read from a bare instance of the window.</summary>
        public static Type ClaseEntidadDe(Type claseFormulario)
        {
            PGVentana.InicializarComponentes = false;
            try { using (var f = (Form)Activator.CreateInstance(claseFormulario)) return ((PGIFormularioEntidad)f).ClaseEntidad; }
            finally { PGVentana.InicializarComponentes = true; }
        }

        /// <summary>The window class of the module's section that edits that entity class.</summary>
        public Type FormularioDeEntidad(Type claseEntidad) => Modulo.Apartados.Select(a => a.ClaseFormulario)
            .FirstOrDefault(t => typeof(PGIFormularioEntidad).IsAssignableFrom(t) && ClaseEntidadDe(t) == claseEntidad);

        void AbrirInforme(PGVistaInforme vista)
        {
            using (var visor = new PGVisorInformes { MostrarBuscador = true, Titulo = vista.Nombre, Descripcion = vista.Descripcion })
            {
                visor.CargarInforme(vista.ConfigBuscador, null);
                visor.EjecutarBusqueda();
                PGDialogoModal.Colocar(visor, this);
                visor.ShowDialog(this);
            }
        }

        #region PGIContenedorCliente

        public PGSesion Sesion => PGFContenedorCliente.IContenedorCliente.Sesion;
        public PGLicencia Licencia => PGFContenedorCliente.IContenedorCliente.Licencia;

        public Image CrearIconoCompuesto(Image imagenBase, PGTipoIcono icono, Size tamano)
        {
            var bmp = PGUtilidades.GenerarBitmapDeImagen(imagenBase, tamano);
            using (var g = Graphics.FromImage(bmp))
                g.DrawString(icono == PGTipoIcono.Anadir ? "+" : icono == PGTipoIcono.Editar ? "✎" : "•", SystemFonts.DefaultFont, Brushes.DarkGreen, tamano.Width / 2, tamano.Height / 2);
            return bmp;
        }
        public Image CrearIconoCompuesto(Type claseEntidad, PGTipoIcono icono, Size tamano) => CrearIconoCompuesto((Image)null, icono, tamano);

        /// <summary>The entity class of that name in the module or in an assembly it references (loaded if it is not yet).</summary>
        public Type ClaseDeEntidad(string nombreClase) => new[] { Modulo.GetType().Assembly }.Concat(Modulo.GetType().Assembly.GetReferencedAssemblies().Select(System.Reflection.Assembly.Load))
            .SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } }).FirstOrDefault(t => t.Name == nombreClase && typeof(PGEntidadBD).IsAssignableFrom(t));

        public void AbrirVentanaEntidad(Type claseEntidad, int id)
        {
            var formulario = FormularioDeEntidad(claseEntidad);
            if (formulario == null) PGMessageBox.Informar("La ficha de " + claseEntidad?.Name + " pertenece a otro módulo, que no está cargado.");
            else AbrirVentanaEntidad(formulario, (int?)id);
        }

        /// <summary>The search in a modal dialog; accepting returns the IDs of the selected rows.</summary>
        public List<int> BuscarElementosModal(PGConfigBuscador configuracion)
        {
            var lista = new ListaEntidades(this, configuracion.Titulo, null, configuracion);
            using (var dialogo = new PGDialogoModal())
                return dialogo.Mostrar(configuracion.Titulo, configuracion.Descripcion, lista) ? lista.Seleccionados : null;
        }

        public void ComenzarProgresoAccion(string texto) { _Estado.Text = texto; _Progreso.Value = 0; _Progreso.Visible = true; }
        public void ActualizarProgresoAccion(int porcentaje, string texto) { _Estado.Text = texto; _Progreso.Value = Math.Max(0, Math.Min(100, porcentaje)); }
        public void FinalizarProgresoAccion() { _Estado.Text = ""; _Progreso.Visible = false; }
        public void ActualizarBarraHerramientas() { }

        #endregion
    }

    /// <summary>An entity section's search with New, Open and Delete; or, without a window class, a selection of rows.</summary>
    public class ListaEntidades : Form
    {
        readonly Anfitrion _Anfitrion; readonly Type _Formulario; readonly PGConfigBuscador _Config;
        readonly PGNucleo.Controles.PGControlBusqueda _Busqueda = new PGNucleo.Controles.PGControlBusqueda { Dock = DockStyle.Top, Height = 150 };
        readonly PGModoVisualizacionBuscador_Grid _Modo = new PGModoVisualizacionBuscador_Grid();
        DataTable _Resultados;
        public List<int> Seleccionados => _Modo.LeerDataRowsSeleccionados(_Resultados).Select(r => Convert.ToInt32(r[_Config.CampoID])).ToList();

        public ListaEntidades(Anfitrion anfitrion, string titulo, Type formulario, PGConfigBuscador config)
        {
            _Anfitrion = anfitrion; _Formulario = formulario; _Config = config;
            Text = titulo; Size = new Size(800, 550);
            var barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            Boton(barra, "Buscar", Buscar);
            if (formulario != null)
            {
                Boton(barra, "Nuevo", () => _Anfitrion.AbrirVentanaEntidad(_Formulario, null, Buscar));
                Boton(barra, "Abrir", () => { if (Id != null) _Anfitrion.AbrirVentanaEntidad(_Formulario, Id, Buscar); });
                Boton(barra, "Eliminar", Eliminar);
            }
            var filas = _Modo.CrearControl(config);
            filas.Dock = DockStyle.Fill;
            Controls.Add(filas); Controls.Add(barra); Controls.Add(_Busqueda);
            _Busqueda.EscribirConfiguracion(config);
            _Modo.Evento_OnSeleccionAbierta += s => { if (_Formulario != null && Id != null) _Anfitrion.AbrirVentanaEntidad(_Formulario, Id, Buscar); };
            Buscar();
        }

        void Boton(Control barra, string texto, Action accion)
        {
            var b = new Button { Text = texto, AutoSize = true };
            b.Click += (s, e) => { try { accion(); } catch (Exception ex) { PGMessageBox.Error(ex.Message); } };
            barra.Controls.Add(b);
        }

        int? Id => _Modo.LeerDataRowsSeleccionados(_Resultados).Select(r => r[_Config.CampoID]).Where(v => v != DBNull.Value).Select(v => (int?)Convert.ToInt32(v)).FirstOrDefault();

        void Buscar()
        {
            _Busqueda.LeerConfiguracion(_Config);
            _Resultados = _Config.Buscar();
            _Modo.ActualizarControl(_Resultados, _Config);
        }

        void Eliminar()
        {
            if (Id == null || !PGMessageBox.Preguntar("¿Desea eliminar el elemento seleccionado?")) return;
            using (var entidad = (PGEntidadBD)Activator.CreateInstance(Anfitrion.ClaseEntidadDe(_Formulario)))
            {
                entidad.CargarBD(Id.Value);
                entidad.Eliminar(Id.Value);
            }
            Buscar();
        }
    }
}

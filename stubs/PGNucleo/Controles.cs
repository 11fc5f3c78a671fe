// Stand-in for the host framework PGNucleo: the management panel (a grid with New/Edit/Delete/Up/Down/Extra
// buttons), the grid it holds, composite-text cells, the search control, the report viewer, serializable settings
// and the framework's own images (blank placeholders).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Controles;

namespace PGNucleo
{
    /// <summary>A panel around a grid with a bar of buttons; Edit and Delete are enabled while the grid has a selected row.</summary>
    public class PGControlPanelGestion : UserControl
    {
        public delegate void Delegate_BotonPulsado(object sender);
        public event Delegate_BotonPulsado BotonNuevoPulsado, BotonEditarPulsado, BotonEliminarPulsado, BotonSubirPulsado, BotonBajarPulsado, BotonExtra1Pulsado, BotonExtra2Pulsado;

        readonly FlowLayoutPanel _Barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        readonly Label _Titulo = new Label { AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Margin = new Padding(3, 9, 12, 3) };
        readonly Button _Nuevo = Boton("Nuevo"), _Editar = Boton("Editar"), _Eliminar = Boton("Eliminar"), _Subir = Boton("Subir"), _Bajar = Boton("Bajar"), _Extra1 = Boton(""), _Extra2 = Boton("");
        bool _NuevoEnabled = true, _SoloLectura;
        readonly ToolTip _Ayuda = new ToolTip();

        static Button Boton(string texto) => new Button { Text = texto, AutoSize = true };

        public PGControlPanelGestion()
        {
            _Barra.Controls.AddRange(new Control[] { _Titulo, _Nuevo, _Editar, _Eliminar, _Subir, _Bajar, _Extra1, _Extra2 });
            base.Controls.Add(_Barra);
            _Nuevo.Click += (s, e) => BotonNuevoPulsado?.Invoke(this);
            _Editar.Click += (s, e) => BotonEditarPulsado?.Invoke(this);
            _Eliminar.Click += (s, e) => BotonEliminarPulsado?.Invoke(this);
            _Subir.Click += (s, e) => BotonSubirPulsado?.Invoke(this);
            _Bajar.Click += (s, e) => BotonBajarPulsado?.Invoke(this);
            _Extra1.Click += (s, e) => BotonExtra1Pulsado?.Invoke(this);
            _Extra2.Click += (s, e) => BotonExtra2Pulsado?.Invoke(this);
            ControlAdded += (s, e) =>
            {
                if (e.Control is DataGridView g)
                {
                    g.Dock = DockStyle.Fill; g.BringToFront();
                    g.SelectionChanged += (s2, e2) => ActualizarBotones();
                    g.RowsRemoved += (s2, e2) => ActualizarBotones();
                }
            };
            ActualizarBotones();
        }

        DataGridView Rejilla => Controls.OfType<DataGridView>().FirstOrDefault();

        void ActualizarBotones()
        {
            bool fila = Rejilla != null && (Rejilla.SelectedRows.Count > 0 || Rejilla.CurrentRow != null) && Rejilla.Rows.Count > 0;
            _Nuevo.Enabled = _NuevoEnabled && !_SoloLectura;
            _Editar.Enabled = _Eliminar.Enabled = !_SoloLectura && fila;
            _Subir.Enabled = _Bajar.Enabled = !_SoloLectura && fila;
        }

        public string Titulo { get => _Titulo.Text; set => _Titulo.Text = value; }
        public string Descripcion { get; set; }
        public Image Imagen { get => _Titulo.Image; set => _Titulo.Image = value; }
        public bool SoloLectura { get => _SoloLectura; set { _SoloLectura = value; ActualizarBotones(); } }
        public bool BotonNuevoEnabled { get => _NuevoEnabled; set { _NuevoEnabled = value; ActualizarBotones(); } }
        public bool BotonNuevoVisible { get => _Nuevo.Visible; set => _Nuevo.Visible = value; }
        public bool BotonEditarEnabled { get; set; }
        public bool BotonEditarVisible { get => _Editar.Visible; set => _Editar.Visible = value; }
        public bool BotonEliminarEnabled { get; set; }
        public bool BotonEliminarVisible { get => _Eliminar.Visible; set => _Eliminar.Visible = value; }
        public bool BotonSubirEnabled { get; set; }
        public bool BotonSubirVisible { get => _Subir.Visible; set => _Subir.Visible = value; }
        public string BotonSubirTexto { get => _Subir.Text; set => _Subir.Text = value; }
        public bool BotonBajarEnabled { get; set; }
        public bool BotonBajarVisible { get => _Bajar.Visible; set => _Bajar.Visible = value; }
        public string BotonBajarTexto { get => _Bajar.Text; set => _Bajar.Text = value; }
        public bool BotonExtra1Enabled { get => _Extra1.Enabled; set => _Extra1.Enabled = value; }
        public bool BotonExtra1Visible { get => _Extra1.Visible; set => _Extra1.Visible = value; }
        public Image BotonExtra1Imagen { get => _Extra1.Image; set => _Extra1.Image = value; }
        public string BotonExtra1Tooltip { get => _Ayuda.GetToolTip(_Extra1); set { _Ayuda.SetToolTip(_Extra1, value); _Extra1.Text = value; } }
        public bool BotonExtra2Enabled { get => _Extra2.Enabled; set => _Extra2.Enabled = value; }
        public bool BotonExtra2Visible { get => _Extra2.Visible; set => _Extra2.Visible = value; }
        public Image BotonExtra2Imagen { get => _Extra2.Image; set => _Extra2.Image = value; }
        public string BotonExtra2Tooltip { get => _Ayuda.GetToolTip(_Extra2); set { _Ayuda.SetToolTip(_Extra2, value); _Extra2.Text = value; } }
    }

    /// <summary>A title, a description and labelled lines shown in one grid cell.</summary>
    public class PGTextoCompuesto
    {
        readonly List<string> _Apartados = new List<string>();
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public void AñadirApartado(string grupo, string etiqueta, string valor) { _Apartados.Add(etiqueta + ": " + valor); }
        public override string ToString() => string.Join(Environment.NewLine, new[] { Titulo, Descripcion }.Where(s => !string.IsNullOrEmpty(s)).Concat(_Apartados));
    }

    public class PGDataGridViewColumn_Extra : DataGridViewTextBoxColumn
    {
        public PGDataGridViewColumn_Extra() { DefaultCellStyle.WrapMode = DataGridViewTriState.True; }
    }

    public class PGFlowLayoutPanel : FlowLayoutPanel { }

    public class PGObjetoSerializableXML
    {
        /// <summary>A new instance of the loaded class with that short name.</summary>
        public static object CrearInstancia(string nombreClase)
        {
            var tipo = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                .First(t => t.Name == nombreClase && !t.IsAbstract);
            return Activator.CreateInstance(tipo);
        }

        public string Serializar()
        {
            var xs = new XmlSerializer(GetType());
            using (var sw = new StringWriter()) { xs.Serialize(sw, this); return sw.ToString(); }
        }

        public static object Deserializar(string xml, Type tipo)
        {
            using (var sr = new StringReader(xml)) return new XmlSerializer(tipo).Deserialize(sr);
        }
    }

    /// <summary>Base of a settings object stored in the database.</summary>
    public class PGConfiguracion : PGObjetoSerializableXML { }

    public static class PGExtensiones
    {
        /// <summary>The display name of an enum value.</summary>
        public static string ToStringTrans(this Enum valor) => valor.ToString();
    }

    /// <summary>A modal viewer of a search's results, with the search fields above.</summary>
    public class PGVisorInformes : Form
    {
        readonly PGControlBusqueda _Control = new PGControlBusqueda { Dock = DockStyle.Top, Height = 160 };
        readonly Panel _Resultados = new Panel { Dock = DockStyle.Fill };
        readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        PGConfigBuscador _Config;
        PGModoVisualizacionBuscador _Modo;

        public PGVisorInformes()
        {
            Size = new Size(900, 600);
            var buscar = new Button { Text = "Buscar", Dock = DockStyle.Top };
            buscar.Click += (s, e) => EjecutarBusqueda();
            Controls.Add(_Resultados); Controls.Add(buscar); Controls.Add(_Control); Controls.Add(_Cabecera);
        }
        public bool MostrarBuscador { get => _Control.Visible; set => _Control.Visible = value; }
        public bool PermitirCambiarDeInforme { get; set; }
        public bool MostrarCabecera { get => _Cabecera.Visible; set => _Cabecera.Visible = value; }
        public string Titulo { get => Text; set { Text = value; MostrarCabeceraTexto(); } }
        string _Descripcion;
        public string Descripcion { get => _Descripcion; set { _Descripcion = value; MostrarCabeceraTexto(); } }
        void MostrarCabeceraTexto() { _Cabecera.Text = Text + Environment.NewLine + _Descripcion; }
        public DataTable Resultados { get; private set; }

        public void CargarInforme(PGConfigBuscador config, object informe)
        {
            _Config = config;
            _Control.EscribirConfiguracion(config);
            _Modo = config.ModosVisualizacion.FirstOrDefault() ?? new PGModoVisualizacionBuscador_Grid();
            _Resultados.Controls.Clear();
            var c = _Modo.CrearControl(config); c.Dock = DockStyle.Fill;
            _Resultados.Controls.Add(c);
        }

        public void EjecutarBusqueda()
        {
            _Control.LeerConfiguracion(_Config);
            Resultados = _Config.Buscar();
            _Modo.ActualizarControl(Resultados, _Config);
        }
    }
}

namespace PGNucleo.Controles
{
    /// <summary>A grid inside a management panel; NuevaFila adds a row and InsertarItem a context-menu entry.</summary>
    public class PGDataGridEnPanel : KryptonDataGridView
    {
        readonly ContextMenuStrip _Menu = new ContextMenuStrip();
        public PGDataGridEnPanel()
        {
            ContextMenuStrip = _Menu;
            BackgroundColor = Color.White;
            _Menu.Opening += (s, e) => { foreach (ToolStripItem i in _Menu.Items) i.Enabled = (i.Tag as Func<bool>)?.Invoke() ?? true; };
        }
        public bool SuspenderRepintado { get; set; }

        public DataGridViewRow NuevaFila() => Rows[Rows.Add()];
        public void VaciarLista() { Rows.Clear(); }

        public void InsertarItem(string texto, string descripcion, Image icono, object grupo, EventHandler click, Func<bool> activar)
        {
            var item = new ToolStripMenuItem(texto, icono, click) { ToolTipText = descripcion, Tag = activar };
            _Menu.Items.Add(item);
        }
    }

    /// <summary>The fields of a search and the choice of how its results are shown.</summary>
    public class PGControlBusqueda : UserControl
    {
        public delegate void Delegate_ModoVisualizacionCambiado(object sender, PGModoVisualizacionBuscador modo);
        public event Delegate_ModoVisualizacionCambiado ModoVisualizacionCambiado;
        readonly ComboBox _Modos = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        PGModoVisualizacionBuscador _Modo;

        public PGControlBusqueda()
        {
            GestorClase = new GestorClase { Dock = DockStyle.Fill };
            Controls.Add(GestorClase); Controls.Add(_Modos);
            _Modos.SelectedIndexChanged += (s, e) => ModoVisualizacionActual = (_Modos.SelectedItem as ParCombo)?.Valor as PGModoVisualizacionBuscador;
        }
        public GestorClase GestorClase { get; }
        public PGModoVisualizacionBuscador ModoVisualizacionActual
        {
            get => _Modo;
            set { if (_Modo == value) return; _Modo = value; ModoVisualizacionCambiado?.Invoke(this, value); }
        }

        public void EscribirConfiguracion(PGConfigBuscador config)
        {
            GestorClase.Configuracion.Clear();
            foreach (var c in config.CamposBusqueda.Where(x => x.Visible)) GestorClase.Configuracion.Add(c.CrearCampo());
            _Modos.Items.Clear();
            foreach (var m in config.ModosVisualizacion) _Modos.Items.Add(new ParCombo(m.Nombre, m));
            _Modos.Visible = _Modos.Items.Count > 1;
            if (_Modos.Items.Count > 0) _Modos.SelectedIndex = 0;
        }

        public void LeerConfiguracion(PGConfigBuscador config)
        {
            foreach (var c in config.CamposBusqueda.Where(x => x.Visible))
            {
                var campo = GestorClase[c.Campo];
                if (campo == null) continue;
                if (c is PGCampoBusqueda_RangoFecha r) r.LeerTexto(campo.Valor); else c.Valor = campo.Valor;
                c.Valores.Clear();
                if (c.Valor != null && !(c is PGCampoBusqueda_RangoFecha)) c.Valores.Add(c.Valor);
            }
        }
    }
}

namespace PGNucleo.Properties
{
    /// <summary>The framework's own images (blank placeholders) and texts.</summary>
    public static class Resources
    {
        static Bitmap Vacia() => new Bitmap(16, 16);
        public static Image Lupa => Vacia();
        public static Image AsignarPlazaCliente => Vacia();
        public static string FContenedorCliente_1212 => "";
    }
}

namespace PGNucleo.SCN
{
    /// <summary>The scene of a plan viewer (a renderer of the host, not rebuilt): it keeps the selection mode.</summary>
    public class SCNEscena
    {
        public enum TipoModoSeleccionObjetos { Normal, SoloVisualizar }
        public TipoModoSeleccionObjetos ModoSeleccion { get; set; }
    }
}

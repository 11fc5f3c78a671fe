// Stand-in for the host framework PGNucleo: the window bases (a sidebar of categories showing one panel at a time),
// the interfaces through which the host drives a window, and the entity base the host opens, saves and deletes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    /// <summary>A window with up to twenty category panels; the sidebar shows one category's panel at a time.</summary>
    public class PGVentana : KryptonForm
    {
        /// <summary>When false, the module's windows skip InitializeComponent (the host only reads their type).</summary>
        public static bool InicializarComponentes = true;

        public class PGCategoriaVentana
        {
            public string Titulo { get; set; }
            public string Descripcion { get; set; }
            public Image Imagen { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            public int NumPanel { get; set; }
            public KryptonPanel Panel { get; set; }
            bool _SoloLectura;
            public bool SoloLectura
            {
                get => _SoloLectura;
                set { _SoloLectura = value; if (Panel != null) foreach (Control c in Panel.Controls) c.Enabled = !value; }
            }
            public override string ToString() => Titulo ?? ("Categoría " + (NumPanel + 1));
        }

        protected KryptonPanel PanelCategoria1, PanelCategoria2, PanelCategoria3, PanelCategoria4, PanelCategoria5,
            PanelCategoria6, PanelCategoria7, PanelCategoria8, PanelCategoria9, PanelCategoria10, PanelCategoria11,
            PanelCategoria12, PanelCategoria13, PanelCategoria14, PanelCategoria15, PanelCategoria16, PanelCategoria17,
            PanelCategoria18, PanelCategoria19, PanelCategoria20;
        protected KryptonPanel _PanelFondo;
        readonly ListBox _Lateral = new ListBox { Dock = DockStyle.Left, Width = 190, IntegralHeight = false };
        readonly Label _TextoEspecial = new Label { Dock = DockStyle.Top, Height = 0, ForeColor = Color.DarkRed, Padding = new Padding(4) };

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();
        public PGToolTipVentana ToolTipVentana { get; } = new PGToolTipVentana();
        public PGIContenedorCliente ContenedorCliente { get; set; }
        public virtual bool SoloLectura { get; set; }

        public PGVentana()
        {
            Size = new Size(1000, 680);
            _PanelFondo = new KryptonPanel { Dock = DockStyle.Fill };
            var paneles = new KryptonPanel[20];
            for (int i = 0; i < 20; i++) paneles[i] = new KryptonPanel { Dock = DockStyle.Fill, Visible = false, Name = "PanelCategoria" + (i + 1) };
            PanelCategoria1 = paneles[0]; PanelCategoria2 = paneles[1]; PanelCategoria3 = paneles[2]; PanelCategoria4 = paneles[3];
            PanelCategoria5 = paneles[4]; PanelCategoria6 = paneles[5]; PanelCategoria7 = paneles[6]; PanelCategoria8 = paneles[7];
            PanelCategoria9 = paneles[8]; PanelCategoria10 = paneles[9]; PanelCategoria11 = paneles[10]; PanelCategoria12 = paneles[11];
            PanelCategoria13 = paneles[12]; PanelCategoria14 = paneles[13]; PanelCategoria15 = paneles[14]; PanelCategoria16 = paneles[15];
            PanelCategoria17 = paneles[16]; PanelCategoria18 = paneles[17]; PanelCategoria19 = paneles[18]; PanelCategoria20 = paneles[19];
            _PanelFondo.Controls.AddRange(paneles);
            Controls.Add(_PanelFondo);
            Controls.Add(_TextoEspecial);
            Controls.Add(_Lateral);
            _Lateral.SelectedIndexChanged += (s, e) => MostrarCategoria(_Lateral.SelectedItem as PGCategoriaVentana);
        }

        /// <summary>A notice shown above the panels.</summary>
        public string TextoEspecial
        {
            get => _TextoEspecial.Text;
            set { _TextoEspecial.Text = value; _TextoEspecial.Height = string.IsNullOrEmpty(value) ? 0 : 36; }
        }

        protected override void OnLoad(EventArgs e)
        {
            _Lateral.Items.Clear();
            foreach (var c in Categorias) _Lateral.Items.Add(c);
            _Lateral.Visible = Categorias.Count > 1;
            if (Categorias.Count > 0) _Lateral.SelectedIndex = 0;
            base.OnLoad(e);
        }

        void MostrarCategoria(PGCategoriaVentana categoria)
        {
            if (categoria?.Panel == null) return;
            foreach (Control c in _PanelFondo.Controls) c.Visible = c == categoria.Panel;
        }
    }

    /// <summary>Per-control title, text and image, shown as tool tips.</summary>
    public class PGToolTipVentana
    {
        readonly ToolTip _ToolTip = new ToolTip();
        public void SetTitulo(Control c, string titulo) { if (c is PGControlPanelGestion p) p.Titulo = titulo; else _ToolTip.ToolTipTitle = titulo; }
        public void SetTexto(Control c, string texto) { _ToolTip.SetToolTip(c, texto); }
        public void SetImagen(Control c, Image imagen) { if (c is ButtonBase b && b.Image == null) b.Image = imagen; }
    }

    public class PGVentanaCliente : PGVentana { }

    public class PGVentanaConfiguracion : PGVentana { }

    public class PGVentanaEntidad : PGVentana
    {
        /// <summary>The entity shown, set by the host before Load.</summary>
        public PGEntidadBD Entidad { get; set; }
    }

    /// <summary>A window the host opens as a section.</summary>
    public interface PGIFormulario
    {
        bool PermitirMultiplesInstancias { get; }
        bool BotonNuevoActivo { get; }
        bool BotonBuscarActivo { get; }
        bool BotonGuardarActivo { get; }
        bool BotonEliminarActivo { get; }
        bool BotonActualizarActivo { get; }
        bool BotonImprimirActivo { get; }
        bool BotonDeshacerActivo { get; }
        void OnBotonNuevo();
        void OnBotonBuscar();
        void OnBotonGuardar();
        void OnBotonEliminar();
        void OnBotonActualizar();
        void OnBotonImprimir();
        void OnBotonDeshacer();
    }

    /// <summary>An entity window: the host writes the entity to the controls, reads them back and validates them.</summary>
    public interface PGIFormularioEntidad
    {
        Type ClaseEntidad { get; }
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
    }

    /// <summary>A settings window: load, write to controls, read back, validate, save, changed-data check.</summary>
    public interface PGIFormularioConfiguracion
    {
        void Cargar();
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
        void Validar();
        void Guardar();
        bool HayDatosModificados();
        void CargarTrasDescartarCambiosOActualizar();
    }

    /// <summary>An entity the host creates, opens, saves and deletes; it owns its data context.</summary>
    public abstract class PGEntidadBD : IDisposable
    {
        BDDataContext _DC;
        public BDDataContext DC => _DC ?? (_DC = new BDDataContext());
        public abstract void NuevoBD();
        public abstract void CargarBD(int id);
        public abstract int? ID { get; }
        public abstract PGConfigBuscador ConfiguracionBuscador { get; }
        public abstract bool Eliminar(int id);
        public abstract void GuardarBD();
        public abstract void Validar();
        public abstract string NombreTipo { get; }
        public abstract string NombreElemento { get; }
        public void Dispose() { _DC?.Dispose(); _DC = null; }
    }
}

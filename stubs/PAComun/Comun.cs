// Stand-in for the common library PAComun: stored settings read and written as XML on their rows, the colour square
// of a day or hour type, the group tree, the plan viewer (it shows a zone's image), and the library's images (blank
// placeholders).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun.Clases;
using PGNucleo;

namespace PAComun
{
    public static class ExtensionBD
    {
        static object Leer(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            var raiz = System.Xml.Linq.XElement.Parse(xml).Name.LocalName;
            var instancia = PGObjetoSerializableXML.CrearInstancia(raiz);
            return PGObjetoSerializableXML.Deserializar(xml, instancia.GetType());
        }

        /// <summary>The settings stored on the module row; null when nothing is stored.</summary>
        public static PGConfiguracion LeerConfiguracion(this PGT_Modulo modulo) => (PGConfiguracion)Leer(modulo?.Configuracion);
        public static void EscribirConfiguracion(this PGT_Modulo modulo, PGConfiguracion configuracion) { modulo.Configuracion = configuracion?.Serializar(); }
        public static ConfiguracionAccionesNotificacion LeerConfiguracion(this PREA_ReglaNotificacion regla) => (ConfiguracionAccionesNotificacion)Leer(regla.Configuracion);
        public static void EscribirConfiguracion(this PREA_ReglaNotificacion regla, ConfiguracionAccionesNotificacion configuracion) { regla.Configuracion = configuracion?.Serializar(); }
        /// <summary>The configuration of a resource (a reader's address, for example).</summary>
        public static object LeerConfiguracion(this REC_Recurso recurso) => Leer(recurso.Configuracion);

        /// <summary>A square filled with the colour written as AARRGGBB.</summary>
        public static Bitmap CrearRecuadroColor(this string color, int ancho, int alto)
        {
            var bmp = new Bitmap(ancho, alto);
            int.TryParse(color, NumberStyles.HexNumber, null, out int argb);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(argb));
                g.DrawRectangle(Pens.Gray, 0, 0, ancho - 1, alto - 1);
            }
            return bmp;
        }
    }
}

namespace PAComun.Properties
{
    /// <summary>The library's images: blank placeholders.</summary>
    public static class Resources
    {
        static Bitmap Vacia() => new Bitmap(32, 32);
        public static Image Apartado_PerfilPresencia => Vacia();
        public static Image Apartado_ConfiguracionPresencia => Vacia();
        public static Image Apartado_SupervisionPresencia => Vacia();
        public static Image SedePresencia => Vacia();
        public static Image ModoVisualizacion_Planning => Vacia();
        public static Image Presencia_Incidencia => Vacia();
        public static Image Presencia_Fichaje => Vacia();
        public static Image Presencia_Vacaciones => Vacia();
        public static Image Documentos => Vacia();
        public static Image Alarma => Vacia();
    }
}

namespace PAComun.ConfiguracionRecursosXML
{
    /// <summary>The stored configuration of a ZKTeco reader resource.</summary>
    public class LectorZKTeco : PGConfiguracion
    {
        public string DireccionIP { get; set; }
    }
}

namespace PAComun.Recursos { class _Espacio { } }
namespace PAComun.Controles.LocalizacionPunto { class _Espacio { } }

namespace PAComun.Controles
{
    public class GroupListChangedEventArgs : EventArgs
    {
        public GroupListChangedEventArgs(PREA_Grupo grupo) { Grupo = grupo; }
        public PREA_Grupo Grupo { get; }
    }

    /// <summary>The tree of groups: a person adds, renames or removes a group; the window stores the change.</summary>
    public class ControlOrganigrama : UserControl
    {
        public delegate void Delegate_Grupo(object sender, GroupListChangedEventArgs e);
        public event Delegate_Grupo OnGrupoNuevo, OnGrupoEliminado, OnGrupoEditado;
        readonly TreeView _Arbol = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

        public ControlOrganigrama()
        {
            var barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var nuevo = new Button { Text = "Nuevo grupo", AutoSize = true }; var editar = new Button { Text = "Editar", AutoSize = true }; var eliminar = new Button { Text = "Eliminar", AutoSize = true };
            nuevo.Click += (s, e) => Nuevo(); editar.Click += (s, e) => Editar(); eliminar.Click += (s, e) => Eliminar();
            barra.Controls.AddRange(new Control[] { nuevo, editar, eliminar });
            Controls.Add(_Arbol); Controls.Add(barra);
        }
        public PGIContenedorCliente ContenedorCliente { get; set; }
        public bool InformacionExtendida { get; set; }
        PREA_Grupo Seleccionado => _Arbol.SelectedNode?.Tag as PREA_Grupo;

        public void CargarInfoArbolGrupos(PGIContenedorCliente contenedor, List<PREA_Grupo> grupos)
        {
            ContenedorCliente = contenedor;
            _Arbol.Nodes.Clear();
            void Anadir(TreeNodeCollection nodos, PREA_Grupo padre)
            {
                foreach (var g in grupos.Where(x => x.IDGrupoPadrePREA_Grupo == padre).OrderBy(x => x.Nombre))
                {
                    var n = nodos.Add(g.Nombre); n.Tag = g;
                    Anadir(n.Nodes, g);
                }
            }
            Anadir(_Arbol.Nodes, null);
            _Arbol.ExpandAll();
        }

        static string PedirNombre(string actual)
        {
            var gc = new GestorClase();
            gc.Configuracion.Add(new GestorClase.CampoTexto("Nombre", "Nombre", "Nombre del grupo", false) { ValorInicial = actual, Obligatorio = true });
            using (var d = new PGDialogoModal())
                return d.Mostrar("Grupo", "", gc) ? Convert.ToString(gc["Nombre"].Valor) : null;
        }

        void Nuevo()
        {
            var nombre = PedirNombre("");
            if (nombre == null) return;
            var grupo = new PREA_Grupo { Nombre = nombre, IDGrupoPadrePREA_Grupo = Seleccionado };
            var n = (_Arbol.SelectedNode?.Nodes ?? _Arbol.Nodes).Add(nombre); n.Tag = grupo;
            OnGrupoNuevo?.Invoke(this, new GroupListChangedEventArgs(grupo));
        }

        void Editar()
        {
            var grupo = Seleccionado;
            var nombre = grupo == null ? null : PedirNombre(grupo.Nombre);
            if (nombre == null) return;
            grupo.Nombre = nombre; _Arbol.SelectedNode.Text = nombre;
            OnGrupoEditado?.Invoke(this, new GroupListChangedEventArgs(grupo));
        }

        void Eliminar()
        {
            var grupo = Seleccionado;
            if (grupo == null || !PGMessageBox.Preguntar("¿Desea eliminar el grupo " + grupo.Nombre + "?")) return;
            _Arbol.SelectedNode.Remove();
            OnGrupoEliminado?.Invoke(this, new GroupListChangedEventArgs(grupo));
        }
    }
}

namespace PAComun.Zonas
{
    /// <summary>The plan viewer (a renderer of the host, not rebuilt): it shows the zone's image, fitted to the control.</summary>
    public class PAVisorPlano : UserControl
    {
        readonly PictureBox _Imagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        readonly Label _Titulo = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        public PAVisorPlano() { Controls.Add(_Imagen); Controls.Add(_Titulo); }
        public bool AutoAjustar { get; set; }
        public bool MostrarBarraControles { get; set; }
        public PLA_Zona BDZonaSeleccionada { get; set; }
        public string TituloVisor { get => _Titulo.Text; set => _Titulo.Text = value; }
        public ControlEscenaPlano ControlEscena { get; } = new ControlEscenaPlano();
        List<PLA_Zona> _Zonas = new List<PLA_Zona>();
        public void Iniciar(List<PLA_Zona> zonas) { _Zonas = zonas; }
        public void MostrarPlano(PLA_Zona zona) { BDZonaSeleccionada = zona; _Imagen.Image = zona?.PAC_Imagen?.LeerImagen(); }

        public class ControlEscenaPlano { public PGNucleo.SCN.SCNEscena Escena { get; } = new PGNucleo.SCN.SCNEscena(); }
    }
}

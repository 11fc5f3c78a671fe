// Stand-in for the host framework PGNucleo: modal dialogs, message boxes, the log and small helpers. Dialogs and
// message boxes are real windows; the static Respuesta* seams are set by tests only, never by the program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>A modal frame around a control or a form, with accept and cancel.</summary>
    public class PGDialogoModal : Form
    {
        public enum TModo { CancelarAceptar, Aceptar, SoloAceptar, SoloGuardarCancelar, Flotante, Email }
        public delegate bool Delegate_General(object sender);
        public event Delegate_General OnAceptar;

        /// <summary>Test seam: receives each dialog once its content is shown and answers true (accept) or false (cancel).</summary>
        public static Func<PGDialogoModal, bool> RespuestaPrueba;

        public TModo Modo { get; set; } = TModo.CancelarAceptar;
        public Control Control { get; private set; }

        readonly Button _Aceptar = new Button { Width = 100, DialogResult = DialogResult.None };
        readonly Button _Cancelar = new Button { Width = 100, DialogResult = DialogResult.Cancel };

        public bool Mostrar(string titulo, string descripcion, Control contenido)
        {
            Control = contenido;
            Text = titulo;
            var cabecera = new Label { Dock = DockStyle.Top, Text = descripcion, Height = string.IsNullOrEmpty(descripcion) ? 0 : 40, Padding = new Padding(6) };
            var botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            _Aceptar.Text = Modo == TModo.SoloGuardarCancelar ? "Guardar" : "Aceptar";
            _Cancelar.Text = "Cancelar";
            botones.Controls.Add(_Cancelar);
            botones.Controls.Add(_Aceptar);
            _Cancelar.Visible = Modo != TModo.Aceptar && Modo != TModo.SoloAceptar;
            _Aceptar.Click += (s, e) => { if (Aceptar()) { DialogResult = DialogResult.OK; } };
            CancelButton = _Cancelar;

            Size tamano = contenido.Size;
            if (contenido is Form formulario)
            {
                formulario.TopLevel = false;
                formulario.FormBorderStyle = FormBorderStyle.None;
                // Shown once the dialog is loaded: Mono disables every form open when a modal loop starts, an embedded one too.
                if (RespuestaPrueba != null) formulario.Visible = true; else Load += (s, e) => formulario.Visible = true;
            }
            contenido.Dock = DockStyle.Fill;
            Controls.Add(contenido);
            Controls.Add(cabecera);
            Controls.Add(botones);
            ClientSize = new Size(Math.Max(tamano.Width, 360), Math.Max(tamano.Height, 80) + cabecera.Height + botones.Height);

            if (RespuestaPrueba != null)
            {
                CreateControl();
                contenido.CreateControl();
                if (contenido is Form f && !f.IsHandleCreated)
                    typeof(Form).GetMethod("OnLoad", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(f, new object[] { EventArgs.Empty });
                OnLoad(EventArgs.Empty);
                return RespuestaPrueba(this) && Aceptar();
            }
            var origen = ActiveForm;
            Colocar(this, origen);
            return ShowDialog(origen) == DialogResult.OK;
        }

        /// <summary>Places a window centred over the one it comes from (or the screen), whole on the screen.</summary>
        public static void Colocar(Form ventana, Form origen)
        {
            var pantalla = Screen.FromControl(origen ?? ventana).WorkingArea;
            var centro = origen == null ? new Point(pantalla.Left + pantalla.Width / 2, pantalla.Top + pantalla.Height / 2) : new Point(origen.Left + origen.Width / 2, origen.Top + origen.Height / 2);
            ventana.StartPosition = FormStartPosition.Manual;
            ventana.Location = new Point(Math.Max(pantalla.Left, Math.Min(centro.X - ventana.Width / 2, pantalla.Right - ventana.Width)),
                Math.Max(pantalla.Top, Math.Min(centro.Y - ventana.Height / 2, pantalla.Bottom - ventana.Height)));
        }

        /// <summary>Checks the required fields of the field editor shown, then runs the OnAceptar handlers; an empty
        /// required field or any false keeps the dialog open.</summary>
        bool Aceptar()
        {
            if (Control is GestorClase gc && !gc.ValidarCampos()) return false;
            if (OnAceptar == null) return true;
            return OnAceptar.GetInvocationList().Cast<Delegate_General>().All(d => d(this));
        }
    }

    public static class PGMessageBox
    {
        /// <summary>Test seam: when set, receives every message (kind, text) and answers questions; nothing is shown.</summary>
        public static Func<string, string, bool> RespuestaPrueba;

        static bool Mostrar(string tipo, string mensaje, string titulo, MessageBoxButtons botones, MessageBoxIcon icono)
        {
            if (RespuestaPrueba != null) return RespuestaPrueba(tipo, mensaje);
            var r = MessageBox.Show(mensaje, titulo ?? Application.ProductName, botones, icono);
            return r == DialogResult.Yes || r == DialogResult.OK;
        }
        public static void Avisar(string mensaje) => Mostrar("Avisar", mensaje, null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        public static void Avisar(string mensaje, string titulo) => Mostrar("Avisar", mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        public static void Error(string mensaje) => Mostrar("Error", mensaje, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
        public static void Error(string mensaje, string titulo) => Mostrar("Error", mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        public static void Informar(string mensaje) => Mostrar("Informar", mensaje, null, MessageBoxButtons.OK, MessageBoxIcon.Information);
        public static bool Preguntar(string mensaje) => Mostrar("Preguntar", mensaje, null, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        public static bool Preguntar(string mensaje, string titulo) => Mostrar("Preguntar", mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    public static class PGLog
    {
        public static void LogInfo(string texto) => System.Diagnostics.Trace.WriteLine("[INFO] " + texto);
        public static void LogInfoDebug(string texto) => System.Diagnostics.Debug.WriteLine("[DEBUG] " + texto);
    }

    public class PGExcepcion_ElementoNoEncontrado : Exception
    {
        public PGExcepcion_ElementoNoEncontrado() : base("Elemento no encontrado") { }
        public PGExcepcion_ElementoNoEncontrado(string mensaje) : base(mensaje) { }
    }

    public enum PGFormatoFecha { Fecha, FechaHora, SoloHora, HoraMinutos, CortaConSegundo, DiaHoraSinSegundos, FechaMostrarHora, AñoMesDia, ddMMyyyy }

    public class ParCombo
    {
        public ParCombo() { }
        public ParCombo(string texto, object valor) { Texto = texto; Valor = valor; }
        public string Texto { get; set; }
        public object Valor { get; set; }
        public override string ToString() => Texto;
    }

    public static class PGUtilidades
    {
        public static Image GenerarBitmapDeImagen(Image imagen, Size tamano)
        {
            var bmp = new Bitmap(tamano.Width, tamano.Height);
            if (imagen != null)
                using (var g = Graphics.FromImage(bmp)) g.DrawImage(imagen, new Rectangle(Point.Empty, tamano));
            return bmp;
        }

        /// <summary>Breaks a text into lines of at most the given length, at spaces.</summary>
        public static string CrearParrafo(string texto, int longitud)
        {
            var sb = new StringBuilder(); int linea = 0;
            foreach (var palabra in (texto ?? "").Split(' '))
            {
                if (linea > 0 && linea + palabra.Length + 1 > longitud) { sb.Append(Environment.NewLine); linea = 0; }
                else if (linea > 0) { sb.Append(' '); linea++; }
                sb.Append(palabra); linea += palabra.Length;
            }
            return sb.ToString();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Host;
using PGNucleo;

namespace Pruebas
{
    /// <summary>What a person does in a window: find a control, raise a control's event, answer the dialogs and messages.</summary>
    static class Interfaz
    {
        /// <summary>The stand-in host with the module loaded, as the program starts it.</summary>
        public static Anfitrion NuevoAnfitrion() => new Anfitrion(new Modulo_ControlPresencia.Modulo_ControlPresencia());

        public static T Buscar<T>(Control raiz, string nombre = null) where T : Control => Todos<T>(raiz).First(c => nombre == null || c.Name == nombre);

        public static IEnumerable<T> Todos<T>(Control raiz) where T : Control
        {
            foreach (Control c in raiz.Controls)
            {
                if (c is T t) yield return t;
                foreach (var h in Todos<T>(c)) yield return h;
            }
        }

        /// <summary>Raises an event of a control as the control itself does when a person uses it.</summary>
        public static void Lanzar(object fuente, string evento, params object[] argumentos)
        {
            var campo = fuente.GetType().GetField(evento, BindingFlags.Instance | BindingFlags.NonPublic);
            ((Delegate)campo.GetValue(fuente))?.DynamicInvoke(new[] { fuente }.Concat(argumentos).ToArray());
        }

        /// <summary>Double-clicks a row of a grid, shown or not.</summary>
        public static void DobleClic(DataGridView rejilla, DataGridViewRow fila)
        {
            rejilla.ClearSelection();
            rejilla.CurrentCell = fila.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            fila.Selected = true;
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(0, fila.Index) });
        }

        /// <summary>Clicks a button, shown or not.</summary>
        public static void Pulsar(ButtonBase boton) => typeof(ButtonBase).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(boton, new object[] { EventArgs.Empty });

        /// <summary>Runs the action answering each dialog and each message; the messages shown are returned.</summary>
        public static List<string> Con(Func<PGDialogoModal, bool> dialogo, Func<string, bool> pregunta, Action accion)
        {
            var mensajes = new List<string>();
            PGDialogoModal.RespuestaPrueba = dialogo;
            PGMessageBox.RespuestaPrueba = (tipo, texto) => { mensajes.Add(texto); return tipo != "Preguntar" || pregunta(texto); };
            try { accion(); }
            finally { PGDialogoModal.RespuestaPrueba = null; PGMessageBox.RespuestaPrueba = null; }
            return mensajes;
        }

        /// <summary>Answers the first modal window of type T that opens while the action runs (not a PGDialogoModal).</summary>
        public static void AlAbrir<T>(Action<T> respuesta) where T : Form
        {
            var reloj = new Timer { Interval = 50 };
            reloj.Tick += (s, e) =>
            {
                var ventana = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (ventana == null) return;
                reloj.Stop();
                respuesta(ventana);
            };
            reloj.Start();
        }

        public static GestorClase Campos(PGDialogoModal d) => (GestorClase)d.Control;

        /// <summary>The text box a field shows.</summary>
        public static TextBox Caja(GestorClase.Campo campo) => (TextBox)typeof(GestorClase.Campo).GetField("ControlCampo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(campo);

        /// <summary>Types a text key by key into a field's box, as the box lets each key through.</summary>
        public static void Teclear(GestorClase.Campo campo, string texto)
        {
            var caja = Caja(campo);
            foreach (char c in texto)
            {
                var tecla = new KeyPressEventArgs(c);
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(caja, new object[] { tecla });
                if (!tecla.Handled) caja.AppendText(c.ToString());
            }
        }

        /// <summary>Chooses, in a drop-down field, the item whose text is the one given.</summary>
        public static void Elegir(GestorClase.Campo campo, string texto)
        {
            var combo = (GestorClase.CampoCombo)campo;
            var item = ((IEnumerable<object>)combo.DataSource).First(i => Convert.ToString(string.IsNullOrEmpty(combo.DisplayMember) ? i : i.GetType().GetProperty(combo.DisplayMember).GetValue(i)) == texto);
            combo.Valor = string.IsNullOrEmpty(combo.ValueMember) ? item : item.GetType().GetProperty(combo.ValueMember).GetValue(item);
        }
    }
}

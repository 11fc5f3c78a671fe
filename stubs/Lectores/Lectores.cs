// Stand-ins for the fingerprint reader devices (ZKTeco through LectorHuellaZKTecoLib, and the Virdi FOH02 reader):
// no device is opened and no connection is made. A capture answers with a template made from what it is given
// (the user, the finger and the moment of the capture).
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Text;
using System.Windows.Forms;

namespace LectorHuellaZKTecoLib
{
    public class ZKServidor
    {
        readonly List<ZKDispositivo> _Dispositivos = new List<ZKDispositivo>();
        public void AddDispositivo(ZKDispositivo dispositivo) { _Dispositivos.Add(dispositivo); }
        /// <summary>Marks the device as connected; the stand-in opens no connection.</summary>
        public void ConectarDispositivo(ZKDispositivo dispositivo)
        {
            if (!_Dispositivos.Contains(dispositivo)) throw new InvalidOperationException("El dispositivo no pertenece a este servidor.");
            dispositivo.Conectado = true;
        }
    }

    public class ZKHuellaRegistrada
    {
        public int IdDedo { get; set; }
        public string Plantilla { get; set; }
    }

    public class ZKDispositivo
    {
        public ZKDispositivo(ZKServidor servidor, string direccionIP) { DireccionIP = direccionIP; }
        public string DireccionIP { get; }
        public bool Conectado { get; internal set; }
        public ZKHuellaRegistrada RegistrarHuella(string idUsuario, int indiceDedo)
        {
            if (!Conectado) throw new InvalidOperationException("El dispositivo " + DireccionIP + " no está conectado.");
            var datos = Encoding.UTF8.GetBytes(idUsuario + ":" + indiceDedo + ":" + DateTime.Now.Ticks);
            return new ZKHuellaRegistrada { IdDedo = indiceDedo, Plantilla = Convert.ToBase64String(datos) };
        }
    }
}

namespace PGNucleo
{
    public class Huella_Virdi
    {
        readonly byte[] _Datos;
        public Huella_Virdi(byte[] datos) { _Datos = datos; }
        public Binary Serializar() => new Binary(_Datos);
    }

    /// <summary>The Virdi FOH02 reader: one stand-in device; a capture asks for the finger in the reader's enrolment window.</summary>
    public class Lector_Virdi_FOH02
    {
        bool _Iniciado;
        public Dictionary<short, string> ListaDispositivos { get; } = new Dictionary<short, string>();
        public short DispositivoSeleccionado { get; set; }
        public void InicializarLibreriaLector() { _Iniciado = true; ListaDispositivos[1] = "Virdi FOH02 (simulado)"; }
        public void FinalizarLibreriaLector() { _Iniciado = false; }
        public Huella_Virdi LeerHuella(out int fingerID)
        {
            if (!_Iniciado) throw new InvalidOperationException("La librería del lector no está inicializada.");
            using (var ventana = new VentanaRegistroVirdi())
            {
                fingerID = ventana.ShowDialog() == DialogResult.OK ? ventana.Dedos.SelectedIndex + 1 : 0;
                if (fingerID == 0) return null;
            }
            return new Huella_Virdi(Encoding.UTF8.GetBytes(DispositivoSeleccionado + ":" + fingerID + ":" + DateTime.Now.Ticks));
        }
    }

    /// <summary>The reader's enrolment window: the person chooses the finger to place on the reader (1 to 5 right hand, 6 to 10 left); cancelling captures nothing.</summary>
    public class VentanaRegistroVirdi : Form
    {
        public ListBox Dedos { get; } = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public VentanaRegistroVirdi()
        {
            Text = "Registro de huella";
            ClientSize = new System.Drawing.Size(300, 240);
            StartPosition = FormStartPosition.CenterScreen;
            foreach (var mano in new[] { "mano derecha", "mano izquierda" })
                foreach (var dedo in new[] { "Pulgar", "Índice", "Corazón", "Anular", "Meñique" })
                    Dedos.Items.Add(dedo + ", " + mano);
            Dedos.SelectedIndex = 0;
            var capturar = new Button { Text = "Capturar", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(Dedos); Controls.Add(capturar); Controls.Add(cancelar);
            AcceptButton = capturar; CancelButton = cancelar;
        }
    }
}

namespace PGA
{
    /// <summary>Kinds of resource stored in REC_Recursos.</summary>
    public enum EnumREC_TipoRecurso { TarjetaRFID = -2, TarjetaVirdi = -78, LectorZKTecoK40 = -80 }
}

/*
 * Registers a fingerprint of the given person on a ZKTeco reader. The user picks a reader and a
 * finger through _GCConfig, which is bound to the Configuracion instance. _BRegistrar_Click
 * validates the fields, copies them into Configuracion and shows a wait form. It then calls
 * RegistrarHuella, which connects to the reader's IP and captures the print. A non-null result is
 * kept in HuellaRegistrada and the dialog ends with OK.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using LectorHuellaZKTecoLib;
using PAComun;
using PAComun.ConfiguracionRecursosXML;
using PGNucleo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia.VentanasAcciones
{
    internal partial class FZKTecoLeerHuella : KryptonForm
    {
        /// <summary>
        /// Its IDPersona is sent to the device and copied into the resulting ZK_Huella.
        /// </summary>
        ZK_Persona ZKPersona { get; set; }
        /// <summary>
        /// Holds the result of the last registration attempt, which is null if the device returned
        /// nothing.
        /// </summary>
        internal ZK_Huella HuellaRegistrada { get; private set; }

        public FZKTecoLeerHuella(ZK_Persona persona)
        {
            ZKPersona= persona;
            InitializeComponent();

            // Runs after InitializeComponent because it needs _GCConfig to exist.
            Configurar();
        }

        private ConfiguracionLeerHuellas Configuracion { get; set; } = new ConfiguracionLeerHuellas();

        private void Configurar()
        {
            ActiveControl= _BCancelar;

            // The click handler later reads Lector and Dedo from this same Configuracion object.
            _GCConfig.OrigenDatos= new GestorClase.OrigenDatos_Objeto(typeof(ConfiguracionLeerHuellas), Configuracion);
            _GCConfig.RegenerarConfiguracionDefecto();
        }

        private sealed class ConfiguracionLeerHuellas
        {
            [GestorClase.Combo("Datasource_Lectores", "Texto", "Valor")]
            [GestorClase.Obligatorio(true)]
            public LectorZKTeco Lector { get; set; }

            [GestorClase.Combo("Datasource_Dedos", "Texto", "Valor")]
            [GestorClase.Obligatorio(true)]
            public ZK_Huella.EnumDedo? Dedo { get; set; }

            [Browsable(false)]
            public List<ParCombo> Datasource_Lectores
            { 
                get
                {
                    // Queries the database each time the getter runs. AsEnumerable moves the work
                    // into memory so LeerConfiguracion runs on loaded rows. ToList runs inside the
                    // using block, before the context is disposed.
                    using (BDDataContext dataContext = new BDDataContext())
                        return dataContext.REC_Recursos
                            .Where(rec => rec.IDTipoRecurso == (int)PGA.EnumREC_TipoRecurso.LectorZKTecoK40)
                            .AsEnumerable()
                            .Select(l => new { l, conf = (LectorZKTeco)l.LeerConfiguracion() })
                            .Select(d => new ParCombo()
                            {
                                Texto = d.conf.DireccionIP,
                                Valor = d.conf
                            })
                            .ToList();
                }
            }

            [Browsable(false)]
            public List<ParCombo> Datasource_Dedos
            {
                get
                {
                    // Builds ten entries, values 0 to 9. Each is labelled with the finger name and
                    // its hand, and each value is cast to EnumDedo.
                    return Enumerable
                        .Range(0, 10)
                        .Select(value => new ParCombo()
                        {
                            Texto = FConfigLectores.DarNombreDedoZK(value) + " (" + FConfigLectores.DarNombreManoDedoZK(value) + ")",
                            Valor = (ZK_Huella.EnumDedo)value
                        })
                        .ToList();
                }
            }
        }

        private ZK_Huella RegistrarHuella(LectorZKTeco lector, ZK_Huella.EnumDedo dedo)
        {
           
            // A new server and device connection is created on every call.
            ZKServidor servidor = new ZKServidor();

            ZKDispositivo dispositivo = new ZKDispositivo(servidor, lector.DireccionIP);
            servidor.AddDispositivo(dispositivo);
            servidor.ConectarDispositivo(dispositivo);

            var huella = dispositivo.RegistrarHuella(ZKPersona.IDPersona.ToString(), (int)dedo);
            if (huella != null)
            {
                // FingerID comes from the device's reply, not from the dedo argument.
                return new ZK_Huella()
                {
                    IDPersona = ZKPersona.IDPersona,
                    FingerID = huella.IdDedo,
                    Plantilla = huella.Plantilla
                };
            }
            return null;
        }

        private void _BRegistrar_Click(object sender, EventArgs e)
        {
            // If validation fails, nothing happens and the dialog stays open.
            if (_GCConfig.ValidarCampos())
            {
                _GCConfig.LeerDatosDeControles();

                Cursor cursorAnterior = Cursor;

                try
                {
                    Cursor = Cursors.WaitCursor;

                    using (FZKTecoRegistrandoHuella frm = new FZKTecoRegistrandoHuella())
                    {
                        // RegistrarHuella runs synchronously on this thread, so the wait form
                        // stays shown until the capture returns.
                        frm.Show(this);
                        HuellaRegistrada = RegistrarHuella(Configuracion.Lector, Configuracion.Dedo.Value);
                        frm.Close();
                    }
                    
                    if (HuellaRegistrada != null)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        PGMessageBox.Informar(Properties.Resources.FZKTecoConfig_NoSeHaRegistradoHuella);
                    }
                    Close();
                }
                catch (Exception)
                {
                    // Warns the user, then rethrows so the caller still sees the failure; the
                    // finally block restores the cursor in either case.
                    PGMessageBox.Avisar(Properties.Resources.FZKTecoConfig_ErrorLeyendoLaHuellaDelTrabajador);
                    throw;
                }
                finally
                {
                    Cursor= cursorAnterior;
                }
            }
        }
    }
}

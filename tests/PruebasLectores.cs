/*
 * Tests a person's reader settings window, FConfigLectores, which the host opens through the
 * worker action Accion_ConfiguracionLectoresPersonaTrabajador. Lectores runs that action inside
 * Con and passes the form to a callback that sets fields on each reader's page and returns true to
 * accept or false to cancel; the messages collected are returned. Results are checked in each
 * reader's tables, and most tests open the window a second time to see the saved state or to
 * remove it again. AlAbrir sets up the answer to a capture window before the button that opens it
 * is pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Host;
using Modulo_ControlPresencia;
using Modulo_ControlPresencia.VentanasAcciones;
using Modulo_ControlPresencia.Properties;
using PGNucleo;
using PGNucleo.Controles;
using Xunit;
using static Pruebas.BaseDatosPruebas;
using static Pruebas.Interfaz;

namespace Pruebas
{
    /// <summary>A person's reader settings (Kimaldi, Virdi, ZKTeco ProfaceX, ZKTeco, XPass2) from the host's workers.</summary>
    [Collection("BaseDatos")]
    public class PruebasLectores
    {
        /// <summary>Opens the reader settings of a person; the form is handed to the answer, which accepts or cancels.</summary>
        static List<string> Lectores(int idPersona, Func<FConfigLectores, bool> respuesta, Func<string, bool> pregunta = null) =>
            Con(d => respuesta((FConfigLectores)d.Control), pregunta ?? (p => true), () =>
            {
                // A new host is created for each opening and disposed afterwards; Single also
                // fails if the action is not registered exactly once.
                using (var anfitrion = NuevoAnfitrion())
                    anfitrion.Acciones().OfType<Accion_ConfiguracionLectoresPersonaTrabajador>().Single().EjecutarAccion(idPersona, null);
            });

        /// <summary>
        /// Each reader's settings are a GestorClase found by control name, such as _GCKimaldi or
        /// _GCZKTeco.
        /// </summary>
        static GestorClase Pagina(FConfigLectores f, string nombre) => Buscar<GestorClase>(f, nombre);

        [Fact]
        public void LosAjustesDeCadaLectorSeGuardanYSeVenAlVolverAAbrir()
        {
            // Leer also runs statements that return nothing; here it seeds one type "9" template
            // and one type "8" template for person 1.
            Leer("INSERT INTO ZK_ProfaceX_Biometric (IDPersona, Tipo, Plantilla) VALUES (@p0, '9', 'cara'), (@p0, '8', 'palma')", 1);
            Lectores(1, f =>
            {
                Pagina(f, "_GCZKTecoProfaceX")["UsaPalma"].Valor = false;
                Pagina(f, "_GCKimaldi")["FichaConHuella"].Valor = 0;
                Pagina(f, "_GCVirdi")["FichajeConPIN"].Valor = true;
                var zk = Pagina(f, "_GCZKTeco");
                zk["FichajeConTarjeta"].Valor = true; zk["FichajeConPIN"].Valor = true; zk["UsarTodosMecanismos"].Valor = true;
                Pagina(f, "_GCZKTecoProfaceX")["EsAdministrador"].Valor = true;
                Pagina(f, "_GCXPass2")["ModoIdentificacion"].Valor = 1;
                return true;
            });
            Assert.Equal(0, Leer("SELECT FichaConHuella FROM KIM_Persona WHERE IDPersona = 1"));
            Assert.Equal(true, Leer("SELECT FichajeConPIN FROM VIR_Persona WHERE IDPersona = 1"));
            // The test expects 139 for ZKTeco card plus PIN with "use all mechanisms" set.
            Assert.Equal(139, Leer("SELECT EstiloVerificacion FROM ZK_Persona WHERE IDPersona = 1"));
            Assert.Equal(true, Leer("SELECT EsAdministrador FROM ZK_ProfaceX_Persona WHERE IDPersona = 1"));
            // Leaving the palm removes the palm templates only; the face ones stay.
            Assert.Equal("9", Leer("SELECT string_agg(Tipo, ',') FROM ZK_ProfaceX_Biometric WHERE IDPersona = 1"));
            Assert.Equal(1, Leer("SELECT ModoIdentificacion FROM SUP_Persona WHERE IDPersona = 1"));

            bool abierto = false;
            Lectores(1, f =>
            {
                abierto = true;
                Assert.Equal(0, Convert.ToInt32(Pagina(f, "_GCKimaldi")["FichaConHuella"].Valor));
                Assert.Equal(true, Pagina(f, "_GCVirdi")["FichajeConPIN"].Valor);
                // The PIN "1001" is not set by this test, yet it must show on the Virdi page.
                Assert.Equal("1001", Pagina(f, "_GCVirdi")["PIN_PIN"].Valor);
                Assert.Equal(true, Pagina(f, "_GCZKTeco")["UsarTodosMecanismos"].Valor);
                Assert.Equal(true, Pagina(f, "_GCZKTecoProfaceX")["EsAdministrador"].Valor);
                Assert.Equal(1, Convert.ToInt32(Pagina(f, "_GCXPass2")["ModoIdentificacion"].Valor));
                // Returning false closes the second opening without saving, after it has only been
                // checked.
                return false;
            });
            // Shows that the checking callback did run, so its assertions were not skipped.
            Assert.True(abierto);
        }

        [Fact]
        public void CancelarNoGuardaNadaLoQueNoSeUsaSeBorraYSinTarjetaSeAvisa()
        {
            // Taken before the cancelled opening, to show that cancelling adds no ProfaceX person
            // row.
            var antes = Leer("SELECT COUNT(*) FROM ZK_ProfaceX_Persona");
            Lectores(2, f => { Pagina(f, "_GCXPass2")["ModoIdentificacion"].Valor = 0; return false; });
            Assert.Equal(antes, Leer("SELECT COUNT(*) FROM ZK_ProfaceX_Persona"));

            var avisos = Lectores(2, f => { Pagina(f, "_GCXPass2")["ModoIdentificacion"].Valor = 0; return true; });
            // Accepting with XPass2 mode 0 must give only the Virdi RFID-card warning, and no
            // SUP_Persona row is saved for person 2.
            Assert.Equal(new[] { Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConTarjetaRFIDPorq_Etc }, avisos);
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM SUP_Persona WHERE IDPersona = 2"));

            Lectores(2, f => { Pagina(f, "_GCZKTeco")["FichajeConPIN"].Valor = true; return true; });
            // With only ZKTeco PIN selected, 131 is expected, and the Kimaldi and Virdi pages,
            // left unused, must store nothing for person 2.
            Assert.Equal(131, Leer("SELECT EstiloVerificacion FROM ZK_Persona WHERE IDPersona = 2"));
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM KIM_Persona WHERE IDPersona = 2"));
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM VIR_Persona WHERE IDPersona = 2"));
            // Clearing the one ZKTeco option must remove person 2's ZK_Persona row altogether.
            Lectores(2, f => { Pagina(f, "_GCZKTeco")["FichajeConPIN"].Valor = false; return true; });
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM ZK_Persona WHERE IDPersona = 2"));
        }

        [Fact]
        public void DosDedosVirdiSeCapturanElMismoNoSeRepiteSiNoSeQuiereReemplazarYSeBorra()
        {
            Lectores(2, f =>
            {
                // Finger index 0 is captured twice and then index 6; the question callback answers
                // no, so the second capture of index 0 is not taken as a replacement.
                foreach (int dedo in new[] { 0, 0, 6 })
                {
                    // The handler is set before the list's "new" button opens
                    // VentanaRegistroVirdi, and it presses "Capturar" with the chosen finger.
                    AlAbrir<VentanaRegistroVirdi>(v => { v.Dedos.SelectedIndex = dedo; Pulsar(Todos<Button>(v).First(b => b.Text == "Capturar")); });
                    Lanzar(Buscar<PGControlPanelGestion>(f, "_ListaHuellas"), "BotonNuevoPulsado");
                }
                return true;
            }, p => false);
            // The stored FingerIDs are expected as "1,7", one above the grid indexes 0 and 6, and
            // index 0 is stored once.
            Assert.Equal("1,7", Leer("SELECT string_agg(FingerID::text, ',' ORDER BY FingerID) FROM VIR_Huella WHERE IDPersona = 2"));

            var preguntas = Lectores(2, f =>
            {
                var rejilla = Buscar<PGDataGridEnPanel>(f, "_DGVHuellas");
                // The first grid row must be the thumb, "Pulgar", and it is the one deleted.
                Assert.Equal("Pulgar", rejilla.Rows[0].Cells[0].Value);
                rejilla.CurrentCell = rejilla.Rows[0].Cells[0];
                rejilla.Rows[0].Selected = true;
                Lanzar(Buscar<PGControlPanelGestion>(f, "_ListaHuellas"), "BotonEliminarPulsado");
                return true;
            });
            // Deleting asks for confirmation; the default question callback accepts, and that
            // question must be the only message.
            Assert.Equal(new[] { Resources.FVirdiConfig_EstaAccionEliminaraElRegistroDeLaHuellaDeseaCo_Etc }, preguntas);
            Assert.Equal(7, Leer("SELECT FingerID FROM VIR_Huella WHERE IDPersona = 2"));
            // Removes person 2's remaining finger so later tests start without Virdi fingerprints.
            Leer("DELETE FROM VIR_Huella WHERE IDPersona = @p0", 2);
        }

        [Fact]
        public void UnaHuellaZKTecoSeRegistraEnElLectorElegidoYSeBorra()
        {
            Lectores(1, f =>
            {
                AlAbrir<FZKTecoLeerHuella>(ventana =>
                {
                    var config = Buscar<GestorClase>(ventana, "_GCConfig");
                    Elegir(config["Lector"], "127.0.0.1");
                    Elegir(config["Dedo"], "Índice (Mano derecha)");
                    Pulsar(Buscar<ComponentFactory.Krypton.Toolkit.KryptonButton>(ventana, "_BRegistrar"));
                });
                Lanzar(Buscar<PGControlPanelGestion>(f, "_ListaHuellas_ZK"), "BotonNuevoPulsado");
                var zk = Pagina(f, "_GCZKTeco");
                zk["FichajeConHuella"].Valor = true; zk["FichajeConPIN"].Valor = true; zk["UsarTodosMecanismos"].Valor = true;
                return true;
            });
            Assert.Equal(6, Leer("SELECT FingerID FROM ZK_Huella WHERE IDPersona = 1"));
            // The test expects 137 for fingerprint plus PIN with "use all mechanisms" set.
            Assert.Equal(137, Leer("SELECT EstiloVerificacion FROM ZK_Persona WHERE IDPersona = 1"));

            Lectores(1, f =>
            {
                Assert.Equal(true, Pagina(f, "_GCZKTeco")["UsarTodosMecanismos"].Valor);
                var rejilla = Buscar<PGDataGridEnPanel>(f, "_DGZKHuellas");
                rejilla.CurrentCell = rejilla.Rows[0].Cells[0];
                rejilla.Rows[0].Selected = true;
                Lanzar(Buscar<PGControlPanelGestion>(f, "_ListaHuellas_ZK"), "BotonEliminarPulsado");
                // Both ZKTeco options are cleared after the fingerprint is deleted, and then no
                // ZK_Huella row may remain.
                Pagina(f, "_GCZKTeco")["FichajeConHuella"].Valor = false; Pagina(f, "_GCZKTeco")["FichajeConPIN"].Valor = false;
                return true;
            });
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM ZK_Huella"));
        }

        [Fact]
        public void UnTrabajadorSinPerfilOSinPermisoSeRechaza()
        {
            // Person 3 has no presence profile, so two texts joined by a space must be the only
            // message, and the form must not open: its callback throws if it does.
            Assert.Equal(new[] { Resources.Acciones_Apartado_ElTrabajadorNoTieneNingunPerfilDePresenciaAsoc_Etc + " " + Resources.Acciones_Apartado_ParaEditarLaInformacionDeConfiguracionDeLosLec_Etc },
                Lectores(3, f => throw new InvalidOperationException("No debe abrirse")));
            // Signs in as user 1 and moves worker 2 to group 2, so the permission check refuses
            // that worker.
            PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario = 1;
            Leer("UPDATE PREA_Grupo_Trabajador SET IDGrupo = @p0 WHERE IDTrabajador = @p1", 2, 2);
            try
            {
                Assert.Equal(new[] { Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc }, Lectores(2, f => throw new InvalidOperationException("No debe abrirse")));
            }
            finally
            {
                // The user and the group are restored in finally, so a failed assertion does not
                // leave other tests with the changed session or group.
                PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario = -1;
                Leer("UPDATE PREA_Grupo_Trabajador SET IDGrupo = @p0 WHERE IDTrabajador = @p1", 1, 2);
            }
        }
    }
}

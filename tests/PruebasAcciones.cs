/*
 * Runs the module's worker actions end to end against the shared test database. Each test builds a
 * host, picks one action by its type and runs it for one worker. Con answers every modal dialog
 * and message box through callbacks and collects the message texts. A dialog callback looks at
 * d.Control to tell which window is open, then fills fields, raises panel events or presses
 * buttons, and returns true to accept or false to cancel. Results are checked with queries through
 * Leer, and tests that add rows or change configuration remove or restore them so later tests in
 * the BaseDatos collection meet the same data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BD;
using Host;
using Modulo_ControlPresencia;
using Modulo_ControlPresencia.VentanasAcciones;
using PAComun;
using PAComun.Clases;
using PAComun.Controles;
using Modulo_ControlPresencia.Properties;
using PGNucleo;
using PGNucleo.Controles;
using Xunit;
using static Pruebas.BaseDatosPruebas;
using static Pruebas.Interfaz;

namespace Pruebas
{
    /// <summary>The module's actions on the host's workers, run as the host runs them.</summary>
    [Collection("BaseDatos")]
    public class PruebasAcciones
    {
        /// <summary>
        /// Builds a new host for every run and disposes it afterwards, so no window or state
        /// carries over between runs; Single() throws unless exactly one action of type T is
        /// registered.
        /// </summary>
        static void Ejecutar<T>(int idPersona) where T : PGAccionApartado
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var accion = anfitrion.Acciones().OfType<T>().Single();
                // The action gets the keys of every host worker, not just idPersona; the periods
                // test depends on this to step from worker 1 to worker 2.
                accion.IdentificadoresResultado = Anfitrion.Trabajadores().Select(t => t.Key).ToList();
                accion.EjecutarAccion(idPersona, null);
            }
        }

        [Fact]
        public void AsignarUnPerfilPorLaAccionLoImpideLaLicenciaYSinPermisoSeAvisa()
        {
            // Called once per dialog; a dialog that has a Fecha field gets today's date and is
            // accepted, and any other is treated as the profile dialog and given a branch, profile
            // and group.
            var mensajes = Con(d =>
            {
                var gc = Campos(d);
                if (gc["Fecha"] != null) { gc["Fecha"].Valor = DateTime.Today; return true; }
                Elegir(gc["IDSede"], "Madrid"); Elegir(gc["IDPerfil"], "General"); Elegir(gc["IDGrupo"], "Almacén");
                return true;
            }, p => true, () => Ejecutar<Accion_AsociarPerfilPresencia>(3));
            // The licence stops the assignment with a message starting "Se ha excedido", so no
            // profile row exists for worker 3.
            Assert.Contains(mensajes, m => m.StartsWith("Se ha excedido"));
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Perfil_Trabajador WHERE IDTrabajador = 3"));

            // With session user 1 set, the action stops at the permission check, so that warning
            // is the only message; the finally block sets the user back to -1 for the other tests.
            PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario = 1;
            try
            {
                var avisos = Con(d => true, p => true, () => Ejecutar<Accion_AsociarPerfilPresencia>(3));
                Assert.Equal(new[] { Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc }, avisos);
            }
            finally { PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario = -1; }
        }

        [Fact]
        public void ElDialogoDePerfilMuestraElPerfilDelTrabajadorYAceptarLoConserva()
        {
            object perfil = null;
            // The ?? keeps the first profile value seen, so a later dialog without an IDPerfil
            // field cannot overwrite it with null.
            Con(d => { perfil = perfil ?? Campos(d)["IDPerfil"]?.Valor; return true; }, p => true, () => Ejecutar<Accion_AsociarPerfilPresencia>(2));
            Assert.Equal("General", (perfil as PREA_Perfil)?.Nombre);
            // Accepting without changes leaves worker 2 on profile 1.
            Assert.Equal(1, Leer("SELECT IDPerfil FROM PREA_Perfil_Trabajador WHERE IDTrabajador = 2"));
            // An unknown worker id makes this action throw rather than show a message.
            Assert.Throws<PGExcepcion_ElementoNoEncontrado>(() => Ejecutar<Accion_AsociarPerfilPresencia>(999));
        }

        [Fact]
        public void QuitarElPerfilYElGrupoPorLaAccionTerminaLaAsignacionElDiaConfirmadoYQuitaElGrupo()
        {
            TRA_Trabajador luis = null;
            var mensajes = Con(d =>
            {
                var gc = Campos(d);
                if (gc["Fecha"] != null) { gc["Fecha"].Valor = DateTime.Today; return true; }
                // The group member for worker 2 is captured before the fields are cleared, because
                // afterwards IDGrupo holds null and the worker cannot be reached through it.
                luis = ((PREA_Grupo)gc["IDGrupo"].Valor).PREA_Grupo_Trabajadors.Single(g => g.IDTrabajador == 2).TRA_Trabajador;
                gc["IDPerfil"].Valor = null; gc["IDGrupo"].Valor = null;
                return true;
            }, p => true, () => Ejecutar<Accion_AsociarPerfilPresencia>(2));
            // The licence refuses to store it; what would be stored is what the person confirmed.
            Assert.Contains(mensajes, m => m.StartsWith("Se ha excedido"));
            // The end is the last second of the confirmed day: Today + 1 day − 1 s, so 00:00 of
            // the next day minus one second gives 23:59:59 of today.
            Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), luis.PREA_HistoricoPerfilTrabajadors.Single().FechaFin);
            Assert.Null(luis.PREA_Grupo_Trabajador);
        }

        [Fact]
        public void ElHistoricoDePerfilesMuestraLasAsignacionesDelTrabajador()
        {
            DataTable filas = null;
            // Must be set up before the action runs: every 50 ms the timer looks for a visible
            // report viewer, copies its result table and closes it, which lets the modal viewer
            // return and Ejecutar finish.
            AlAbrir<PGVisorInformes>(visor => { filas = visor.Resultados; visor.Close(); });
            Ejecutar<Accion_HistoricoAsociacionPerfilPresencia>(1);
            // Worker 1 has exactly one profile assignment, and its profile is "General".
            Assert.Equal("General", filas.Rows.Cast<DataRow>().Single()["Perfil"]);
            Assert.Throws<PGExcepcion_ElementoNoEncontrado>(() => Ejecutar<Accion_HistoricoAsociacionPerfilPresencia>(999));
        }

        [Fact]
        public void ElCalendarioDelTrabajadorGuardaSusDiasYSinPerfilSoloSeMuestra()
        {
            // Uses 3 August of the current year.
            var dia = new DateTime(DateTime.Today.Year, 8, 3);
            Con(d =>
            {
                var calendario = Buscar<PACalendarioPresencia>((Control)d.Control);
                // Raises the calendar's assignment event as the control would, with one day of
                // type -1; accepting the dialog then stores that day in calendar 4.
                Lanzar(calendario, "AsignacionJornadas", new List<PACalendarioPresencia.Jornada> { new PACalendarioPresencia.Jornada { Fecha = dia, TiposJornada = { new PACalendarioPresencia.TipoJornada { ID = -1 } } } });
                return true;
            }, p => true, () => Ejecutar<Accion_CalendarioTrabajador>(1));
            Assert.Equal(-1, Leer("SELECT IDTipoJornada FROM PREA_DiasCalendario WHERE IDCalendario = 4 AND Fecha = @p0", dia));

            bool soloLectura = false;
            Con(d =>
            {
                var calendario = Buscar<PACalendarioPresencia>((Control)d.Control);
                // Worker 3 has no profile, so the calendar opens read-only; returning false
                // cancels, and the asserts below check that no profile row was created.
                soloLectura = calendario.SoloLectura;
                // Without a profile, the profile view alone shows no days.
                Lanzar(calendario, "MostrarCalendarioTrabajadorModificado", false);
                return false;
            }, p => true, () => Ejecutar<Accion_CalendarioTrabajador>(3));
            Assert.True(soloLectura);
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Perfil_Trabajador WHERE IDTrabajador = 3"));
            // For an unknown worker this action shows exactly one message instead of throwing.
            Assert.Single(Con(d => true, p => true, () => Ejecutar<Accion_CalendarioTrabajador>(999)));
        }

        [Fact]
        public void LasVacacionesDelTrabajadorSeGuardanConSuTipo()
        {
            // The year used is five years after the current one.
            int anyo = DateTime.Today.Year + 5;
            Con(d =>
            {
                // The first dialog is the vacation list: pressing Nuevo on its panel opens the
                // edit dialog, which the next branch fills with the year and 25 days given as
                // text.
                if (d.Control is FVacaciones) { Lanzar(Buscar<PGControlPanelGestion>((Control)d.Control, "_PanelVacaciones"), "BotonNuevoPulsado"); return true; }
                var gc = Buscar<GestorClase>((Control)d.Control, "_GCVacaciones");
                gc["Anyo"].Valor = anyo; gc["Dias"].Valor = "25";
                return true;
            }, p => true, () => Ejecutar<Accion_GestionarVacaciones>(1));
            Assert.Equal(25m, Leer("SELECT Dias FROM PREA_Vacaciones_Trabajador WHERE IDTrabajador = 1 AND Anyo = @p0", anyo));
        }

        [Fact]
        public void ConVacacionesPorHorasUnDiaParcialCuentaSuParteYUnTrabajadorSinPerfilLasAbre()
        {
            // Takes the most recent past day that has theoretical clockings for worker 1, and that
            // day's last real clocking as the exit time.
            var dia = (DateTime)Leer("SELECT MAX(Fecha::date) FROM PREA_FichajeTeorico WHERE IDTrabajador = 1 AND Fecha < CURRENT_DATE");
            var salida = (DateTime)Leer("SELECT MAX(Fecha) FROM PREA_Fichaje WHERE IDTrabajador = 1 AND Fecha::date = @p0", dia);
            // Opens the vacation window, reads the text of the days-used cell in the row tagged
            // with dia's year, and cancels.
            string Disfrutados()
            {
                string valor = null;
                Con(d =>
                {
                    if (d.Control is FVacaciones f) valor = (string)Buscar<DataGridView>(f, "_DGVVacaciones").Rows.Cast<DataGridViewRow>().First(r => (int)r.Tag == dia.Year).Cells["Col_DiasGastados"].Value;
                    return false;
                }, p => true, () => Ejecutar<Accion_GestionarVacaciones>(1));
                return valor;
            }
            decimal sinHoras = decimal.Parse(Disfrutados());

            // Adds an hour type and an incidence type linked to it, then two clockings for worker
            // 1 at 13:00 on dia, one with incidence -2 and one with the new incidence.
            int tipoHora = (int)Leer("INSERT INTO PREA_TipoHora (Nombre, FactorCorreccion, Eliminable, Modificable) VALUES (@p0, 1, true, true) RETURNING ID", "Vacaciones por horas");
            int incidencia = (int)Leer("INSERT INTO PREA_TipoIncidencia (Nombre, ActivarSalida, IncidenciaOptativa, IDTipoAccion, IDTipoHora, Eliminable, Modificable) VALUES (@p0, false, false, 3, @p1, true, true) RETURNING ID", "Vacaciones", tipoHora);
            Leer("INSERT INTO PREA_Fichaje (IDTrabajador, Fecha, EsFichajeManual, Deshabilitado, IDTipoIncidencia) VALUES (1, @p0, false, false, -2), (1, @p0, false, false, @p1)", dia.AddHours(13), incidencia);
            string anterior;
            using (var dc = new BDDataContext())
            {
                var modulo = dc.PGT_Modulos.First(m => m.ID == 11000);
                anterior = modulo.Configuracion;
                // The configuration of module 11000 is saved in anterior first, then switched to
                // hourly vacations that use the new hour type and count partial days.
                var configuracion = (ConfiguracionModuloPresencia)modulo.LeerConfiguracion() ?? new ConfiguracionModuloPresencia();
                configuracion.HorasVacaciones = true; configuracion.IDTipoHoraVacaciones = tipoHora; configuracion.CalculoVacacionesParciales = true;
                modulo.EscribirConfiguracion(configuracion);
                dc.SubmitChanges();
            }
            try
            {
                // Expected: the earlier count plus minutes from 13:00 to the exit time divided by
                // 480, rounded to three decimals and shown with at most two. Example: an exit at
                // 17:00 gives 240 / 480 = 0.5, so 3 becomes 3.5.
                Assert.Equal(string.Format("{0:0.##}", decimal.Round(sinHoras + (decimal)(salida - dia.AddHours(13)).TotalMinutes / 480, 3)), Disfrutados());
                // For a worker without a profile, the vacation window opens without any message.
                Assert.Empty(Con(d => false, p => true, () => Ejecutar<Accion_GestionarVacaciones>(3)));
            }
            finally
            {
                // Restores the saved configuration, writing DBNull when there was none.
                Leer("UPDATE PGT_Modulo SET Configuracion = @p0 WHERE ID = 11000", (object)anterior ?? DBNull.Value);
                // The second condition also removes the 13:00 clocking with incidence -2, which
                // the first condition misses.
                Leer("DELETE FROM PREA_Fichaje WHERE IDTipoIncidencia = @p0 OR (IDTrabajador = 1 AND Fecha = @p1)", incidencia, dia.AddHours(13));
                Leer("DELETE FROM PREA_TipoIncidencia WHERE ID = @p0", incidencia);
                Leer("DELETE FROM PREA_TipoHora WHERE ID = @p0", tipoHora);
            }
        }

        [Fact]
        public void LosDocumentosDelTrabajadorSeCreanEditanYEliminan()
        {
            string editado = "";
            // Builds a dialog callback: the list window runs the given step; the edit window names
            // a new document "Baja médica" or an edited one after editado; any other dialog is
            // accepted.
            Func<PGDialogoModal, bool> documentos(Action<FGestionDocumental> accion) => d =>
            {
                switch (d.Control)
                {
                    case FGestionDocumental lista: accion(lista); return true;
                    case FGestionDocumentalEdicion edicion: Buscar<GestorClase>(edicion, "_GC")["Nombre"].Valor = edicion.EditandoElemento ? editado : "Baja médica"; return true;
                    default: return true;
                }
            };
            Con(documentos(l => Lanzar(Buscar<PGControlPanelGestion>(l, "_PanelDocumentos"), "BotonNuevoPulsado")), p => true, () => Ejecutar<Accion_GestionDocumentos>(1));
            // The new document is stored for person 1 under module 11000.
            Assert.Equal(11000, Leer("SELECT IDModulo FROM DOC_Documento WHERE Nombre = 'Baja médica' AND IDPersonaAsociada = 1"));

            Action<FGestionDocumental> seleccionar = l =>
            {
                var rejilla = Buscar<PGDataGridEnPanel>(l, "_DGVDocumentos");
                // Makes current the row whose document name starts with "Baja médica", so the edit
                // and delete steps act on it.
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(r => ((DOC_Documento)r.Tag).Nombre.StartsWith("Baja médica")).Cells[1];
            };
            // An edit without the required name is refused and leaves the document as it was.
            Con(documentos(l => { seleccionar(l); Lanzar(Buscar<PGControlPanelGestion>(l, "_PanelDocumentos"), "BotonEditarPulsado"); }), p => true, () => Ejecutar<Accion_GestionDocumentos>(1));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM DOC_Documento WHERE Nombre = 'Baja médica'"));
            // With a non-empty name the edit is accepted and renames the document.
            editado = "Baja médica (revisada)";
            Con(documentos(l => { seleccionar(l); Lanzar(Buscar<PGControlPanelGestion>(l, "_PanelDocumentos"), "BotonEditarPulsado"); }), p => true, () => Ejecutar<Accion_GestionDocumentos>(1));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM DOC_Documento WHERE Nombre = 'Baja médica (revisada)'"));

            // The removal confirmation is answered yes by p => true.
            Con(documentos(l => { seleccionar(l); Lanzar(Buscar<PGControlPanelGestion>(l, "_PanelDocumentos"), "BotonEliminarPulsado"); }), p => true, () => Ejecutar<Accion_GestionDocumentos>(1));
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM DOC_Documento WHERE Nombre LIKE 'Baja médica%'"));
        }

        [Fact]
        public void LosFichajesTeoricosSeRehacenParaLosTrabajadoresElegidos()
        {
            var hoy = DateTime.Today;
            using (var dc = new BDDataContext())
            {
                // Clears worker 2's theoretical clockings from today onward, so the count checked
                // at the end comes only from the rebuild.
                dc.PREA_FichajeTeoricos.DeleteAllOnSubmit(dc.PREA_FichajeTeoricos.Where(f => f.IDTrabajador == 2 && f.Fecha >= hoy).ToList());
                dc.SubmitChanges();
            }
            bool? activoDurante = null;
            Con(d =>
            {
                // The worker picker opened by _BTrabajadores: only the row with ID 2 is left
                // selected before accepting.
                if (d.Control is ListaEntidades lista)
                {
                    var filas = Buscar<DataGridView>(lista);
                    filas.ClearSelection();
                    filas.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["ID"]) == 2).Selected = true;
                    return true;
                }
                var rehacer = (FRehacerFichajesTeoricos)d.Control;
                Pulsar(Buscar<ComponentFactory.Krypton.Toolkit.KryptonButton>(rehacer, "_BTrabajadores"));
                Buscar<ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker>(rehacer).Value = hoy;
                var boton = Buscar<ComponentFactory.Krypton.Toolkit.KryptonButton>(rehacer, "_BRehacer");
                // While the run lasts, the start button cannot be pressed again.
                var reloj = new Timer { Interval = 1 };
                // The 1 ms timer only ticks while the rebuild is pumping messages, and it records
                // the button state at that moment; activoDurante stays null if it never ticks.
                reloj.Tick += (s, e) => { reloj.Stop(); activoDurante = boton.Enabled; };
                reloj.Start();
                Pulsar(boton);
                // Once Pulsar returns, the button is enabled again.
                Assert.True(boton.Enabled);
                return true;
            }, p => true, () => Ejecutar<Accion_RehacerFichajesTeoricos>(1));
            Assert.False(activoDurante);
            var laborables = (long)Leer("SELECT COUNT(*) FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha >= @p0", hoy);
            // Each calendar 2 day from today yields two theoretical clockings; for example, 10
            // days give 20 rows.
            Assert.Equal(laborables * 2, Leer("SELECT COUNT(*) FROM PREA_FichajeTeorico WHERE IDTrabajador = 2 AND Fecha >= @p0", hoy));
        }

        [Fact]
        public void LosPeriodosTrabajadosSeAbrenEnElMesActualPasanDeTrabajadorYEnOtroMesElegido()
        {
            List<int> vistos = new List<int>();
            Con(d =>
            {
                var periodos = (FGestionPeriodosTrabajados)d.Control;
                Assert.Equal(DateTime.Today.Month, periodos.FechaMostrada.Month);
                vistos.Add(periodos.Trabajador.IDPersona);
                // ">" moves the window to the next worker in IdentificadoresResultado, so worker 1
                // is followed by worker 2.
                Pulsar(Todos<Button>(periodos).First(b => b.Text == ">"));
                vistos.Add(periodos.Trabajador.IDPersona);
                return false;
            }, p => true, () => Ejecutar<Accion_GestionarPeriodosTrabajados>(1));
            Assert.Equal(new[] { 1, 2 }, vistos);

            var mesPasado = DateTime.Today.AddMonths(-1);
            FGestionPeriodosTrabajados otra = null;
            // Answers the period picker: the month index is month − 1, and the year index assumes
            // the list starts at 2010 (2010 + n is index n).
            AlAbrir<FSeleccionarPeriodo>(f =>
            {
                Buscar<ComboBox>(f, "CtrlMes").SelectedIndex = mesPasado.Month - 1;
                Buscar<ComboBox>(f, "CtrlAgno").SelectedIndex = mesPasado.Year - 2010;
                Pulsar(Buscar<ComponentFactory.Krypton.Toolkit.KryptonButton>(f, "bCtrlAceptar"));
            });
            Con(d => { otra = (FGestionPeriodosTrabajados)d.Control; return false; }, p => true, () => Ejecutar<Accion_GestionarOtrosPeriodos>(2));
            // The chosen month is shown on its 15th day, and the window can be edited.
            Assert.Equal(new DateTime(mesPasado.Year, mesPasado.Month, 15), otra.FechaMostrada);
            Assert.False(otra.SoloLectura);
        }

        [Fact]
        public void UnIntercambioDeTurnosConUnDiaLibreCambiaLosTiposDeLosDosDiasYSeDeshace()
        {
            // x is tomorrow and y the day after.
            var x = DateTime.Today.AddDays(1);
            var y = x.AddDays(1);
            using (var dc = new BDDataContext())
            {
                // Setup: calendar 4 gets day type 1 on x, and calendar 5 gets no type on y, which
                // makes y a day off.
                dc.PREA_Calendarios.First(c => c.ID == 4).AsignarTipoJornada(dc, x, dc.PREA_TipoJornadas.Where(t => t.ID == 1).ToList(), true);
                dc.PREA_Calendarios.First(c => c.ID == 5).AsignarTipoJornada(dc, y, new List<PREA_TipoJornada>(), true);
                dc.SubmitChanges();
            }
            int calendarios = 0;
            Con(d =>
            {
                switch (d.Control)
                {
                    case FIntercambioTurnos turnos:
                        Lanzar(Buscar<PGControlPanelGestion>(turnos, "_PanelIntercambio"), "BotonNuevoPulsado");
                        return true;
                    case FIntercambioTurnoEdicion edicion:
                        var intercambio = Buscar<GestorClase>(edicion, "_GCTurnoIntercambio");
                        // Picks the partner, then presses the turn selector of the original and
                        // then that of the partner; each one opens a calendar dialog, handled in
                        // the next branch.
                        Elegir(intercambio["Trabajador"], "Martín Pérez, Luis");
                        ((GestorClase.CampoBoton)Buscar<GestorClase>(edicion, "_GCTurnoOriginal")["SeleccionarTurno"]).Pulsar();
                        ((GestorClase.CampoBoton)intercambio["SeleccionarTurno"]).Pulsar();
                        return true;
                    case PACalendarioPresencia calendario:
                        // The first calendar opened picks x and the second picks y. If the day
                        // falls in a later year than the one shown, ">" is pressed once first, for
                        // example when x is 31 December.
                        var dia = calendarios++ == 0 ? x : y;
                        if (dia.Year != calendario.FechaInicio.Year) Pulsar(Todos<Button>(calendario).First(b => b.Text == ">"));
                        calendario.SeleccionarDia(dia);
                        return true;
                    default:
                        return true;
                }
            }, p => true, () => Ejecutar<Accion_CambioTurnos>(1));
            // For an unknown worker the exchange action shows exactly one message.
            Assert.Single(Con(d => true, p => true, () => Ejecutar<Accion_CambioTurnos>(999)));
            // After the exchange the two days have swapped types: x has none in calendar 4 and y
            // has type 1 in calendar 5.
            Assert.Equal(DBNull.Value, Leer("SELECT IDTipoJornada FROM PREA_DiasCalendario WHERE IDCalendario = 4 AND Fecha = @p0", x));
            Assert.Equal(1, Leer("SELECT IDTipoJornada FROM PREA_DiasCalendario WHERE IDCalendario = 5 AND Fecha = @p0", y));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_IntercambioTurno WHERE IDTrabajador = 1 AND IDTrabajadorCambio = 2"));

            Con(d =>
            {
                if (!(d.Control is FIntercambioTurnos turnos)) return true;
                var rejilla = Buscar<PGDataGridEnPanel>(turnos);
                // Selects the first exchange, which is the only one, then deletes it through the
                // panel; the asserts below check the types are back as set up.
                rejilla.CurrentCell = rejilla.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                rejilla.Rows[0].Selected = true;
                Lanzar(Buscar<PGControlPanelGestion>(turnos, "_PanelIntercambio"), "BotonEliminarPulsado");
                return true;
            }, p => true, () => Ejecutar<Accion_CambioTurnos>(1));
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_IntercambioTurno"));
            Assert.Equal(1, Leer("SELECT IDTipoJornada FROM PREA_DiasCalendario WHERE IDCalendario = 4 AND Fecha = @p0", x));
            Assert.Equal(DBNull.Value, Leer("SELECT IDTipoJornada FROM PREA_DiasCalendario WHERE IDCalendario = 5 AND Fecha = @p0", y));
            using (var dc = new BDDataContext())
            {
                // Resets the day types of x and y in calendars 4 and 5, which the setup at the
                // start had assigned.
                dc.PREA_Calendarios.Where(c => c.ID == 4 || c.ID == 5).ToList().ForEach(c => c.RestaurarTiposJornada(dc, new List<DateTime> { x, y }));
                dc.SubmitChanges();
            }
        }
    }
}

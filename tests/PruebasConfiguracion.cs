/*
 * Drives the module's settings window through the host: each test opens FConfiguracion, works on
 * its panels, saves it and then checks the database with SQL. EnConfiguracion wraps one
 * open–work–save–close cycle inside Con, which receives a callback for the modal dialogs that open
 * and one for yes/no questions; its returned message list is what the tests compare with the
 * module's texts. Dialogs can be nested, such as a mark editor inside a group editor inside a
 * day-type editor, and the same dialog callback answers each of them in the order they open.
 * Several tests run more than one cycle so that a second opening sees what the first one saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using Host;
using Modulo_ControlPresencia;
using Modulo_ControlPresencia.Clases;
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
    /// <summary>Section Configuración: the settings window as the host opens and saves it.</summary>
    [Collection("BaseDatos")]
    public class PruebasConfiguracion
    {
        /// <summary>Opens the settings window, lets the person work in it, saves and closes it.</summary>
        static List<string> EnConfiguracion(Func<PGDialogoModal, bool> dialogo, Func<string, bool> pregunta, Action<FConfiguracion> trabajo)
        {
            // The host is disposed when the using block ends, after the window has been closed.
            using (var anfitrion = NuevoAnfitrion())
            {
                // PrepararVentana returns a general window, so it is cast to FConfiguracion for
                // the work callback.
                var v = (FConfiguracion)anfitrion.PrepararVentana(typeof(FConfiguracion));
                // Showing, working and saving all happen inside Con, so dialogs and questions
                // raised while saving are answered and counted as well. GuardarConfiguracion must
                // return true, so a save that fails is reported here and not by a later SQL
                // assertion.
                var mensajes = Con(dialogo, pregunta, () => { v.Show(); trabajo(v); Assert.True(Anfitrion.GuardarConfiguracion(v)); });
                // Close is called only after Con has returned, once the save has finished.
                v.Close();
                return mensajes;
            }
        }

        /// <summary>
        /// Finds the first row whose Tag satisfies the predicate and makes it current and selected,
        /// the way the panels' edit and delete buttons expect. First throws when no row matches.
        /// </summary>
        static void Seleccionar(DataGridView rejilla, Func<object, bool> fila)
        {
            var r = rejilla.Rows.Cast<DataGridViewRow>().First(x => fila(x.Tag));
            // The current cell has to be a visible one, since DataGridView refuses to make a
            // hidden cell current.
            rejilla.CurrentCell = r.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            r.Selected = true;
        }

        [Fact]
        public void UnTipoDeHoraNuevoSeGuardaConSuContadorYLosDelSistemaNoSeEliminan()
        {
            // Holds each new-type dialog in the order it opened; the dialog callback uses its
            // count to tell the first dialog from the later ones.
            var dialogos = new List<GestorClase>();
            var avisos = EnConfiguracion(d =>
            {
                var gc = Campos(d);
                // The new-type dialog must not contain any list field.
                Assert.DoesNotContain(gc.Configuracion, c => c is GestorClase.CampoLista);
                gc["Nombre"].Valor = "Nocturnas"; gc["Codigo"].Valor = "HNO"; gc["FactorCorreccion"].Valor = 1.25m;
                // The first dialog leaves the counter name empty, so that save is expected to fail
                // with an error on Cont_Nombre. The second and third dialogs fill in the counter
                // name.
                gc["Cont_Nombre"].Valor = dialogos.Count == 0 ? "" : "Contador de nocturnas"; gc["Cont_Codigo"].Valor = "C_HNO";
                dialogos.Add(gc);
                return true;
            }, p => true, v =>
            {
                var panel = Buscar<PGControlPanelGestion>(v, "_PGPanelTipoHora");
                Lanzar(panel, "BotonNuevoPulsado");
                // After the first press, the error on the empty counter name must be set.
                Assert.NotNull(dialogos[0]["Cont_Nombre"].Error);
                // The second press saves "Nocturnas" with counter C_HNO; the third press repeats
                // the same name and code, and the count below expects that repeat to leave no
                // second row.
                Lanzar(panel, "BotonNuevoPulsado");
                Lanzar(panel, "BotonNuevoPulsado");
                // The row with ID -1 is expected to be a system hour type: deleting it must give
                // one warning and leave the row in place.
                Seleccionar(Buscar<PGDataGridEnPanel>(v, "_DGVTipoHora"), t => ((PREA_TipoHora)t).ID == -1);
                Lanzar(panel, "BotonEliminarPulsado");
            });
            // Exactly one collected message must be the text saying the hour type cannot be
            // deleted.
            Assert.Single(avisos, a => a == Resources.FConfiguracion_ElTipoDeHoraSeleccionadoNoSePuedeEliminarPorqu_Etc);
            Assert.Equal("C_HNO", Leer("SELECT c.Codigo FROM PREA_Contador c JOIN PREA_TipoHora t ON t.ID = c.IDTipoHora WHERE t.Nombre = 'Nocturnas'"));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_TipoHora WHERE Nombre = 'Nocturnas'"));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_TipoHora WHERE ID = -1"));
        }

        [Fact]
        public void UnTipoDeIncidenciaNuevoGuardaSusTresCodigosYNoSeRepitenCodigos()
        {
            // Counts the dialogs so each gets its own name, "Médico 1" and then "Médico 2", while
            // both reuse code "0010".
            int veces = 0;
            EnConfiguracion(d =>
            {
                var gc = Campos(d);
                gc["Nombre"].Valor = "Médico " + ++veces;
                gc["Codigo"].Valor = "0010"; Elegir(gc["PREA_TipoAccion"], "Cambio de tipo de hora"); Elegir(gc["PREA_TipoHora"], "Horas normales");
                // The first dialog picks Virdi code F1 and ZKTeco code 7 (6 + 1); the second picks
                // F2 and 8.
                Elegir(gc["CodigoVirdi"], veces == 1 ? "F1" : "F2"); gc["CodigoZKTeco"].Valor = 6 + veces;
                return true;
            }, p => true, v =>
            {
                var panel = Buscar<PGControlPanelGestion>(v, "_PanelIncidencia");
                Lanzar(panel, "BotonNuevoPulsado");
                Lanzar(panel, "BotonNuevoPulsado");
            });
            // Only one type with code "0010" may be stored, so the second dialog, which repeats
            // the code, must not add a row.
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_TipoIncidencia WHERE Codigo = '0010'"));
            // The first type must be saved with all three codes; the test expects IDTipoAccion 3
            // for the action "Cambio de tipo de hora".
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_TipoIncidencia WHERE Nombre = 'Médico 1' AND CodigoVirdi = 'F1' AND CodigoZKTeco = 7 AND IDTipoAccion = 3"));
        }

        [Fact]
        public void UnCodigoNumericoTecleadoConservaSusCerosYNoTomaDecimales()
        {
            EnConfiguracion(d =>
            {
                var gc = Campos(d);
                gc["Nombre"].Valor = "Asuntos propios";
                // Teclear enters text through the field's editor. The test expects "00,12" to be
                // stored as "0012", with leading zeros kept and the comma dropped.
                Teclear(gc["Codigo"], "00,12");
                Elegir(gc["PREA_TipoAccion"], "Cambio de tipo de hora"); Elegir(gc["PREA_TipoHora"], "Horas normales");
                // Writing "7,5" straight into the ZKTeco code box is expected to store NULL, not 7
                // or 7.5.
                Caja(gc["CodigoZKTeco"]).Text = "7,5";
                return true;
            }, p => true, v => Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelIncidencia"), "BotonNuevoPulsado"));
            Assert.Equal("0012", Leer("SELECT Codigo FROM PREA_TipoIncidencia WHERE Nombre = 'Asuntos propios'"));
            Assert.Equal(DBNull.Value, Leer("SELECT CodigoZKTeco FROM PREA_TipoIncidencia WHERE Nombre = 'Asuntos propios'"));
        }

        [Fact]
        public void UnParametroGlobalCambiadoSeGuardaEnElModulo()
        {
            // The dialog and question callbacks accept everything; the only work is setting the
            // global parameter before the save.
            EnConfiguracion(d => true, p => true, v => Buscar<GestorClase>(v, "_GCParametrosGlobales")["LimiteAñosAsignacion"].Valor = 2);
            // The saved value is read back through module 11000's configuration object, not
            // through the window.
            using (var dc = new BDDataContext())
                Assert.Equal(2, ((ConfiguracionModuloPresencia)dc.PGT_Modulos.First(m => m.ID == 11000).LeerConfiguracion()).LimiteAñosAsignacion);
            // A second cycle reopens the window and checks that the saved 2 is shown in the field.
            EnConfiguracion(d => true, p => true, v => Assert.Equal(2, Buscar<GestorClase>(v, "_GCParametrosGlobales")["LimiteAñosAsignacion"].Valor));
        }

        [Fact]
        public void UnGrupoNuevoDelOrganigramaSeGuarda()
        {
            // The organigram's "Nuevo grupo" button opens a dialog, whose Nombre field the
            // callback fills.
            EnConfiguracion(d => { Campos(d)["Nombre"].Valor = "Mantenimiento"; return true; }, p => true,
                v => Pulsar(Todos<Button>(Buscar<ControlOrganigrama>(v)).First(b => b.Text == "Nuevo grupo")));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_Grupo WHERE Nombre = 'Mantenimiento'"));
        }

        [Fact]
        public void UnaRuedaDeTurnosSeCreaSeEditaConLosTiposElegidosYSeElimina()
        {
            // Lists the day-type IDs of the wheel "Dos días" in Posicion order, joined by commas,
            // so both the types and their order are checked.
            const string jornadas = "SELECT string_agg(j.IDTipoJornada::text, ',' ORDER BY j.Posicion) FROM PREA_RuedaTurnosJornada j JOIN PREA_RuedaTurno r ON r.ID = j.IDRuedaTurnos WHERE r.Nombre = 'Dos días'";
            EnConfiguracion(d =>
            {
                // The wheel editor is a FGestionRuedaTurnos; inside it, "new" is pressed twice to
                // add two day rows.
                var rueda = (FGestionRuedaTurnos)d.Control;
                Buscar<GestorClase>(rueda)["Nombre"].Valor = "Dos días";
                Lanzar(Buscar<PGControlPanelGestion>(rueda), "BotonNuevoPulsado");
                Lanzar(Buscar<PGControlPanelGestion>(rueda), "BotonNuevoPulsado");
                // Only the second row is changed; "-1,1" below shows the first row keeps day type
                // -1 and "N - Jornada normal" stores type 1.
                Buscar<PGDataGridEnPanel>(rueda).Rows[1].Cells[0].Value = "N - Jornada normal";
                return true;
            }, p => true, v => Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTurnos"), "BotonNuevoPulsado"));
            Assert.Equal("-1,1", Leer(jornadas));

            EnConfiguracion(d =>
            {
                var rejilla = Buscar<PGDataGridEnPanel>((FGestionRuedaTurnos)d.Control);
                // Reopening must show the saved rows as "V - Vacaciones" and "N - Jornada normal",
                // which ties -1 to V.
                Assert.Equal(new object[] { "V - Vacaciones", "N - Jornada normal" }, rejilla.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                // Switching the first row to "F - Festivo" turns the stored list into "-3,1", so F
                // stands for type -3.
                rejilla.Rows[0].Cells[0].Value = "F - Festivo";
                return true;
            }, p => true, v =>
            {
                Seleccionar(Buscar<PGDataGridEnPanel>(v, "_DGVTurnos"), r => ((PREA_RuedaTurno)r).Nombre == "Dos días");
                Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTurnos"), "BotonEditarPulsado");
            });
            Assert.Equal("-3,1", Leer(jornadas));

            EnConfiguracion(d => true, p => true, v =>
            {
                Seleccionar(Buscar<PGDataGridEnPanel>(v, "_DGVTurnos"), r => ((PREA_RuedaTurno)r).Nombre == "Dos días");
                Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTurnos"), "BotonEliminarPulsado");
            });
            // Deleting the wheel must also remove its day rows; the test expects the jornada table
            // back at 5 rows.
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_RuedaTurno WHERE Nombre = 'Dos días'"));
            Assert.Equal(5L, Leer("SELECT COUNT(*) FROM PREA_RuedaTurnosJornada"));
        }

        [Fact]
        public void LasVacacionesDelCentroSeGuardanPorAnyo()
        {
            // The year is three ahead of the current one, so the row looked up is the one this
            // test just saved.
            int anyo = DateTime.Today.Year + 3;
            // Dias is entered as the text "21" and is expected to be stored as the decimal 21.
            EnConfiguracion(d => { var gc = Buscar<GestorClase>((Control)d.Control, "_GCVacaciones"); gc["Anyo"].Valor = anyo; gc["Dias"].Valor = "21"; return true; }, p => true,
                v => Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelVacaciones"), "BotonNuevoPulsado"));
            Assert.Equal(21m, Leer("SELECT Dias FROM PREA_VacacionesCentro WHERE Anyo = @p0", anyo));
        }

        [Fact]
        public void ElCalendarioDeEmpresaAsignaDiasYDaPrioridad()
        {
            // 12 October of the current year is used as the day for both calendar events.
            var dia = new DateTime(DateTime.Today.Year, 10, 12);
            EnConfiguracion(d => true, p => true, v =>
            {
                var calendario = Buscar<PACalendarioPresencia>(v);
                // AsignacionJornadas is raised first to put day type -3 on the date;
                // DarPrioridadJornada then works on that stored day.
                Lanzar(calendario, "AsignacionJornadas", new List<PACalendarioPresencia.Jornada> { new PACalendarioPresencia.Jornada { Fecha = dia, TiposJornada = { new PACalendarioPresencia.TipoJornada { ID = -3 } } } });
                Lanzar(calendario, "DarPrioridadJornada", new List<DateTime> { dia });
            });
            // The priority is expected to be stored as AplicarATrabajadores on the company
            // calendar -1's row for that date and type.
            Assert.Equal(true, Leer("SELECT AplicarATrabajadores FROM PREA_DiasCalendario WHERE IDCalendario = -1 AND IDTipoJornada = -3 AND Fecha = @p0", dia));
        }

        [Fact]
        public void UnaReglaDeNotificacionDeIncidenciaSeGuardaConSusAcciones()
        {
            EnConfiguracion(d =>
            {
                // Two kinds of dialog open. The rule editor's Anadir on the action list opens a
                // nested dialog whose control is a GestorClase, and that one only sets the
                // recipient.
                if (d.Control is GestorClase accion) { accion["Destinatario"].Valor = "responsable@empresa.es"; return true; }
                var regla = (FReglasNotificacion)d.Control;
                var condiciones = Buscar<GestorClase>(regla, "_GCCondiciones");
                Elegir(condiciones["PREA_TipoEventoNotificacion"], "Incidencia");
                Elegir(condiciones["PREA_TipoIncidencia"], "Salida");
                ((GestorClase.CampoLista)Buscar<GestorClase>(regla, "_GCAcciones")["Acciones"]).Anadir();
                return true;
            }, p => true, v => Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelNotificaciones"), "BotonNuevoPulsado"));
            using (var dc = new BDDataContext())
            {
                // The incident "Salida" is expected as IDTipoIncidencia -2 and the event
                // "Incidencia" as type 2; Single also fails if the rule were saved twice.
                var regla = dc.PREA_ReglaNotificacions.Single(r => r.IDTipoIncidencia == -2);
                Assert.Equal(2, regla.IDTipoEventoNotificacion);
                // The action list is stored in the rule's configuration and read back with
                // LeerConfiguracion; exactly one action must be there.
                Assert.Equal("responsable@empresa.es", regla.LeerConfiguracion().Acciones.Single().Destinatario);
            }
        }

        [Fact]
        public void UnaReglaDeFichajePendienteSeAbreEnElDiaDeSuFichaje()
        {
            PREA_FichajeTeorico fichaje;
            using (var dc = new BDDataContext())
            {
                // Takes the earliest theoretical mark of worker 1 and links a new pending-mark
                // rule to it before the window opens.
                fichaje = dc.PREA_FichajeTeoricos.Where(f => f.IDTrabajador == 1).OrderBy(f => f.Fecha).First();
                dc.PREA_ReglaNotificacions.InsertOnSubmit(new PREA_ReglaNotificacion { IDTipoEventoNotificacion = 1, Descripcion = "Entrada de Ana", PREA_FichajeTeorico = fichaje });
                dc.SubmitChanges();
            }
            object fecha = null;
            IEnumerable<object> ofrecidos = null;
            EnConfiguracion(d =>
            {
                var condiciones = Buscar<GestorClase>((FReglasNotificacion)d.Control, "_GCCondiciones");
                fecha = condiciones["Fecha"].Valor;
                ofrecidos = (IEnumerable<object>)((GestorClase.CampoCombo)condiciones["PREA_FichajeTeorico"]).DataSource;
                // Returning false cancels the editor after the date and the offered marks have
                // been captured, so nothing is saved.
                return false;
            }, p => true, v =>
            {
                Seleccionar(Buscar<DataGridView>(v, "_DGVNotificaciones"), r => ((PREA_ReglaNotificacion)r).Descripcion == "Entrada de Ana");
                Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelNotificaciones"), "BotonEditarPulsado");
            });
            // When an existing rule is opened, its date field is expected to be the date part of
            // the linked mark.
            Assert.Equal(fichaje.Fecha.Date, fecha);
            // The combo's offered marks must include the linked one, found by ID.
            Assert.Contains(ofrecidos, f => ((PREA_FichajeTeorico)f).ID == fichaje.ID);
        }

        /// <summary>Answers the day-type editors: a type "Partida" with one group of two marks, 09:00 entry and 13:00 exit.</summary>
        static bool EditoresTipoJornada(PGDialogoModal d, ref int marcas)
        {
            // Answers each nested editor by its type. The day type presses "new mark group", the
            // group presses "new mark" twice, and each mark alternates entry and exit. Any other
            // dialog is accepted as is.
            switch (d.Control)
            {
                case FTipoJornada tipo:
                    var gc = Buscar<GestorClase>(tipo, "GestorClase");
                    gc["Nombre"].Valor = "Partida"; gc["Codigo"].Valor = "P"; gc["JornadaLaboral"].Valor = true;
                    Lanzar(Buscar<PGControlPanelGestion>(tipo, "_PanelMarcas"), "BotonNuevoPulsado");
                    return true;
                case FGrupoMarcas grupo:
                    Buscar<GestorClase>(grupo, "GestorClase")["Nombre"].Valor = "Mañana";
                    Lanzar(Buscar<PGControlPanelGestion>(grupo, "_PanelMarcas"), "BotonNuevoPulsado");
                    Lanzar(Buscar<PGControlPanelGestion>(grupo, "_PanelMarcas"), "BotonNuevoPulsado");
                    return true;
                case FMarcasTipoJornada marca:
                    var m = Buscar<GestorClase>(marca, "GestorClase");
                    // marcas is passed by ref so the count carries across the mark dialogs: even
                    // counts (0) give the 09:00 entry and odd counts (1) give the 13:00 exit.
                    bool entrada = marcas++ % 2 == 0;
                    // Only the time of Today plus the hours is meant; the test then expects 540
                    // and 780 minutes, which are 9 × 60 and 13 × 60.
                    m["Hora"].Valor = DateTime.Today.AddHours(entrada ? 9 : 13); m["DiasSiguientes"].Valor = 0;
                    Elegir(m["tipoIncidencia"], entrada ? "Entrada" : "Salida");
                    Elegir(m["tipoHora"], "Horas normales");
                    m["AsignacionPRE"].Valor = "30"; m["AsignacionPOST"].Valor = "30";
                    return true;
                default:
                    return true;
            }
        }

        [Fact]
        public void UnTipoDeJornadaConUnGrupoDeDosMarcasSeCreaSeCopiaYSeElimina()
        {
            // Starts at 0 so the first mark dialog is an entry.
            int marcas = 0;
            EnConfiguracion(d => EditoresTipoJornada(d, ref marcas), p => true, v => Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTipoJornada"), "BotonNuevoPulsado"));
            // Reads the minutes of the marks in the principal group of "Partida" in ascending
            // order; "540,780" is the 09:00 entry and the 13:00 exit.
            Assert.Equal("540,780", Leer("SELECT string_agg(m.Minutos::text, ',' ORDER BY m.Minutos) FROM PREA_MarcaPeriodoTipoJornada m JOIN PREA_GrupoMarcaPeriodoTipoJornada g ON g.ID = m.IDGrupoMarca JOIN PREA_TipoJornada t ON t.ID = g.IDTipoJornada WHERE t.Nombre = 'Partida' AND g.Principal"));

            EnConfiguracion(d =>
            {
                // During the copy, only the copied day-type editor is changed, so that the name
                // and code differ from the original; any other dialog is accepted.
                if (!(d.Control is FTipoJornada copia)) return true;
                var gc = Buscar<GestorClase>(copia, "GestorClase");
                gc["Nombre"].Valor = "Partida 2"; gc["Codigo"].Valor = "P2";
                return true;
            }, p => true, v =>
            {
                var rejilla = Buscar<PGDataGridEnPanel>(v, "_DGVTiposJornada");
                Seleccionar(rejilla, t => ((MiTipoJornada)t).TipoJornada.Nombre == "Partida");
                // BotonExtra1Pulsado is the panel's extra button, used here to copy the selected
                // day type; right after the copy, the grid must hold exactly one "Partida 2" row.
                Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTipoJornada"), "BotonExtra1Pulsado");
                Assert.Single(rejilla.Rows.Cast<DataGridViewRow>(), r => ((MiTipoJornada)r.Tag).TipoJornada.Nombre == "Partida 2");
            });
            // The copy must bring both marks of the original group along.
            Assert.Equal(2L, Leer("SELECT COUNT(*) FROM PREA_MarcaPeriodoTipoJornada m JOIN PREA_GrupoMarcaPeriodoTipoJornada g ON g.ID = m.IDGrupoMarca JOIN PREA_TipoJornada t ON t.ID = g.IDTipoJornada WHERE t.Nombre = 'Partida 2'"));
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_TipoJornada WHERE Nombre = 'Partida 2'"));

            EnConfiguracion(d => true, p => true, v =>
            {
                Seleccionar(Buscar<PGDataGridEnPanel>(v, "_DGVTiposJornada"), t => ((MiTipoJornada)t).TipoJornada.Nombre == "Partida 2");
                Lanzar(Buscar<PGControlPanelGestion>(v, "_PanelTipoJornada"), "BotonEliminarPulsado");
            });
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_TipoJornada WHERE Nombre = 'Partida 2'"));
        }
    }
}

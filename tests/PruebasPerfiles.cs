/*
 * Tests the presence profile window, FEntidad_PerfilPresencia, as the host opens it: new, copied
 * and existing profiles, their validation, holidays, calendar, workers and deletion. Each test
 * wraps its actions in Con, answering the site, copy and worker dialogs and the questions, and
 * reads the entity's PerfilActual through Entidad. GuardarEntidad leaves changes pending in the
 * entity's data context, so several tests call DC.SubmitChanges themselves before checking the
 * database with SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BD;
using Host;
using Modulo_ControlPresencia;
using PAComun.Controles;
using PGNucleo;
using PGNucleo.Controles;
using Xunit;
using static Pruebas.BaseDatosPruebas;
using static Pruebas.Interfaz;

namespace Pruebas
{
    /// <summary>Section Perfiles: the profile window as the host opens it.</summary>
    [Collection("BaseDatos")]
    public class PruebasPerfiles
    {
        /// <summary>
        /// The window's entity is cast to the presence-profile entity to reach PerfilActual.
        /// </summary>
        static Entidad_PerfilPresencia Entidad(PGVentanaEntidad v) => (Entidad_PerfilPresencia)v.Entidad;

        [Fact]
        public void UnPerfilNuevoEnBlancoSeEnlazaALaSedeElegidaYLaLicenciaImpideGuardarlo()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                PGVentanaEntidad v = null;
                // Opening a new window asks for a site, answered with Madrid; every question is
                // answered no.
                var mensajes = Con(d => { Elegir(Campos(d)["sede"], "Madrid"); return true; }, pregunta => false, () =>
                {
                    v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), null);
                    v.Show();
                    Buscar<GestorClase>(v, "_GCInfoBasica")["Nombre"].Valor = "Turno de noche";
                    // Saving is expected to fail on the licence limit, and one message must start
                    // with "Se ha excedido".
                    Assert.False(Anfitrion.GuardarEntidad(v));
                });
                Assert.Contains(mensajes, m => m.StartsWith("Se ha excedido"));
                Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Perfil WHERE Nombre = 'Turno de noche'"));
                // The context still holds the new profile, so submitting it directly shows how it
                // was linked: to site 1.
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(1, Leer("SELECT ps.IDSede FROM PREA_Perfil p JOIN PREA_Perfil_Sede ps ON ps.IDPerfil = p.ID WHERE p.Nombre = 'Turno de noche'"));
                // The site's calendar must be the very same object as the parent of the profile's
                // calendar.
                Assert.Same(Entidad(v).PerfilActual.SedeAsociada.CalendarioAsociado, Entidad(v).PerfilActual.CalendarioAsociado.CalendarioPadre);
                v.Close();
            }
        }

        [Fact]
        public void UnPerfilSinSedeElegidaNiNombreNoSeAcepta()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                PGVentanaEntidad v = null;
                PGDialogoModal sede = null;
                // The site dialog is kept without filling it, so its field error can be read after
                // saving fails.
                Con(d => { sede = d; return true; }, pregunta => false, () =>
                {
                    v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), null);
                    v.Show();
                    Assert.False(Anfitrion.GuardarEntidad(v));
                });
                Assert.Equal("Este campo es obligatorio", Campos(sede)["sede"].Error);
                Assert.Equal("Este campo es obligatorio", Buscar<GestorClase>(v, "_GCInfoBasica")["Nombre"].Error);
                // The failed save must leave no pending update in the entity's context.
                Assert.Empty(v.Entidad.DC.GetChangeSet().Updates);
                v.Close();
            }
        }

        [Fact]
        public void UnPerfilCopiadoLlevaLosDiasDeSuCalendarioALaSedeDeDestino()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                PGVentanaEntidad v = null;
                Con(d =>
                {
                    var gc = Campos(d);
                    // The copy dialog takes the source site, the profile "General" and the
                    // destination site; the copy is made when the window opens, without a save.
                    Elegir(gc["IDSedeOrigen"], "Madrid");
                    Elegir(gc["IDPerfil"], "General");
                    Elegir(gc["IDSedeDestino"], "Madrid");
                    return true;
                }, pregunta => true, () => { v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), null); v.Show(); });
                var copia = Entidad(v).PerfilActual;
                Assert.Equal("Madrid", Buscar<GestorClase>(v, "_GCInfoBasica")["Sede"].Valor);
                v.Entidad.DC.SubmitChanges();
                // The copy's calendar must hold as many days as calendar 2, which this test treats
                // as the source profile's calendar.
                Assert.Equal(Leer("SELECT COUNT(*) FROM PREA_DiasCalendario WHERE IDCalendario = 2"),
                    Leer("SELECT COUNT(*) FROM PREA_DiasCalendario WHERE IDCalendario = @p0", copia.CalendarioAsociado.ID));
                Assert.Equal(1, Leer("SELECT IDSede FROM PREA_Perfil_Sede WHERE IDPerfil = @p0", copia.ID));
                v.Close();
            }
        }

        [Fact]
        public void LosDatosEditadosPasanAlPerfil()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), 1);
                Con(d => true, p => true, () =>
                {
                    v.Show();
                    var gc = Buscar<GestorClase>(v, "_GCInfoBasica");
                    gc["Descripcion"].Valor = "Jornada de 8:30 a 17:00";
                    // 8:30 is stored as minutes from midnight: 8 × 60 + 30 = 510.
                    gc["InicioJornada"].Valor = DateTime.Today.AddHours(8.5);
                    Anfitrion.GuardarEntidad(v);
                });
                Assert.Equal(510, Entidad(v).PerfilActual.MinutosInicioJornada);
                v.Entidad.DC.SubmitChanges();
                Assert.Equal("Jornada de 8:30 a 17:00", Leer("SELECT Descripcion FROM PREA_Perfil WHERE ID = 1"));
                v.Close();
            }
        }

        [Fact]
        public void SoloSeEliminaUnPerfilQueNiEsDelSistemaNiEstaEnUso()
        {
            int id;
            using (var nuevo = new Entidad_PerfilPresencia())
            {
                // NuevoBD is run inside Con so its dialogs and questions are answered; the profile
                // "Temporal" is then saved directly.
                Con(d => true, p => false, nuevo.NuevoBD);
                nuevo.PerfilActual.Nombre = "Temporal";
                nuevo.DC.SubmitChanges();
                id = nuevo.PerfilActual.ID;
            }
            // Profiles -2 and 1 must be refused, each with exactly one message; the new profile
            // must be deleted with none.
            foreach (var (perfil, eliminado) in new[] { (-2, false), (1, false), (id, true) })
                using (var e = new Entidad_PerfilPresencia())
                {
                    e.CargarBD(perfil);
                    var avisos = Con(d => true, p => true, () => Assert.Equal(eliminado, e.Eliminar(perfil)));
                    Assert.Equal(eliminado ? 0 : 1, avisos.Count);
                }
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Perfil WHERE ID = @p0", id));
            Assert.Equal(2L, Leer("SELECT COUNT(*) FROM PREA_Perfil WHERE ID IN (-2, 1)"));
        }

        [Fact]
        public void LasVacacionesDelPerfilSeCreanEditanYEliminan()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), 1);
                var panel = Buscar<PGControlPanelGestion>(v, "_PanelVacaciones");
                var perfil = Entidad(v).PerfilActual;
                int anyo = DateTime.Today.Year + 1;
                // Builds a holiday-dialog answer for the year anyyo with the given day count, so
                // creating and editing differ only in the value.
                Func<PGDialogoModal, bool> dias(string valor) => d =>
                {
                    var gc = Buscar<GestorClase>((Control)d.Control, "_GCVacaciones");
                    gc["Anyo"].Valor = anyo; gc["Dias"].Valor = valor;
                    return true;
                };
                Con(dias("25"), p => true, () => { v.Show(); Lanzar(panel, "BotonNuevoPulsado"); });
                // After the creation and before any submit, the profile's in-memory list must
                // already hold 25 days for that year.
                Assert.Equal(25m, perfil.PREA_Vacaciones_Perfils.Single(x => x.Anyo == anyo).Dias);

                var rejilla = Buscar<PGDataGridEnPanel>(v, "_DGVVacaciones");
                // Row Tags hold the year, so the current cell is moved to that year's row before
                // editing.
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(r => (int)r.Tag == anyo).Cells[0];
                Con(dias("20"), p => true, () => Lanzar(panel, "BotonEditarPulsado"));
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(20m, Leer("SELECT Dias FROM PREA_Vacaciones_Perfil WHERE IDPerfil = 1 AND Anyo = @p0", anyo));

                // Deleting uses the same current row; the profile is then expected to have no
                // holiday rows at all.
                Con(d => true, p => true, () => Lanzar(panel, "BotonEliminarPulsado"));
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Vacaciones_Perfil WHERE IDPerfil = 1"));
                v.Close();
            }
        }

        /// <summary>
        /// Builds one calendar day per date, each with the single day type tipo, in the form the
        /// calendar events take.
        /// </summary>
        static List<PACalendarioPresencia.Jornada> Dias(int tipo, params DateTime[] fechas) => fechas.Select(f => new PACalendarioPresencia.Jornada
        {
            Fecha = f, TiposJornada = new List<PACalendarioPresencia.TipoJornada> { new PACalendarioPresencia.TipoJornada { ID = tipo } }
        }).ToList();

        [Fact]
        public void ElCalendarioDelPerfilAsignaYRestauraDiasYAvisaAlPasarseDeVacaciones()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), 1);
                var calendario = Buscar<PACalendarioPresencia>(v);
                var perfil = Entidad(v).PerfilActual;
                var enero = new DateTime(DateTime.Today.Year, 1, 1);
                Con(d => true, p => true, () => { v.Show(); Lanzar(calendario, "AsignacionJornadas", Dias(1, enero, enero.AddDays(1))); });
                // Before any submit, the profile's calendar must hold type 1 on both 1 and 2
                // January.
                Assert.Equal(2, perfil.CalendarioAsociado.PREA_DiasCalendarios.Count(d => d.Fecha < enero.AddDays(2) && d.IDTipoJornada == 1));
                Assert.Contains(calendario.ListaJornadas, j => j.Fecha == enero && j.ContieneTipoJornada(1));

                // Thirty consecutive days from 10 February (1 January + 40) of type -1, enough to
                // go over the holiday allowance.
                var treinta = Enumerable.Range(0, 30).Select(i => enero.AddDays(40 + i)).ToArray();
                // The question is answered no, so exactly one warning is expected and none of the
                // days is assigned.
                var avisos = Con(d => true, p => false, () => Lanzar(calendario, "AsignacionJornadas", Dias(-1, treinta)));
                Assert.Single(avisos);
                Assert.DoesNotContain(perfil.CalendarioAsociado.PREA_DiasCalendarios, d => d.IDTipoJornada == -1);

                // Restoring 1 January leaves one day before 3 January in calendar 2; the second
                // restore handles 2 January as well.
                Con(d => true, p => true, () => Lanzar(calendario, "RestaurarJornadas", Dias(1, enero)));
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha < @p0", enero.AddDays(2)));
                Con(d => true, p => true, () => Lanzar(calendario, "RestaurarJornadas", Dias(1, enero.AddDays(1))));
                v.Entidad.DC.SubmitChanges();
                v.Close();
            }
        }

        [Fact]
        public void DarPrioridadAUnDiaDelPerfilRehaceLosFichajesTeoricosDeSusTrabajadores()
        {
            var hoy = DateTime.Today;
            using (var dc = new BDDataContext())
            {
                // Ana's own calendar overrides today with a holiday; the profile then gives priority to its own day.
                dc.TRA_Trabajadors.First(t => t.IDPersona == 1).CalendarioPresenciaAsociado.AsignarTipoJornada(dc, hoy, dc.PREA_TipoJornadas.Where(t => t.ID == -3).ToList(), true);
                // Calendar 2 is given type 1 today, while Ana's own calendar has type -3 on the
                // same day.
                dc.PREA_Calendarios.First(c => c.ID == 2).AsignarTipoJornada(dc, hoy, dc.PREA_TipoJornadas.Where(t => t.ID == 1).ToList(), true);
                dc.SubmitChanges();
            }
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), 1);
                var calendario = Buscar<PACalendarioPresencia>(v);
                Con(d => true, p => true, () => { v.Show(); Lanzar(calendario, "DarPrioridadJornada", new List<DateTime> { hoy }); });
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(true, Leer("SELECT AplicarATrabajadores FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha = @p0", hoy));
                // With priority on the profile's day, worker 1 is expected to have two theoretical
                // marks today.
                Assert.Equal(2L, Leer("SELECT COUNT(*) FROM PREA_FichajeTeorico WHERE IDTrabajador = 1 AND Fecha::date = @p0", hoy));

                // Removing the priority must leave no theoretical marks today for worker 1.
                Con(d => true, p => true, () => Lanzar(calendario, "QuitarPrioridadJornada", new List<DateTime> { hoy }));
                v.Entidad.DC.SubmitChanges();
                Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_FichajeTeorico WHERE IDTrabajador = 1 AND Fecha::date = @p0", hoy));
                v.Close();
            }
        }

        [Fact]
        public void UnTrabajadorSeAsignaAlPerfilConSuGrupoYSeDesasignaEnUnaFecha()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_PerfilPresencia), 1);
                var panel = Buscar<PGControlPanelGestion>(v, "_PanelTrabajadores");
                var marta = v.Entidad.DC.TRA_Trabajadors.First(t => t.IDPersona == 3);
                Con(d =>
                {
                    // Two dialogs open: the worker list, where only the row with ID 3 is selected,
                    // and the assignment dialog, whose Trabajadores button opens that list before
                    // the group is chosen.
                    if (d.Control is ListaEntidades lista)
                    {
                        var filas = Buscar<DataGridView>(lista);
                        filas.ClearSelection();
                        filas.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["ID"]) == 3).Selected = true;
                        return true;
                    }
                    var gc = Campos(d);
                    ((GestorClase.CampoBoton)gc["Trabajadores"]).Pulsar();
                    Elegir(gc["IDGrupo"], "Almacén");
                    return true;
                }, p => true, () => { v.Show(); Lanzar(panel, "BotonNuevoPulsado"); });
                // The assignment must show at once on the worker object loaded from the same
                // context, with profile 1 and group "Almacén".
                Assert.Equal(1, marta.PerfilPresenciaAsociado.ID);
                Assert.Equal("Almacén", marta.GrupoFichajesAsociado.Nombre);

                var rejilla = Buscar<PGDataGridEnPanel>(v, "_DGVTrab");
                var fila = rejilla.Rows.Cast<DataGridViewRow>().First(r => r.Tag == marta);
                // The current cell is taken from column 1.
                rejilla.CurrentCell = fila.Cells[1];
                fila.Selected = true;
                Con(d => { Campos(d)["Fecha"].Valor = DateTime.Today; return true; }, p => true, () => Lanzar(panel, "BotonEliminarPulsado"));
                Assert.Null(marta.PerfilPresenciaAsociado);
                // Ending the assignment today stores the last second of today as the end: tomorrow
                // at 00:00 minus one second.
                Assert.Equal(DateTime.Today.AddDays(1).AddSeconds(-1), marta.PREA_HistoricoPerfilTrabajadors.Single().FechaFin);
                v.Close();
            }
        }
    }
}

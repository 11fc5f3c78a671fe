/*
 * Exercises the site window FEntidad_SedePresencia, opened through the host, against the shared
 * test database. The tests cover creating, editing and deleting a site, its holiday rows, its
 * calendar control, and its lists of profiles and workers. Most tests open the window with
 * PrepararVentanaEntidad, set fields through the GestorClase found by control name, save with
 * Anfitrion.GuardarEntidad, and then check the stored rows with Leer queries. NuevaSede is the
 * shared step that creates a site and returns its ID.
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
    /// <summary>Section Sedes: the site window as the host opens it.</summary>
    [Collection("BaseDatos")]
    public class PruebasSedes
    {
        /// <summary>
        /// Creates a site through a new-entity window (null ID) and returns the ID read back by
        /// name. It first asserts that no site has that name, so the final lookup can only match
        /// the row just saved; a name that already exists fails before saving.
        /// </summary>
        static int NuevaSede(Anfitrion anfitrion, string nombre)
        {
            var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_SedePresencia), null);
            v.Show();
            Buscar<GestorClase>(v, "_GCInfoBasica")["Nombre"].Valor = nombre;
            // A separate data context queries the table, so the check does not depend on what the
            // window's own context holds.
            using (var otro = new BDDataContext())
                Assert.False(otro.PREA_Sedes.Any(s => s.Nombre == nombre));
            Assert.True(Anfitrion.GuardarEntidad(v));
            v.Close();
            // Leer returns the scalar as object. The cast to int needs the name to have matched a
            // saved row.
            return (int)Leer("SELECT ID FROM PREA_Sede WHERE Nombre = @p0", nombre);
        }

        /// <summary>
        /// A new site gets a calendar whose parent has ID -1. It also gets exactly one linked
        /// profile, marked EsHorarioLibre, whose calendar is a child of the site's calendar.
        /// </summary>
        [Fact]
        public void UnaSedeNuevaSeGuardaConSuCalendarioYSuPerfilDeHorarioLibre()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                int id = NuevaSede(anfitrion, "Sevilla");
                using (var dc = new BDDataContext())
                {
                    var sede = dc.PREA_Sedes.Single(s => s.ID == id);
                    Assert.Equal(-1, sede.CalendarioAsociado.CalendarioPadre.ID);
                    var perfil = sede.PREA_Perfil_Sedes.Single().PREA_Perfil;
                    Assert.True(perfil.EsHorarioLibre);
                    // Same compares references. Within one LINQ to SQL context the same row yields
                    // the same object, so this proves that the profile calendar's parent is the
                    // site calendar row.
                    Assert.Same(sede.CalendarioAsociado, perfil.CalendarioAsociado.CalendarioPadre);
                }
                // The profile search is filtered by IDSede. It must find only the free-schedule
                // profile, named "Horario libre " followed by the site name.
                var perfiles = new Entidad_PerfilPresencia().ConfiguracionBuscador;
                perfiles.CamposBusqueda.First(c => c.Campo == "IDSede").Valor = id;
                Assert.Equal(new[] { "Horario libre Sevilla" }, perfiles.Buscar().Rows.Cast<DataRow>().Select(r => (string)r["Nombre"]));
            }
        }

        /// <summary>
        /// Edits the description of site 1 and saves. Afterwards, calendar 1 must still read
        /// "Calendario de la sede Madrid".
        /// </summary>
        [Fact]
        public void LosDatosEditadosDeLaSedeSeGuardan()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_SedePresencia), 1);
                v.Show();
                Buscar<GestorClase>(v, "_GCInfoBasica")["Descripcion"].Valor = "Oficinas centrales";
                Assert.True(Anfitrion.GuardarEntidad(v));
                v.Close();
            }
            // Checked after the host is disposed, straight from the database.
            Assert.Equal("Oficinas centrales", Leer("SELECT Descripcion FROM PREA_Sede WHERE ID = 1"));
            Assert.Equal("Calendario de la sede Madrid", Leer("SELECT Descripcion FROM PREA_Calendario WHERE ID = 1"));
        }

        /// <summary>
        /// Deletion is checked case by case. Sites -1 and 1 are refused even when confirmed, the
        /// new site survives a declined question, and it is removed only when the question is
        /// confirmed.
        /// </summary>
        [Fact]
        public void SoloSeEliminaUnaSedeQueNiEsDelSistemaNiEstaEnUsoYTrasConfirmar()
        {
            int id;
            using (var anfitrion = NuevoAnfitrion()) id = NuevaSede(anfitrion, "Bilbao");
            // Order matters: the third case leaves the new site in place, so the fourth can still
            // load and delete it. Each case expects exactly one message.
            foreach (var (sede, confirma, eliminada, mensajes) in new[] { (-1, true, false, 1), (1, true, false, 1), (id, false, false, 1), (id, true, true, 1) })
                using (var e = new Entidad_SedePresencia())
                {
                    e.CargarBD(sede);
                    // Con runs Eliminar with every dialog accepted and every question answered
                    // with confirma. The returned avisos hold the messages shown.
                    var avisos = Con(d => true, p => confirma, () => Assert.Equal(eliminada, e.Eliminar(sede)));
                    Assert.Equal(mensajes, avisos.Count);
                }
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Sede WHERE ID = @p0", id));
            // Deleting the site also removes the free-schedule profile created with it.
            Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Perfil WHERE Nombre = 'Horario libre Bilbao'"));
            // Both refused sites must still exist.
            Assert.Equal(2L, Leer("SELECT COUNT(*) FROM PREA_Sede WHERE ID IN (-1, 1)"));
        }

        [Fact]
        public void LasVacacionesDeLaSedeSeGuardanConLaSede()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_SedePresencia), 1);
                var panel = Buscar<PGControlPanelGestion>(v, "_PanelVacaciones");
                // The holiday year is two years after the current one.
                int anyo = DateTime.Today.Year + 2;
                // The new-holiday dialog receives that year and 24 days. Showing the window and
                // pressing New both happen inside Con, so that dialog is answered.
                Con(d => { var gc = Buscar<GestorClase>((Control)d.Control, "_GCVacaciones"); gc["Anyo"].Valor = anyo; gc["Dias"].Valor = "24"; return true; }, p => true,
                    () => { v.Show(); Lanzar(panel, "BotonNuevoPulsado"); });
                var rejilla = Buscar<PGDataGridEnPanel>(v, "_DGVVacaciones");
                // Grid rows carry their year in Tag. The new row is selected so that Edit and
                // later Delete act on it.
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(r => (int)r.Tag == anyo).Cells[0];
                Con(d => { Buscar<GestorClase>((Control)d.Control, "_GCVacaciones")["Dias"].Valor = "23"; return true; }, p => true, () => Lanzar(panel, "BotonEditarPulsado"));
                Assert.True(Anfitrion.GuardarEntidad(v));
                // Dias comes back as a decimal, hence 23m.
                Assert.Equal(23m, Leer("SELECT Dias FROM PREA_Vacaciones_Sede WHERE IDSede = 1 AND Anyo = @p0", anyo));

                Con(d => true, p => true, () => Lanzar(panel, "BotonEliminarPulsado"));
                Assert.True(Anfitrion.GuardarEntidad(v));
                // After the delete and second save, site 1 has no holiday rows at all.
                Assert.Equal(0L, Leer("SELECT COUNT(*) FROM PREA_Vacaciones_Sede WHERE IDSede = 1"));
                v.Close();
            }
        }

        /// <summary>
        /// Builds one Jornada per date, each with a single day type of ID tipo. This is the payload
        /// the calendar's events receive.
        /// </summary>
        static List<PACalendarioPresencia.Jornada> Dias(int tipo, params DateTime[] fechas) => fechas.Select(f => new PACalendarioPresencia.Jornada
        {
            Fecha = f, TiposJornada = new List<PACalendarioPresencia.TipoJornada> { new PACalendarioPresencia.TipoJornada { ID = tipo } }
        }).ToList();

        [Fact]
        public void ElCalendarioDeLaSedeAsignaDiasMuestraSusCapasYCambiaDeAnyo()
        {
            var anyo = DateTime.Today.Year;
            using (var dc = new BDDataContext())
            {
                // Gives calendar -1 a type -3 day on 25 December of this year. It is saved before
                // the window opens so the site calendar can show it as a layer.
                dc.PREA_Calendarios.First(c => c.ID == -1).AsignarTipoJornada(dc, new DateTime(anyo, 12, 25), dc.PREA_TipoJornadas.Where(t => t.ID == -3).ToList(), true);
                dc.SubmitChanges();
            }
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_SedePresencia), 1);
                var calendario = Buscar<PACalendarioPresencia>(v);
                // Every dialog is accepted and every question answered no.
                var avisos = Con(d => true, p => false, () =>
                {
                    v.Show();
                    // Assigns type -3 to 15 August, then type -1 to the 30 days from 1 July.
                    // Exactly one message results and no day keeps type -1, so the second
                    // assignment does not apply.
                    Lanzar(calendario, "AsignacionJornadas", Dias(-3, new DateTime(anyo, 8, 15)));
                    Lanzar(calendario, "AsignacionJornadas", Dias(-1, Enumerable.Range(0, 30).Select(i => new DateTime(anyo, 7, 1).AddDays(i)).ToArray()));
                });
                Assert.Single(avisos);
                Assert.Contains(calendario.ListaJornadas, j => j.Fecha == new DateTime(anyo, 8, 15) && j.Calendario == PAComun.Clases.BD_Calendario.TipoCalendario.Personalizado);
                Assert.DoesNotContain(calendario.ListaJornadas, j => j.ContieneTipoJornada(-1));
                Assert.Contains(calendario.ListaJornadas, j => j.Fecha == new DateTime(anyo, 12, 25));

                // Hiding the centre-calendar layer drops the inherited 25 December but keeps the
                // site's own 15 August.
                Lanzar(calendario, "MostrarCalendarioCentroModificado", false);
                Assert.DoesNotContain(calendario.ListaJornadas, j => j.Fecha == new DateTime(anyo, 12, 25));
                Assert.Contains(calendario.ListaJornadas, j => j.Fecha == new DateTime(anyo, 8, 15));

                Lanzar(calendario, "AnyoSiguiente");
                Assert.Equal(anyo + 1, calendario.FechaInicio.Year);
                Lanzar(calendario, "AnyoAnterior");
                // Back in the original year, restoring 15 August with the same type removes that
                // day from the list.
                Lanzar(calendario, "RestaurarJornadas", Dias(-3, new DateTime(anyo, 8, 15)));
                Assert.DoesNotContain(calendario.ListaJornadas, j => j.Fecha == new DateTime(anyo, 8, 15));
                v.Close();
            }
        }

        [Fact]
        public void LaSedeListaSusPerfilesYTrabajadoresYAbreLaFichaDeUnPerfil()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = anfitrion.PrepararVentanaEntidad(typeof(FEntidad_SedePresencia), 1);
                v.Show();
                var perfiles = Buscar<PGDataGridEnPanel>(v, "_DGVPerfiles");
                // Each profile row carries its PREA_Perfil in Tag, and each worker row carries its
                // TRA_Trabajador.
                var nombres = perfiles.Rows.Cast<DataGridViewRow>().Select(r => ((PREA_Perfil)r.Tag).Nombre).ToList();
                Assert.Contains("General", nombres);
                Assert.Contains("Horario libre Madrid", nombres);
                var trabajadores = Buscar<PGDataGridEnPanel>(v, "_DGVTrab").Rows.Cast<DataGridViewRow>().Select(r => ((TRA_Trabajador)r.Tag).IDPersona).ToList();
                Assert.Contains(1, trabajadores);
                Assert.Contains(2, trabajadores);

                perfiles.CurrentCell = perfiles.Rows[nombres.IndexOf("General")].Cells[0];
                // The first item of the grid's context menu opens the selected profile. The last
                // open FEntidad_PerfilPresencia is taken as the window it opened, and the
                // "General" profile has ID 1.
                perfiles.ContextMenuStrip.Items[0].PerformClick();
                var ficha = Application.OpenForms.OfType<FEntidad_PerfilPresencia>().Last();
                Assert.Equal(1, ficha.Entidad.ID);
                ficha.Close();
                v.Close();
            }
        }
    }
}

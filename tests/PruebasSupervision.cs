/*
 * Drives the supervision window FSupervision and the worked-periods window
 * FGestionPeriodosTrabajados, with the windows opened from them, against the shared test database.
 * Tests fill a search control, press its button and read the result grid. Double-clicking a row
 * opens further windows, which the first callback given to Con handles by switching on the window
 * type, so one test walks a chain of nested dialogs. Days come from calendar 2 in
 * PREA_DiasCalendario, and results are checked with SQL through Leer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using CtrlHorasTrabajadasLib;
using Host;
using Modulo_ControlPresencia;
using Modulo_ControlPresencia.VentanasAcciones;
using PGNucleo;
using PGNucleo.Controles;
using Xunit;
using static Pruebas.BaseDatosPruebas;
using static Pruebas.Interfaz;

namespace Pruebas
{
    /// <summary>Section Supervisión and the worked-periods window with its day windows.</summary>
    [Collection("BaseDatos")]
    public class PruebasSupervision
    {
        /// <summary>The rows of the incorrect-punch search, as (worker, day).</summary>
        static (DataGridView, DataRow[]) BuscarIncorrectos(FSupervision v, DateTime desde, DateTime hasta)
        {
            // The date field takes a range as text in the form "dd/MM/yyyy - dd/MM/yyyy".
            Buscar<PGControlBusqueda>(v, "_ControlBusquedaErrores").GestorClase["Fecha"].Valor = $"{desde:dd/MM/yyyy} - {hasta:dd/MM/yyyy}";
            Pulsar(Buscar<KryptonButton>(v, "_BBuscarErrores"));
            var rejilla = Buscar<DataGridView>(Buscar<KryptonHeaderGroup>(v, "_HGResultadosErrores"));
            // The rows come from the DataTable bound to the grid, so callers can match a DataRow
            // back to its grid row through DataBoundItem.
            return (rejilla, ((DataTable)rejilla.DataSource).Rows.Cast<DataRow>().ToArray());
        }

        [Fact]
        public void UnDiaSinSalidaSeCorrigeDesdeSupervisionAnadiendoElFichajeQueFalta()
        {
            // The latest day of calendar 2 before today.
            var dia = (DateTime)Leer("SELECT MAX(Fecha) FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha < CURRENT_DATE");
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = (FSupervision)anfitrion.PrepararVentana(typeof(FSupervision));
                Con(d =>
                {
                    // Each window opened in the chain lands here. Returning true accepts it, and
                    // the default branch accepts any other window.
                    switch (d.Control)
                    {
                        case FGestionPeriodosTrabajados periodos:
                            var horas = Buscar<CtrlHorasTrabajadas>(periodos);
                            // Before the fix, the day's row is MistyRose. Once the day window
                            // opened by the double-click is done, it no longer is.
                            Assert.Equal(Color(horas, dia), System.Drawing.Color.MistyRose);
                            DobleClic(horas, horas.Rows.Cast<DataGridViewRow>().First(r => (DateTime)r.Tag == dia));
                            Assert.NotEqual(Color(horas, dia), System.Drawing.Color.MistyRose);
                            return true;
                        case FInformacionDiaria informacion:
                            // New in the day window opens the new-real-punch window, handled
                            // below.
                            Lanzar(Buscar<PGControlPanelGestion>(informacion, "_PGControlPanelGestion"), "BotonNuevoPulsado");
                            return true;
                        case FGestionNuevoFichajeReal nuevo:
                            var gc = Buscar<GestorClase>(nuevo);
                            // The missing punch is a Salida at 17:00 of that day.
                            gc[0].Valor = dia.AddHours(17);
                            Elegir(gc[1], "Salida");
                            return true;
                        default:
                            return true;
                    }
                }, p => true, () =>
                {
                    v.Show();
                    var (rejilla, filas) = BuscarIncorrectos(v, dia.AddDays(-1), dia.AddDays(1));
                    // Worker 2 must appear exactly once in the incorrect-punch results, on that
                    // day.
                    var fila = filas.Single(r => (int)r["IDTrabajador"] == 2);
                    Assert.Equal(dia, fila["Fecha"]);
                    // Double-clicking the grid row bound to that DataRow opens the worked-periods
                    // window handled above.
                    DobleClic(rejilla, rejilla.Rows.Cast<DataGridViewRow>().First(r => ((DataRowView)r.DataBoundItem).Row == fila));
                    // Searching the same range again no longer lists worker 2.
                    Assert.DoesNotContain(BuscarIncorrectos(v, dia.AddDays(-1), dia.AddDays(1)).Item2, r => (int)r["IDTrabajador"] == 2);
                });
                v.Close();
            }
            // Exactly one manual punch at 17:00 is saved for worker 2.
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_Fichaje WHERE IDTrabajador = 2 AND EsFichajeManual AND Fecha = @p0", dia.AddHours(17)));
        }

        [Fact]
        public void LosDiasConUnPeriodoDelTipoDeHoraElegidoAbrenLosPeriodosTrabajados()
        {
            // The same latest past day of calendar 2 as above.
            var dia = (DateTime)Leer("SELECT MAX(Fecha) FROM PREA_DiasCalendario WHERE IDCalendario = 2 AND Fecha < CURRENT_DATE");
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = (FSupervision)anfitrion.PrepararVentana(typeof(FSupervision));
                FGestionPeriodosTrabajados abierta = null;
                // The handler records the worked-periods window and returns false. Its properties
                // are read once Con returns.
                Con(d => { abierta = d.Control as FGestionPeriodosTrabajados; return false; }, p => true, () =>
                {
                    v.Show();
                    var campos = Buscar<PGControlBusqueda>(v, "_ControlBusquedaFichajesTH").GestorClase;
                    campos["FechaEntrada"].Valor = $"{dia:dd/MM/yyyy} - {dia:dd/MM/yyyy}";
                    // Filters to "Horas normales" entries on that day only.
                    Elegir(campos["IDTipoHora"], "Horas normales");
                    Pulsar(Buscar<KryptonButton>(v, "_BBuscarFichajesTH"));
                    var rejilla = Buscar<DataGridView>(Buscar<KryptonHeaderGroup>(v, "_HGResultadosFichajesTH"));
                    var filas = rejilla.Rows.Cast<DataGridViewRow>().ToList();
                    // Workers 1 and 2 both have such a period that day.
                    Assert.Equal(new[] { 1, 2 }, filas.Select(r => (int)((DataRowView)r.DataBoundItem)["IDTrabajador"]).OrderBy(i => i));
                    DobleClic(rejilla, filas.First(r => (int)((DataRowView)r.DataBoundItem)["IDTrabajador"] == 1));
                });
                // The opened window is for worker 1 and shows the searched day.
                Assert.Equal(1, abierta.Trabajador.IDPersona);
                Assert.Equal(dia, abierta.FechaMostrada);
                v.Close();
            }
        }

        [Fact]
        public void UnJustificanteSubidoSeListaYSeAbreSoloParaVerlo()
        {
            using (var dc = new BDDataContext())
            {
                // Its attachment is a PDF, a type this machine has no icon registered for.
                var adjunto = new PAC_Imagen();
                adjunto.EscribirFichero("parte.pdf", new byte[] { 37, 80, 68, 70 });
                // Inserts a document for person 1 with the attachment, so the justification search
                // lists it.
                dc.DOC_Documentos.InsertOnSubmit(new DOC_Documento { Nombre = "Parte médico", FechaSubida = DateTime.Now, IDModulo = 11000, PAC_Persona = dc.PAC_Personas.First(p => p.ID == 1), PAC_Imagen = adjunto });
                dc.SubmitChanges();
            }
            using (var anfitrion = NuevoAnfitrion())
            {
                var v = (FSupervision)anfitrion.PrepararVentana(typeof(FSupervision));
                FGestionDocumentalEdicion abierta = null;
                // The handler keeps the document window opened by the double-click and returns
                // false.
                Con(d => { abierta = d.Control as FGestionDocumentalEdicion; return false; }, p => true, () =>
                {
                    v.Show();
                    Pulsar(Buscar<KryptonButton>(v, "_BBuscarJustificantes"));
                    var rejilla = Buscar<DataGridView>(Buscar<KryptonHeaderGroup>(v, "_HGResultadosJustificantes"));
                    DobleClic(rejilla, rejilla.Rows.Cast<DataGridViewRow>().Single(r => (string)((DataRowView)r.DataBoundItem)["Nombre"] == "Parte médico"));
                });
                Assert.Equal("Parte médico", abierta.Documento.Nombre);
                // The document opens with its image read-only.
                Assert.True(abierta.ImagenSoloLectura);
                v.Close();
            }
        }

        [Fact]
        public void LosPeriodosDeUnDiaSeCorrigenConUnaAlternativaUnComentarioYUnFichajeDeshabilitado()
        {
            // The earliest day of calendar 2.
            var dia = (DateTime)Leer("SELECT MIN(Fecha) FROM PREA_DiasCalendario WHERE IDCalendario = 2");
            using (var dc = new BDDataContext())
            {
                var luis = dc.TRA_Trabajadors.First(t => t.IDPersona == 2);
                // The chain starts in the periods window. Pressing Comentario opens the comment
                // window, and double-clicking the day opens the daily window. There, applying
                // alternative 2 and editing a processed punch that has a real punch opens the
                // punch window.
                Con(d =>
                {
                    switch (d.Control)
                    {
                        case FGestionPeriodosTrabajados periodos:
                            var horas = Buscar<CtrlHorasTrabajadas>(periodos);
                            horas.CurrentCell = horas.Rows.Cast<DataGridViewRow>().First(r => (DateTime)r.Tag == dia).Cells[0];
                            Pulsar(Todos<Button>(periodos).First(b => b.Text == "Comentario"));
                            DobleClic(horas, horas.Rows.Cast<DataGridViewRow>().First(r => (DateTime)r.Tag == dia));
                            return true;
                        case FGestionComentarioFecha comentario:
                            comentario.Comentario = "Cita médica";
                            return true;
                        case FInformacionDiaria informacion:
                            var alternativa = Buscar<ComboBox>(informacion, "_AlternativaSeleccionada");
                            alternativa.SelectedValue = 2;
                            Pulsar(Buscar<KryptonButton>(informacion, "_BotonAplicar"));
                            var fichajes = Buscar<DataGridView>(informacion, "_CtrlFichajesProcesados");
                            // Only rows whose Tag is a FichajeProcesado with a real punch qualify.
                            fichajes.CurrentCell = fichajes.Rows.Cast<DataGridViewRow>().First(r => r.Tag is ProcesadorFichajesLib.FichajeProcesado f && f.Real != null).Cells[0];
                            Lanzar(Buscar<PGControlPanelGestion>(informacion, "_PGControlPanelGestion"), "BotonEditarPulsado");
                            return true;
                        case FGestionFichajeProcesado fichaje:
                            var campos = Buscar<GestorClase>(fichaje);
                            // Without an incidence type, the nearest expected punches of any type are offered.
                            var tipo = campos["TipoIncidencia"].Valor;
                            // Clearing the incidence type must still leave options in AsociadoCon.
                            // The original type is restored before disabling the punch.
                            campos["TipoIncidencia"].Valor = null;
                            Assert.NotEmpty((IEnumerable<object>)((GestorClase.CampoCombo)campos["AsociadoCon"]).DataSource);
                            campos["TipoIncidencia"].Valor = tipo;
                            campos["Deshabilitado"].Valor = true;
                            return true;
                        default:
                            return true;
                    }
                }, p => true, () =>
                {
                    // The window is built directly on the shared context dc. GuardarCambios runs
                    // only if the modal dialog returns true.
                    var ventana = new FGestionPeriodosTrabajados { Trabajador = luis, ConexionDatos = dc, FechaMostrada = dia, IdTrabajadores = new List<int> { 2 } };
                    using (var modal = new PGDialogoModal())
                        if (modal.Mostrar("", "", ventana)) ventana.GuardarCambios();
                });
            }
            Assert.Equal("Cita médica", Leer("SELECT Texto FROM PREA_ComentarioJornada WHERE IDTrabajador = 2 AND Fecha = @p0", dia));
            // Alternative 2 is stored as the fixed mark group for that day.
            Assert.Equal(2, Leer("SELECT IDGrupoMarca FROM PREA_GrupoMarcasFijado WHERE IDTrabajador = 2 AND Fecha = @p0", dia));
            // string_agg and the ::text and ::date casts are PostgreSQL syntax. The expected
            // punches for that day come back as one string sorted by Minutos.
            Assert.Equal("480,900", Leer("SELECT string_agg(Minutos::text, ',' ORDER BY Minutos) FROM PREA_FichajeTeorico WHERE IDTrabajador = 2 AND Fecha::date = @p0", dia));
            // Exactly one of worker 2's punches that day is saved as disabled.
            Assert.Equal(1L, Leer("SELECT COUNT(*) FROM PREA_Fichaje WHERE IDTrabajador = 2 AND Deshabilitado AND Fecha::date = @p0", dia));
        }

        /// <summary>
        /// Background colour of the row whose Tag equals the given day. First throws if no row
        /// matches.
        /// </summary>
        static System.Drawing.Color Color(CtrlHorasTrabajadas horas, DateTime dia) =>
            horas.Rows.Cast<DataGridViewRow>().First(r => (DateTime)r.Tag == dia).DefaultCellStyle.BackColor;
    }
}

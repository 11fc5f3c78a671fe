/*
 * Checks the search configurations of the profile and site entities and of the control-presence
 * module's report views against the shared sample database. The helper Buscar fills one search
 * field and runs the search, and each test reads the returned DataTable. The report theory looks
 * up each view by ID, clears its date ranges and checks that rows come back with every result
 * column.
 */
using System.Data;
using System.Linq;
using Modulo_ControlPresencia;
using PGNucleo.Clases.Areas.PGBuscador;
using Xunit;

namespace Pruebas
{
    /// <summary>The searches of the entity sections and the module's report views, run on the sample data.</summary>
    [Collection("BaseDatos")]
    public class PruebasBuscadores
    {
        /// <summary>
        /// Sets the value of the one search field named by campo and runs the configuration's
        /// search. First throws InvalidOperationException when no field has that name, so a renamed
        /// field fails here and not at the assertion.
        /// </summary>
        static DataTable Buscar(PGConfigBuscador config, string campo, object valor)
        {
            // The value has to be set before Buscar is called, because the returned table is what
            // the search produces at that moment.
            config.CamposBusqueda.First(c => c.Campo == campo).Valor = valor;
            return config.Buscar();
        }

        [Fact]
        public void LosPerfilesSeFiltranPorNombreYPorSede()
        {
            // "gener" is lower-case and partial, yet only "General" is expected, so the name
            // filter is taken to match part of the name and ignore case.
            var porNombre = Buscar(new Entidad_PerfilPresencia().ConfiguracionBuscador, "Nombre", "gener");
            Assert.Equal(new[] { "General" }, porNombre.Rows.Cast<DataRow>().Select(r => (string)r["Nombre"]));
            // A fresh configuration is built so the name filter from the first search is not
            // carried over; on the sample data, site -1 is expected to hold only the profile
            // "Horario libre".
            var porSede = Buscar(new Entidad_PerfilPresencia().ConfiguracionBuscador, "IDSede", -1);
            Assert.Equal(new[] { "Horario libre" }, porSede.Rows.Cast<DataRow>().Select(r => (string)r["Nombre"]));
        }

        [Fact]
        public void LasSedesSeFiltranPorNombre()
        {
            var filas = Buscar(new Entidad_SedePresencia().ConfiguracionBuscador, "Nombre", "MADRID");
            // The ID is read before the count is checked, so an empty result fails on Rows[0]
            // instead of on Assert.Single.
            Assert.Equal(1, filas.Rows[0]["ID"]);
            Assert.Single(filas.Rows);
        }

        [Theory]
        [InlineData(11001)] [InlineData(11002)] [InlineData(11003)] [InlineData(11007)] [InlineData(11008)] [InlineData(11009)] [InlineData(11016)]
        [InlineData(11017)] [InlineData(11018)] [InlineData(11019)] [InlineData(11020)] [InlineData(11021)] [InlineData(11022)] [InlineData(11023)]
        public void CadaInformeDelModuloDevuelveFilasDeLaBaseDeDatos(int id)
        {
            // Single also fails when an ID is missing from the module's views or appears more than
            // once.
            var vista = new Modulo_ControlPresencia.Modulo_ControlPresencia().VistasInforme.Single(v => v.ID == id);
            // Only fields of type PGCampoBusqueda_RangoFecha are cleared; the other search fields
            // keep whatever value the view gives them.
            foreach (var rango in vista.ConfigBuscador.CamposBusqueda.OfType<PGCampoBusqueda_RangoFecha>()) rango.Valor = null;
            var filas = vista.ConfigBuscador.Buscar();
            Assert.NotEmpty(filas.Rows);
            // Each result field must appear as a column of the table; the field name is passed as
            // the message so a failure names the missing column.
            Assert.All(vista.ConfigBuscador.CamposResultado, c => Assert.True(filas.Columns.Contains(c.Campo), c.Campo));
        }
    }
}

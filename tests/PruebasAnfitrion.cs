/*
 * Checks what a newly built host shows from the module: its section ids and names in the order
 * shown, 14 named report views, 10 actions and the host's three workers.
 */
using System.Linq;
using Host;
using Xunit;
using static Pruebas.Interfaz;

namespace Pruebas
{
    [Collection("BaseDatos")]
    public class PruebasAnfitrion
    {
        [Fact]
        public void ElAnfitrionMuestraLosApartadosInformesTrabajadoresYAccionesDelModulo()
        {
            using (var anfitrion = NuevoAnfitrion())
            {
                // The sections are in display order, which is not the order of their ids.
                Assert.Equal(new[] { 11001, 11003, 11004, 11002 }, anfitrion.Modulo.Apartados.Select(a => a.ID));
                Assert.Equal(new[] { "Perfiles", "Sedes", "Supervisión", "Configuración" }, anfitrion.Modulo.Apartados.Select(a => a.Nombre));
                Assert.Equal(14, anfitrion.Modulo.VistasInforme.Count);
                Assert.All(anfitrion.Modulo.VistasInforme, v => Assert.False(string.IsNullOrEmpty(v.Nombre)));
                Assert.Equal(10, anfitrion.Acciones().Count);
                // Trabajadores is static, so the worker list is read from the type and not from
                // the instance.
                Assert.Equal(new[] { "García López, Ana", "Martín Pérez, Luis", "Ruiz Sanz, Marta" }, Anfitrion.Trabajadores().Select(t => t.Value));
            }
        }
    }
}

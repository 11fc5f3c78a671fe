using System;
using System.Linq;
using BD;
using Modulo_ControlPresencia;
using PGNucleo;
using Xunit;

namespace Pruebas
{
    /// <summary>The data layer as the module's entities drive it.</summary>
    [Collection("BaseDatos")]
    public class PruebasDatos
    {
        [Fact]
        public void UnaSedeNuevaSeGuardaConLoQueCuelgaDeEllaYOtroContextoSoloLaVeTrasGuardar()
        {
            using (var entidad = new Entidad_SedePresencia())
            {
                entidad.NuevoBD();
                entidad.SedeActual.Nombre = "Sevilla";
                using (var otro = new BDDataContext())
                    Assert.False(otro.PREA_Sedes.Any(s => s.Nombre == "Sevilla"));
                entidad.GuardarBD();
            }
            using (var dc = new BDDataContext())
            {
                var sede = dc.PREA_Sedes.Single(s => s.Nombre == "Sevilla");
                Assert.True(sede.CalendarioAsociado.ID > 0);
                Assert.Equal(-1, sede.CalendarioAsociado.CalendarioPadre.ID);
                var perfil = sede.PREA_Perfil_Sedes.Single().PREA_Perfil;
                Assert.True(perfil.EsHorarioLibre);
                Assert.Equal("Horario libre Sevilla", perfil.Nombre);
                Assert.Same(sede.CalendarioAsociado, perfil.CalendarioAsociado.CalendarioPadre);
                Assert.Same(perfil, dc.PREA_Perfils.First(p => p.ID == perfil.ID));
            }
        }

        [Fact]
        public void UnCambioYUnBorradoLleganALaBaseDeDatos()
        {
            int id;
            using (var entidad = new Entidad_SedePresencia())
            {
                entidad.NuevoBD();
                entidad.SedeActual.Nombre = "Bilbao";
                entidad.GuardarBD();
                id = entidad.SedeActual.ID;
            }
            using (var entidad = new Entidad_SedePresencia())
            {
                entidad.CargarBD(id);
                entidad.SedeActual.Nombre = "Bilbao centro";
                entidad.GuardarBD();
            }
            Assert.Equal("Bilbao centro", BaseDatosPruebas.Leer("SELECT Nombre FROM PREA_Sede WHERE ID = " + id));
            PGMessageBox.RespuestaPrueba = (tipo, texto) => true;
            try
            {
                using (var entidad = new Entidad_SedePresencia())
                {
                    entidad.CargarBD(id);
                    Assert.True(entidad.Eliminar(id));
                }
            }
            finally { PGMessageBox.RespuestaPrueba = null; }
            Assert.Equal(0L, BaseDatosPruebas.Leer("SELECT COUNT(*) FROM PREA_Sede WHERE ID = " + id));
            Assert.Equal(0L, BaseDatosPruebas.Leer("SELECT COUNT(*) FROM PREA_Perfil WHERE Nombre = 'Horario libre Bilbao'"));
        }

        [Fact]
        public void ElLimiteDeLicenciaCuentaLasAsignacionesPendientesDelContexto()
        {
            string error = null;
            PGMessageBox.RespuestaPrueba = (tipo, texto) => { error = texto; return true; };
            try
            {
                using (var dc = new BDDataContext())
                {
                    int guardadas = dc.PREA_Perfil_Trabajadors.Count();
                    var marta = dc.TRA_Trabajadors.First(t => t.IDPersona == 3);
                    marta.AsignarPerfilPresencia(dc, dc.PREA_Perfils.First(p => p.ID == 1), DateTime.Today);
                    Assert.Equal(1, dc.GetChangeSet().Inserts.Count(x => x is PREA_Perfil_Trabajador));
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas + 1, dc));
                    Assert.False(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas, dc));
                    Assert.NotNull(error);

                    var ana = dc.TRA_Trabajadors.First(t => t.IDPersona == 1);
                    ana.DesasignarPerfilPresencia(dc, DateTime.Today);
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas, dc));
                    Assert.False(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(PGLicencia.TramoSinElementos, dc));
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(PGLicencia.TramoSinLimite, dc));
                }
            }
            finally { PGMessageBox.RespuestaPrueba = null; }
        }
    }
}

/*
 * Checks how the licence limit for presence users counts assignments that are still pending in a
 * data context. One BDDataContext assigns a profile and then removes another, without saving, and
 * ValidarLimiteUsuariosPresencia is called after each step with limits placed around the saved
 * count. PGMessageBox.RespuestaPrueba captures the message of a failed check and is reset in
 * finally so other tests see the normal message box.
 */
using System;
using System.Linq;
using BD;
using Modulo_ControlPresencia;
using PGNucleo;
using Xunit;

namespace Pruebas
{
    /// <summary>The data layer as the module's licence check reads it: pending inserts and deletes of the context.</summary>
    [Collection("BaseDatos")]
    public class PruebasDatos
    {
        [Fact]
        public void ElLimiteDeLicenciaCuentaLasAsignacionesPendientesDelContexto()
        {
            string error = null;
            // Captures the text of any message box and answers it positively, so a failed limit
            // check can be seen through error.
            PGMessageBox.RespuestaPrueba = (tipo, texto) => { error = texto; return true; };
            try
            {
                using (var dc = new BDDataContext())
                {
                    // Counts the assignments already saved, before the context holds any pending
                    // change.
                    int guardadas = dc.PREA_Perfil_Trabajadors.Count();
                    var marta = dc.TRA_Trabajadors.First(t => t.IDPersona == 3);
                    // The assignment is only added to the context and is not submitted, so the
                    // database count stays at guardadas.
                    marta.AsignarPerfilPresencia(dc, dc.PREA_Perfils.First(p => p.ID == 1), DateTime.Today);
                    // Exactly one pending PREA_Perfil_Trabajador insert must come from the
                    // assignment.
                    Assert.Equal(1, dc.GetChangeSet().Inserts.Count(x => x is PREA_Perfil_Trabajador));
                    // With the pending insert there are guardadas + 1 users, so a limit of
                    // guardadas + 1 passes while a limit of guardadas fails and shows a message.
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas + 1, dc));
                    Assert.False(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas, dc));
                    Assert.NotNull(error);

                    var ana = dc.TRA_Trabajadors.First(t => t.IDPersona == 1);
                    // Removing Ana's profile cancels out the pending insert, so the check against
                    // guardadas passes again.
                    ana.DesasignarPerfilPresencia(dc, DateTime.Today);
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(guardadas, dc));
                    // The two special tiers of PGLicencia are expected to behave as opposites:
                    // TramoSinElementos fails and TramoSinLimite passes with the same context.
                    Assert.False(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(PGLicencia.TramoSinElementos, dc));
                    Assert.True(Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(PGLicencia.TramoSinLimite, dc));
                }
            }
            finally { PGMessageBox.RespuestaPrueba = null; }
        }
    }
}

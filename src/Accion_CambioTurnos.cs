/*
 * Opens the shift-exchange form for a worker and commits its changes when the dialog is accepted.
 * The worker must exist and have a presence profile, and the session user must have permission
 * over the worker. These checks run in that order, so a worker without a profile gets the profile
 * message even if the user lacks permission. The form receives both the worker entity and the data
 * context that loaded it. Its edits are therefore tracked in that context and saved by the single
 * SubmitChanges after the dialog is accepted.
 */
using BD;
using PAComun.Clases;
using PGNucleo;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigAtributosInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigColumnasInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigGrupoInforme;
using PGNucleo.Clases.Areas.PGSQL;
using PGNucleo.Recursos;
using PAComun.Buscadores;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;
using PAComun.Recursos;

namespace Modulo_ControlPresencia
{
    public class Accion_CambioTurnos : PGAccionApartado
    {
        public override int IDApartado
        {
            get { return 1002; }
        }

        public override string Grupo
        {
            get { return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_CalendarioYFichajes; }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_IntercambioDeTurnos;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_PermiteIntercambiarUnTurnoDelTrabajadorPorElDe_Etc;
            }
        }

        public override int Posicion
        {
            get
            {
                return 4;
            }
        }

        public override System.Drawing.Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Presencia_Incidencia, PGTipoIcono.Calendario, TamañoImagenPorDefecto);
            }
        }

        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            BDDataContext bd = new BDDataContext();
                TRA_Trabajador trabajador = bd.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idEntidad.Value);

                if (trabajador == null)
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_NoSeHaPodidoEncontrarAlTrabajadorIndicadoEnLaB_Etc);
                    return;
                }

                // Shifts come from the presence profile, so a worker without one is refused with
                // an explanation of what to do first.
                if (trabajador.PerfilPresenciaAsociado == null)
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElTrabajadorNoTieneNingunPerfilDePresenciaAsoc_Etc 
                        + " " + global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ParaPoderModificarSusTurnosDebeAsociarleUnPerf_Etc);
                    return;
                }

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, trabajador.IDPersona))
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                FIntercambioTurnos fTur = new FIntercambioTurnos();
                fTur.Trabajador = trabajador;
                // The form shares this context, so the worker entity it edits belongs to the same
                // change tracker that is submitted below.
                fTur.DC = bd;                

                PGDialogoModal dialogo = new PGDialogoModal();                
                if (dialogo.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_IntercambioDeTurnosDe + " " + trabajador.PAC_Persona.NombreCompleto, "", fTur))
                {
                    // Only an accepted dialog submits; after a cancel, the form's tracked edits
                    // are never submitted.
                    bd.SubmitChanges();
                }
                dialogo.Dispose();            
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }
    }
}

/*
 * Opens a worker's presence calendar in a modal dialog and saves the calendar's changes when the
 * dialog is accepted. The worker must exist and the session user must have permission over the
 * worker. A worker without a presence profile gets a temporary profile link with IDPerfil -1 that
 * is committed to the database. The calendar is then shown read-only, and the temporary link is
 * deleted and committed again once the dialog closes, whether it was accepted or not.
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
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public class Accion_CalendarioTrabajador : PGAccionApartado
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
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_CalendarioDelTrabajador;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_PermiteModificarElCalendarioDelTrabajador;
            }
        }

        public override int Posicion
        {
            get
            {
                return 3;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.ModoVisualizacion_Planning, PGTipoIcono.Calendario, TamañoImagenPorDefecto);
            }
        }

        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            PGLog.LogInfo("Buscando  el trabajador en la bD");
            using (BDDataContext bd = new BDDataContext())
            {
                TRA_Trabajador trabajador = bd.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idEntidad.Value);

                if (trabajador == null)
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_NoSeHaPodidoEncontrarAlTrabajadorIndicadoEnLaB_Etc);
                    return;
                }

                PGLog.LogInfo("Comprobando si tiene permisos");
                // The null first argument is passed as-is; permission is checked against the
                // worker's person ID.
                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, trabajador.IDPersona))
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                PGLog.LogInfo("Comprobando si tiene perfil");
                bool soloLectura=false;
                // The temporary link is committed before FCalendario opens, because the form is
                // given only the worker ID and not this data context.
                if(trabajador.PerfilPresenciaAsociado == null)
                {
                    trabajador.PREA_Perfil_Trabajador = new PREA_Perfil_Trabajador();
                    // -1 marks the placeholder link; the flag set below makes the calendar
                    // read-only while it exists.
                    trabajador.PREA_Perfil_Trabajador.IDPerfil = -1;
                    bd.SubmitChanges();
                    soloLectura = true;
                }

                PGLog.LogInfo("Creando ventana de calendario");

                FCalendario fCal = new FCalendario();
                fCal.IDTrabajador = idEntidad.Value;
                fCal.SoloLectura = soloLectura;

                PGDialogoModal dialogo = new PGDialogoModal();
                PGLog.LogInfo("Mostrando ventana de calendario");
                if (dialogo.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_GestionDelCalendarioDePresenciaDe + " " + trabajador.PAC_Persona.NombreCompleto, "", fCal))
                {
                    // The calendar's edits are saved only when the dialog is accepted.
                    fCal.GuardarCambios();
                }
                dialogo.Dispose();

                //Eliminamos el perfil temporal
                if (soloLectura)
                {
                    bd.PREA_Perfil_Trabajadors.DeleteOnSubmit(trabajador.PREA_Perfil_Trabajador);
                    trabajador.PREA_Perfil_Trabajador = null;
                    bd.SubmitChanges();
                }
            }
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }
    }
}

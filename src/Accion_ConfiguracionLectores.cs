/*
 * Shared base for the actions that edit a person's fingerprint-reader settings. Derived classes
 * supply the section ID and the two switches from Accion_ConfigurarLectores. EjecutarAccion loads
 * the person and, only when EsModuloPresencia is true, also requires a presence profile and the
 * user's permission over the worker. It then opens FConfigLectores on the same data context. The
 * accept handler validates the form and copies its control values into the entities, and the
 * context is submitted only when the dialog is accepted.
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

namespace Modulo_ControlPresencia
{
    public abstract class Accion_ConfiguracionLectores : Accion_ConfigurarLectores
    {
        public override string Grupo
        {
            get { return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_LectoresDeHuellaIbernex; }
        }
        public override string Nombre
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ConfiguracionDeLectores;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_IntroducirTodaLaInformacionNecesariaParaQueTra_Etc;
            }
        }

        public override System.Drawing.Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(global::Modulo_ControlPresencia.Properties.Resources.Kimaldi_Lector, PGTipoIcono.Anadir, TamañoImagenPorDefecto);
            }
        }

        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            BDDataContext bd = new BDDataContext();
            PAC_Persona persona = bd.PAC_Personas.FirstOrDefault(o => o.ID == idEntidad.Value);
            if (persona == null)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ErrorBuscandoALaPersonaSeleccionada);
                return;
            }

            //Comprobamos si el trabajador tiene perfil y si tenemos permiso sobre el.
            if(EsModuloPresencia)
            {
                // Only in presence mode is the person treated as a worker, through TRA_Trabajador.
                // Without a profile the reader settings cannot be edited.
                if (persona.TRA_Trabajador.PerfilPresenciaAsociado == null)
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElTrabajadorNoTieneNingunPerfilDePresenciaAsoc_Etc + " " + 
                        global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ParaEditarLaInformacionDeConfiguracionDeLosLec_Etc);
                    return;
                }

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, persona.ID))
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }
            }

            FConfigLectores fLector = new FConfigLectores();            
            fLector.Persona = persona;
            fLector.DC = bd;
            // Passes on the derived class's choice of whether Virdi reader settings appear in the
            // form.
            fLector.MostrarConfigLectoresVirdi = MostrarConfigLectoresVirdi;

            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar+=new PGDialogoModal.Delegate_General(d_OnAceptar);

            bool resultado = dialogo.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ConfiguracionDeLectoresDeHuellaDeIbernex + " " + persona.NombreCompleto,
                global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_IntroduzcaLosParametrosDeConfiguracionParaLosL_Etc, fLector);
            dialogo.Dispose();

            // The dialog has already been disposed at this point, but the values were copied into
            // the entities by d_OnAceptar before it closed.
            if (resultado)
            {
                bd.SubmitChanges();
            }
        }

        /// <summary>
        /// Accept handler: returning false keeps the user from accepting invalid input. Control
        /// values are written into the entities only after Validar succeeds, so an invalid form
        /// changes nothing.
        /// </summary>
        bool d_OnAceptar(object sender)
        {
            FConfigLectores fLector = (sender as PGDialogoModal).Control as FConfigLectores;
            if (fLector.Validar())
            {
                fLector.LeerDatosDeControles();
                return true;
            }
            return false;
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }

    }
}

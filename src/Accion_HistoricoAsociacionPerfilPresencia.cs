/*
 * Read-only action that shows a worker's history of presence-profile assignments in a report
 * viewer. If the worker is not found it throws rather than warning, and it warns and stops if the
 * session user lacks permission over the worker. It builds the search configuration from
 * BuscadoresPresencia for that worker and copies its title and description to the viewer. The
 * viewer shows the search panel and the header, and does not allow switching to another report.
 * The report is loaded and the search run before the viewer is shown modally, and ModificaDatos is
 * false because nothing is saved.
 */
using BD;
using PAComun.Buscadores;
using PAComun.Clases;
using PAComun.Properties;
using PGNucleo;
using System.Drawing;
using System.Linq;

namespace Modulo_ControlPresencia
{
    public class Accion_HistoricoAsociacionPerfilPresencia : PGAccionApartado
    {
        public override int IDApartado
        {
            get { return 1002; }
        }

        public override string Grupo
        {
            get { return global::Modulo_ControlPresencia.Properties.Resources.Modulo_ControlPresencia_Perfiles; }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_HistoricoDePerfiles;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_MuestraUnListadoConElHistoricoDeLaAsignacionDe_Etc;
            }
        }

        public override int Posicion
        {
            get
            {
                return 2;
            }
        }

        public override Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(Resources.Apartado_PerfilPresencia, PGTipoIcono.Historico, TamañoImagenPorDefecto);
            }
        }

        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (BDDataContext bd = new BDDataContext())
            {
                TRA_Trabajador trabajador = bd.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idEntidad.Value);

                // Unlike the calendar action, a missing worker is reported by throwing
                // PGExcepcion_ElementoNoEncontrado instead of showing a warning.
                if (trabajador == null)
                    throw new PGExcepcion_ElementoNoEncontrado(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_NoSeHaPodidoEncontrarAlTrabajadorIndicadoEnLaB_Etc);

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, trabajador.IDPersona))
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                // The search configuration is built for this specific worker, so the history shown
                // is limited to that worker.
                PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador configBuscador = BuscadoresPresencia.BuscadorHistoricoPerfilesPresencia(trabajador);
                PGVisorInformes visor = new PGVisorInformes()
                {
                    MostrarBuscador = true,
                    PermitirCambiarDeInforme = false
                };

                visor.Titulo = configBuscador.Titulo;
                visor.Descripcion = configBuscador.Descripcion;
                visor.MostrarCabecera = true;

                // The using block disposes the viewer once the modal window is closed.
                using (visor)
                {
                    // The report must be loaded before EjecutarBusqueda runs; both happen before
                    // ShowDialog, so results are already present when the window opens.
                    visor.CargarInforme(configBuscador, null);
                    visor.EjecutarBusqueda();
                    visor.ShowDialog();
                }
            }
        }

        public override bool ModificaDatos
        {
            get { return false; }
        }
    }
}

/*
 * Wraps one site record from the data context DC so it can be created, loaded, saved, deleted and
 * searched. NuevoBD or CargarBD must run first to set _SedeActual. ID, Eliminar, GuardarBD and
 * NombreElemento read that field without a null check. Rows change only at SubmitChanges, which
 * GuardarBD and Eliminar call. ConfiguracionBuscador works apart from the field and searches the
 * PREA_Sede view by name.
 */
using BD;
using Modulo_ControlPresencia.Properties;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Linq;

namespace Modulo_ControlPresencia
{
    class Entidad_SedePresencia : PGEntidadBD
    {
        private PREA_Sede _SedeActual;
        public PREA_Sede SedeActual
        {
            get => _SedeActual;
            set => _SedeActual = value;
        }
        public override void NuevoBD()
        {
            // The site starts with an empty name and two resource texts, and is only queued here.
            // No row is written until GuardarBD calls SubmitChanges.
            _SedeActual = PREA_Sede.CrearSede(DC, "", Resources.Entidad_SedePresencia_HorarioLibre, Resources.Entidad_SedePresencia_PerfilQueSeAsignaCuandoUnTrabajadorNoTieneHora_Etc);
            DC.PREA_Sedes.InsertOnSubmit(_SedeActual);
        }

        public override void CargarBD(int id)
        {
            // FirstOrDefault gives null when no row has this id, and the check below turns that
            // into a not-found exception.
            _SedeActual = DC.PREA_Sedes.FirstOrDefault(x => x.ID == id);

            if (_SedeActual == null || _SedeActual.ID != id)
            {
                throw new PGExcepcion_ElementoNoEncontrado();
            }
        }

        public override int? ID => _SedeActual.ID;

        public override PGConfigBuscador ConfiguracionBuscador
        {
            get
            {
                return new PGConfigBuscadorSQL
                {
                    VistaSQL = "PREA_Sede",
                    Titulo = Resources.Entidad_SedePresencia_BuscadorDeSedes,
                    Descripcion = Resources.Entidad_SedePresencia_MuestraUnListadoConTodasLasSedesQueSeUtilazara_Etc,

                    CamposBusqueda =
                    {
                        PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Nombre", Resources.Entidad_PerfilPresencia_Nombre),Resources.Entidad_SedePresencia_NombreDeLaSedeABuscar)
                    },

                    CampoID = "ID",
                    CamposResultado =
                    {
                        new PGCampoResultado("ID", "ID", false),
                        new PGCampoResultado("Nombre", Resources.Entidad_PerfilPresencia_Nombre),
                        new PGCampoResultado("Descripcion", Resources.Entidad_PerfilPresencia_Descripcion),
                    },
                };
            }
        }

        /// <summary>
        /// The id argument is not read; the checks use _SedeActual. An ID of 0 means the site was
        /// never saved, so it returns false with no message. The steps run in order, and the row is
        /// removed only after the in-use check passes and the user confirms.
        /// </summary>
        public override bool Eliminar(int id)
        {
            //No se permite eliminar ni editar los elementos pertenecientes para el sistema
            if (_SedeActual.ID == -1)
            {
                PGMessageBox.Avisar(Resources.Entidad_SedePresencia_LaSedeSeleccionadaEsUnElementoDeSistemaYNoSePu_Etc);
                return false;
            }
            if (_SedeActual.ID == 0)
            {
                return false;
            }
            // Si no esta en uso y el usuario confirma la elimina de la BD
            if (_SedeActual.EstaEnUso(DC))
            {
                PGMessageBox.Avisar(Resources.Entidad_SedePresencia_LaSedeActualEstaSiendoUtilizadaActualmentePara_Etc);
                return false;
            }
            if (!PGMessageBox.Preguntar(Resources.Entidad_SedePresencia_EstaAccionEliminaraCompletamenteTodaLaInformac_Etc))
            {
                return false;
            }
            _SedeActual.EliminarDeBD(DC);
            DC.SubmitChanges();
            return true;
        }

        public override void GuardarBD()
        {
            try
            {
                // The calendar is renamed on every save. For a site named Norte, it gets the
                // calendar resource text, a space, then Norte.
                _SedeActual.CalendarioAsociado.Descripcion = Resources.Entidad_SedePresencia_CalendarioDeLaSede + " " + _SedeActual.Nombre;
                if (_SedeActual.ID == 0)
                {
                    //Al crear una sede, crea automaticamente un perfil que es el que esta asociado por defecto a ella
                    //el nombre de este perfil se completa con el de la sede
                    //por defecto el perfil es horario libre.
                    _SedeActual.PREA_Perfil_Sedes.First(x => x.PREA_Perfil.EsHorarioLibre).PREA_Perfil.Nombre += _SedeActual.Nombre;
                }
                DC.SubmitChanges();
            }
            catch
            {
                // The exception is rethrown unchanged, so the caller sees the original stack
                // trace.
                throw;
            }
        }

        public override void Validar()
        {
        }

        public override string NombreTipo => "Sede";
        public override string NombreElemento => _SedeActual.Nombre;        
    }
}

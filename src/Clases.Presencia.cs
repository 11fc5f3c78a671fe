/*
 * Registers the presence-control module with the host program. It exposes fixed identity values
 * (ID, name, help file, description, image, position, section and licence flag) and two
 * catalogues. ListaApartados pairs each section's ID, texts and image with the form type that
 * opens it. ListaVistasInforme wraps finder configurations from BuscadoresPresencia as report
 * views, taking each view's name and description from its configuration. The catalogues are
 * rebuilt on every read and no state is kept between calls.
 */
using System.Collections.Generic;
using BD;
using PAComun;

namespace Modulo_ControlPresencia
{
    public class Modulo_ControlPresencia : PGNucleo.PGModulo
    {
        #region PGModulo

        /// <summary>
        /// Forma de identificar a este módulo dentro del Programa Gestor
        /// Asignar un ID distinto de otros módulos
        /// </summary>
        public override int ID
        {
            get
            {
                // The section and report view IDs below are also five-digit numbers starting at
                // 11001, just above this module ID.
                return (11000);
            }
        }

        /// <summary>
        /// Nombre del módulo que indentificará a este módulo dentro del Programa Gestor
        /// </summary>
        public override string Nombre
        {
            get
            {
                // Read from the project's resources, so the text follows the resource culture in
                // effect rather than being fixed here.
                return Properties.Resources.Modulo_ControlPresencia_ControlDePresencia;
            }
        }

        /// <summary>
        /// Devuelve el nombre del fichero de ayuda
        /// </summary>
        public override string NombreFicheroManual
        {
            get
            {
                // Uses the first two letters of the culture name as the language, for example
                // "fr-FR" gives "fr" and "es-ES" gives "es". This is CurrentCulture, the
                // formatting culture, not CurrentUICulture, so regional settings pick the manual.
                string __Cultura = System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2);

                // Only French gets its own manual.
                if (__Cultura == "fr")
                {
                    return "Chapitre.Controle.Presence.pdf";

                }
                else
                {
                    // Every other language falls through to this file, for example "en" from
                    // "en-US" or "es" from "es-ES".
                    return "Capitulo.Control.de.Presencia.pdf";
                }
            }
        }

        /// <summary>
        /// Descripción general de este módulo
        /// </summary>
        public override string Descripcion
        {
            get
            {
                // Same resource string as the Perfiles section's description in ListaApartados.
                return Properties.Resources.Modulo_ControlPresencia_ApartadoPerfilesDescripcion;
            }
        }

        /// <summary>
        /// Imagen del módulo
        /// </summary>
        public override global::System.Drawing.Image Imagen
        {
            get
            {
                // Taken from the shared PAComun resources, not this project's, and it is the same
                // image used for the Perfiles section.
                return PAComun.Properties.Resources.Apartado_PerfilPresencia;
            }
        }

        /// <summary>
        /// Posición del módulo en la lista de módulos del PG
        /// </summary>
        public override int Posicion
        {
            get
            {
                return (2);
            }
        }

        public override int IDSeccion
        {
            get
            {
                return 5;
            }
        }

        /// <summary>
        /// Builds a new list of four sections on each read. ClaseFormulario stores the form's Type,
        /// not an instance, so this getter creates no form.
        /// </summary>
        protected override List<PGNucleo.PGApartado> ListaApartados
        {
            get
            {
                List<PGNucleo.PGApartado> Lista = new List<PGNucleo.PGApartado>();

                // The first section, Perfiles. Its name, description and image come from
                // resources.
                PGNucleo.PGApartado Apartado = new PGNucleo.PGApartado();
                Apartado.ID = 11001;
                Apartado.Nombre = Properties.Resources.Modulo_ControlPresencia_Perfiles;
                Apartado.Descripcion = Properties.Resources.Modulo_ControlPresencia_ApartadoPerfilesDescripcion;
                Apartado.Posicion = 1;
                Apartado.Imagen = PAComun.Properties.Resources.Apartado_PerfilPresencia;
                Apartado.ClaseFormulario = typeof(FEntidad_PerfilPresencia);
                Lista.Add(Apartado);

                // A fresh instance is required here. The list holds references, so changing the
                // previous object would overwrite the entry already added.
                Apartado = new PGNucleo.PGApartado();
                Apartado.ID = 11002;
                Apartado.Nombre = Properties.Resources.Modulo_ControlPresencia_Configuracion;
                Apartado.Descripcion = Properties.Resources.FConfiguracion_ConfiguracionDelModuloDeControlDePresencia;
                // Position 4 although it is added second. Entries go in with Posicion 1, 4, 2, 3,
                // so anything that orders the sections must sort on Posicion rather than rely on
                // list order.
                Apartado.Posicion = 4;
                Apartado.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionPresencia;
                Apartado.ClaseFormulario = typeof(FConfiguracion);
                Lista.Add(Apartado);

                // The Sedes section opens the headquarters entity form.
                Apartado = new PGNucleo.PGApartado();
                Apartado.ID = 11003;
                Apartado.Nombre = Properties.Resources.Modulo_ControlPresencia_Sedes;
                Apartado.Descripcion = Properties.Resources.Modulo_ControlPresencia_PermiteGestinarLasDistintasSedesDeUnaEmpresaDe_Etc;
                Apartado.Posicion = 2;
                Apartado.Imagen = PAComun.Properties.Resources.SedePresencia;
                Apartado.ClaseFormulario = typeof(FEntidad_SedePresencia);
                Lista.Add(Apartado);

                // The Supervision section, Posicion 3, opens FSupervision.
                Apartado = new PGNucleo.PGApartado();
                Apartado.ID = 11004;
                Apartado.Nombre = Properties.Resources.Modulo_ControlPresencia_Supervision;
                Apartado.Descripcion = Properties.Resources.Modulo_ControlPresencia_PermiteFuncionesDeSupervisionCorreccionYModifi_Etc; 
                Apartado.Posicion = 3;
                Apartado.Imagen = PAComun.Properties.Resources.Apartado_SupervisionPresencia;
                Apartado.ClaseFormulario = typeof(FSupervision);
                Lista.Add(Apartado);

                return (Lista);
            }
        }

        /// <summary>
        /// Builds fourteen report views on each read. Each view calls a separate
        /// BuscadoresPresencia factory method, so every view gets its own configuration object.
        /// </summary>
        protected override List<PGNucleo.PGVistaInforme> ListaVistasInforme
        {
            get
            {
                List<PGNucleo.PGVistaInforme> __Lista = new List<PGNucleo.PGVistaInforme>();

                PGNucleo.PGVistaInforme __VistaInforme = new PGNucleo.PGVistaInforme();
                // ConfigBuscador must be set before the next two lines. Nombre and Descripcion are
                // copied from its Titulo and Descripcion, so renaming a report is done in the
                // finder configuration, not here.
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesSemanales();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                // View IDs are numbered on their own, apart from the section IDs, so 11001 to
                // 11003 appear in both lists. Within this list every ID is distinct.
                __VistaInforme.ID = 11001;
                __Lista.Add(__VistaInforme);

                // A new PGVistaInforme for each entry, for the same reason as in ListaApartados:
                // reusing the object would alter the view already added.
                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesMensuales();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11002;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesAnuales();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11003;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorQuienEstaDentro();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                // IDs are not contiguous: they jump from 11003 to 11007 and later from 11009 to
                // 11016. A new view therefore cannot take its ID from the list count or the
                // previous ID plus one.
                __VistaInforme.ID = 11007;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorTrabajadoresPerfil();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11008;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesDiarios();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11009;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesPorPeriodo();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                // From here the IDs run consecutively, 11016 to 11023, through the last entry.
                __VistaInforme.ID = 11016;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorTipoJornada();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11017;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajesCorregidos();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11018;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorJornadas();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11019;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorPlanilla();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11020;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorAltasDiferidas();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11021;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorVacacionesParciales();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11022;
                __Lista.Add(__VistaInforme);

                __VistaInforme = new PGNucleo.PGVistaInforme();
                // The last entry is the general fichajes finder, ID 11023, the highest view ID in
                // the list.
                __VistaInforme.ConfigBuscador = PAComun.Buscadores.BuscadoresPresencia.PREA_BuscadorFichajes();
                __VistaInforme.Nombre = __VistaInforme.ConfigBuscador.Titulo;
                __VistaInforme.Descripcion = __VistaInforme.ConfigBuscador.Descripcion;
                __VistaInforme.ID = 11023;
                __Lista.Add(__VistaInforme);

                return (__Lista);
            }
        }

        /// <summary>
        /// Fixed to true.
        /// </summary>
        public override bool RequiereLicencia
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}

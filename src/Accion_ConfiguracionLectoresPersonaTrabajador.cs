/*
 * Concrete reader-configuration action for the worker section. It turns on the Virdi reader
 * settings and the presence-module checks, so the base class requires a presence profile and the
 * user's permission over the worker.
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
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public class Accion_ConfiguracionLectoresPersonaTrabajador : Accion_ConfiguracionLectores
    {
        public override int IDApartado
        {
            get { return 1002; }
        }

        public override bool MostrarConfigLectoresVirdi
        {
            get { return true; }
        }

        /// <summary>
        /// True makes the base action demand a presence profile and permission over the worker
        /// before opening the form.
        /// </summary>
        public override bool EsModuloPresencia
        {
            get { return true; }
        }
    }
}

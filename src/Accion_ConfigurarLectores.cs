/*
 * Base for reader-configuration actions, declaring two switches each one must supply. One controls
 * whether the Virdi reader settings are shown, and the other controls whether the presence-module
 * checks run; Accion_ConfiguracionLectores reads both.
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
    public abstract class Accion_ConfigurarLectores : PGAccionApartado
    {
        public abstract bool MostrarConfigLectoresVirdi { get; }
        public abstract bool EsModuloPresencia { get; }
    }
}

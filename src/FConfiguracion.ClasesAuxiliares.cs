/*
 * Supports editing of working-day types in the configuration form. Wrapper classes expose database
 * entities for display and editing, and change records track pending actions on marks and groups.
 * A static validator checks one group's marks before they are accepted. One static counter hands
 * out identifiers to every wrapper and change record built with a parameterless constructor. A
 * mark record points to its group when its IdGrupo equals the group's Identificador, and
 * ValidarMarcasTipoJornada filters the mark list by that link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using PAComun;
using BD;
using System.Data.SqlClient;
using Modulo_GestionTrabajadores;
using ProcesadorFichajesLib.Config;
using ProcesadorFichajesLib;
using CtrlHorasTrabajadasLib;
using Modulo_ControlPresencia.Properties;
using ProcesadorFichajesLib.Datos;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// Wraps either an hour type or a counter so both can be listed and reordered together;
        /// when a counter is present it takes precedence in every property.
        /// </summary>
        private class OrdenPresentacion
        {
            private PREA_TipoHora _TipoHora;
            private PREA_Contador _Contador;

            public int ID { get { return Contador != null ? Contador.ID : TipoHora != null ? TipoHora.ID : 0; } }
            public string Codigo { get { return Contador != null ? Contador.Codigo : TipoHora != null ? TipoHora.Codigo : ""; } set { if (Contador != null) Contador.Codigo = value; else if (TipoHora != null) TipoHora.Codigo = value; } }
            public string Nombre { get { return Contador != null ? Contador.Nombre : TipoHora != null ? TipoHora.Nombre : ""; } set { if (Contador != null) Contador.Nombre = value; else if (TipoHora != null) TipoHora.Nombre = value; } }
            public string Descripcion { get { return Contador != null ? Contador.Descripcion : TipoHora != null ? TipoHora.Descripcion : ""; } }
            /// <summary>
            /// A null Posicion sorts as 10000, so hidden items fall after any shown item with a
            /// smaller position. For example, positions 3, null and 7 order as 3, 7, then the null
            /// one.
            /// </summary>
            public int Orden { get { return Contador != null ? Contador.Posicion ?? 10000 : TipoHora != null ? TipoHora.Posicion ?? 10000 : 10000; } }
            /// <summary>
            /// An item counts as shown exactly when its Posicion is set, so visibility and order
            /// are stored in one nullable field.
            /// </summary>
            public bool Mostrar { get { return Contador != null ? Contador.Posicion != null : TipoHora != null ? TipoHora.Posicion != null : false; } }
            public bool EsTipoHora { get { return Contador != null ? false : TipoHora != null; } }
            public PREA_TipoHora TipoHora { get { return _TipoHora; } }
            public PREA_Contador Contador { get { return _Contador; } }

            public OrdenPresentacion(PREA_TipoHora th)
            {
                _TipoHora = th;
            }
            public OrdenPresentacion(PREA_Contador cont)
            {
                _Contador = cont;
            }
            /// <summary>
            /// Hiding an item clears Posicion rather than keeping the number. When there is no
            /// counter, the hour type is written without a null check, so a wrapper built from a
            /// null hour type fails here.
            /// </summary>
            public void ModificarPosicion(bool mostrar, int posicion)
            {
                if (_Contador != null)
                {
                    if (mostrar)
                        _Contador.Posicion =posicion;
                    else
                        _Contador.Posicion = null;
                }
                else
                {
                    if (mostrar)
                        _TipoHora.Posicion = posicion;
                    else
                        _TipoHora.Posicion = null;
                }
            }
        }
    }

    /// <summary>
    /// The counter is static on this base class, so every derived type draws from the same sequence
    /// and identifiers are unique across all of them within the process.
    /// </summary>
    public class DaIdentificador
    {
        private static int _NextIdentificador=1;

        public static int NextIdentificador
        {
            get
            {
                // Post-increment returns the current value and then advances it, so the first read
                // yields 1 and the next yields 2.
                return _NextIdentificador++;
            }
        }
    }
    /// <summary>
    /// Adapts a working-day type for editing and gives it a process-unique Identificador, which
    /// groups reference through IdMiTipoJornada.
    /// </summary>
    public class MiTipoJornada : DaIdentificador
    {

        public int Identificador { get; set; }
        public PREA_TipoJornada TipoJornada { get; set; }
        public DateTime FechaReferencia;
        public string Nombre { get { return TipoJornada.Nombre; } }
        public string Descripcion { get { return TipoJornada.Descripcion; } }
        public string Codigo { get { return TipoJornada.Codigo; } }
        public string Color { get { return TipoJornada.Color; } }
        public int? IDTipoHora { get { return TipoJornada.IDTipoHora; } }
        public int ID { get { return TipoJornada.ID; } }
        public bool DiaCompleto { get { return TipoJornada.DiaCompleto; } }
        public bool JornadaLaboral { get { return TipoJornada.JornadaLaboral; } }
        /// <summary>
        /// A null flag in the entity reads as false here.
        /// </summary>
        public bool JornadaFlexible { get { return TipoJornada.JornadaFlexible ?? false; } }
        public bool IgnorarMarcasOptativas { get { return TipoJornada.IgnorarMarcasOptativas ?? false; } }

        /// <summary>
        /// A new working-day type starts as laboral, modifiable and deletable, with optional marks
        /// not ignored and a fixed default colour string.
        /// </summary>
        public MiTipoJornada()
        {
            Identificador = DaIdentificador.NextIdentificador;
            TipoJornada = new PREA_TipoJornada();
            TipoJornada.JornadaLaboral = true;
            TipoJornada.Modificable = true;
            TipoJornada.Eliminable = true;
            TipoJornada.IgnorarMarcasOptativas = false;
            TipoJornada.Color = "FFFF0000";
        }
    }

    /// <summary>
    /// Links a stored mark to its group by the group's Identificador, not by a database ID. Marca
    /// stays null until a stored mark is assigned.
    /// </summary>
    public class MiMarcaTipoJornada : DaIdentificador
    {
        public int Identificador { get; set; }
        public int IDMiGrupo { get; set; }
        public PREA_MarcaPeriodoTipoJornada Marca { get; set; }

        public MiMarcaTipoJornada()
        {
            Identificador = DaIdentificador.NextIdentificador;
            Marca = null;
        }
    }

    /// <summary>
    /// Marca-holding records refer to this object through IDMiGrupo, which must equal this
    /// Identificador.
    /// </summary>
    public class MiGrupo : DaIdentificador
    {
        public int Identificador { get; set; }
        public int IdMiTipoJornada { get; set; }
        public PREA_GrupoMarcaPeriodoTipoJornada Grupo { get; set; }

        public MiGrupo()
        {
            Identificador = DaIdentificador.NextIdentificador;
            Grupo = null;
        }
    }
    public class CambiosMarca : DaIdentificador
    {
        public enum TipoAccion { NoAccion, Eliminar, Modificar, Insertar }
        TipoAccion _Accion;
        /// <summary>
        /// The setter enforces a one-way progression. From NoAccion any action is accepted. From
        /// Modificar or Insertar only Eliminar is taken, so setting Modificar after Insertar leaves
        /// Insertar. Once the action is Eliminar, no later value changes it.
        /// </summary>
        public TipoAccion Accion
        {
            get { return _Accion; }
            set
            {
                switch (_Accion)
                {
                    case TipoAccion.NoAccion:
                        _Accion = value;
                        break;
                    case TipoAccion.Modificar:
                        if (value == TipoAccion.Eliminar) _Accion = value;
                        break;
                    case TipoAccion.Insertar:
                        if (value == TipoAccion.Eliminar) _Accion = value;
                        break;
                }
            }
        }

        public int Identificador { get; set; }
        public int Desplazamiento { get; set; }
        public PREA_TipoIncidencia TipoIncidencia { get; set; }
        public PREA_TipoHora TipoHora { get; set; }
        public int IdGrupo { get; set; }
        public int MinutosAsignacionPRE { get; set; }
        public int MinutosAsignacionPOST { get; set; }
        public PREA_TipoHora TipoHoraPrevioJornada { get; set; }
        public PREA_TipoHora TipoHoraFueraJornada { get; set; }
        public bool Automatico { get; set; }

        public CambiosMarca()
        {
            Identificador = DaIdentificador.NextIdentificador;
            TipoHora = null;
            TipoIncidencia = null;
            Desplazamiento = 0;
            IdGrupo = 0;
            MinutosAsignacionPRE = MinutosAsignacionPOST = 30;
            Automatico = false;
        }
        /// <summary>
        /// The copy keeps the same Identificador but starts with Accion at NoAccion, because Accion
        /// is not set. The object initializer runs the parameterless constructor first, so each
        /// copy still advances the shared counter once.
        /// </summary>
        public CambiosMarca GetCopia()
        {
            return new CambiosMarca
            {
                Identificador = Identificador,
                TipoHora = TipoHora,
                TipoIncidencia = TipoIncidencia,
                Desplazamiento = Desplazamiento,
                IdGrupo = IdGrupo,
                MinutosAsignacionPRE = MinutosAsignacionPRE,
                MinutosAsignacionPOST = MinutosAsignacionPOST,
                TipoHoraPrevioJornada = TipoHoraPrevioJornada,
                TipoHoraFueraJornada = TipoHoraFueraJornada,
                Automatico = Automatico
            };
        }

        /// <summary>
        /// Reuses the mark's Identificador instead of drawing a new one, so the change record and
        /// the mark share identity. When Marca is null, the defaults match the parameterless
        /// constructor: no types, 0 minutes and 30/30 assignment minutes.
        /// </summary>
        public CambiosMarca(MiMarcaTipoJornada marca)
        {
            Identificador = marca.Identificador;
            TipoHora = marca.Marca != null ? marca.Marca.PREA_TipoHora : null;
            TipoIncidencia = marca.Marca != null ? marca.Marca.PREA_TipoIncidencia : null;
            Desplazamiento = marca.Marca != null ? marca.Marca.Minutos : 0;
            IdGrupo = marca.IDMiGrupo;
            MinutosAsignacionPRE = marca.Marca != null ? marca.Marca.MinutosAsignacionPRE : 30;
            MinutosAsignacionPOST = marca.Marca != null ? marca.Marca.MinutosAsignacionPOST : 30;
            TipoHoraPrevioJornada = marca.Marca != null ? marca.Marca.IDTipoHoraPrevioJornadaPREA_TipoHora : null;
            TipoHoraFueraJornada = marca.Marca != null ? marca.Marca.IDTipoHoraFueraJornadaPREA_TipoHora : null;
            Automatico =  marca.Marca?.Automatico ?? false;
        }
    }

    public class CambiosGrupo : DaIdentificador
    {
        public int Identificador { get; set; }
        CambiosMarca.TipoAccion _Accion;
        public CambiosMarca.TipoAccion Accion
        {
            get { return _Accion; }
            set
            {
                switch (_Accion)
                {
                    case CambiosMarca.TipoAccion.NoAccion:
                        _Accion = value;
                        break;
                    case CambiosMarca.TipoAccion.Modificar:
                        if (value == CambiosMarca.TipoAccion.Eliminar) _Accion = value;
                        break;
                    case CambiosMarca.TipoAccion.Insertar:
                        if (value == CambiosMarca.TipoAccion.Eliminar) _Accion = value;
                        break;
                }
            }
        }
        public int IdTipoJornada { get; set; }
        public string Nombre { get; set; }
        public bool Principal { get; set; }

        public CambiosGrupo()
        {
            Identificador = DaIdentificador.NextIdentificador;
            IdTipoJornada = 0;
            Nombre = "";
            Principal = false;
        }
        public CambiosGrupo GetCopia()
        {
            return new CambiosGrupo
            {
                Identificador = Identificador,
                IdTipoJornada = IdTipoJornada,
                Nombre = Nombre,
                Principal = Principal
            };
        }

        /// <summary>
        /// grupo.Grupo must be set, since its Nombre and Principal are read without a null check.
        /// </summary>
        public CambiosGrupo(MiGrupo grupo)
        {
            Identificador = grupo.Identificador;
            IdTipoJornada = grupo.IdMiTipoJornada;
            Nombre = grupo.Grupo.Nombre;
            Principal = grupo.Grupo.Principal;
        }

    }
    static class VerificacionTipoJornada
    {
        private class MarcasVerificar
        {
            public int ID { get; set; }
            public int Minutos { get; set; }
            public int IdTipoAccion { get; set; }
            public bool Opcional { get; set; }
        }
        /// <summary>
        /// Throws an Exception with a readable message on the first rule that fails, and returns
        /// normally when the group passes or has no active marks.
        /// </summary>
        public static void ValidarMarcasTipoJornada(CambiosGrupo miGrupo,List<CambiosMarca> listaMisCambios)
        {
            List<MarcasVerificar> misMarcasDef = new List<MarcasVerificar>();

            // Only marks of this group take part, and those marked Eliminar are skipped. Each kept
            // mark must have a TipoIncidencia, since its flags are read directly.
            foreach (CambiosMarca cm in listaMisCambios.Where(x => x.IdGrupo == miGrupo.Identificador))
            {
                switch (cm.Accion)
                {
                    case CambiosMarca.TipoAccion.NoAccion:
                    case CambiosMarca.TipoAccion.Modificar:
                    case CambiosMarca.TipoAccion.Insertar:
                        misMarcasDef.Add(new MarcasVerificar { ID = cm.Identificador, Minutos = cm.Desplazamiento, Opcional = cm.TipoIncidencia.IncidenciaOptativa, IdTipoAccion = cm.TipoIncidencia.IDTipoAccion });
                        break;
                }
            }
            if (misMarcasDef.Count == 0) return;

            // Marks are checked in time order, so the order of the input list does not matter.
            List<MarcasVerificar> miListaMarcas = misMarcasDef.OrderBy(x => x.Minutos).ToList();
            if (miListaMarcas.Count > 1)
            {
                // After sorting, equal minutes sit next to each other, so one adjacent comparison
                // finds any duplicate time.
                for (int i = 0; i < miListaMarcas.Count - 1; i++)
                    if (miListaMarcas[i].Minutos == miListaMarcas[i + 1].Minutos)
                        throw new Exception(ErrorGestionMarcas(miListaMarcas[i].Minutos, Resources.FConfiguracion_HayVariasMarcasQueSeAplicanALaMismaHora));
            }
            // esEntrada means a period opened by action 0 is still open, and esPeriodoTbjo means
            // an action-2 mark inside it awaits its action-1 close. The two optional flags hold
            // the opening mark's Opcional for each level.
            bool esOpcionalEnt = false, esOpcionalSal = false, esEntrada = false, esPeriodoTbjo = false;
            MarcasVerificar mvz = null;
            for (int i = 0; i < miListaMarcas.Count; i++)
            {
                try
                {
                    mvz = miListaMarcas[i];
                }
                catch
                {
                    throw new Exception(ErrorGestionMarcas(-1, Resources.FConfiguracion_NoSeEncontroIncidenciaQueIndiqueSalidaParaElUl_Etc));
                }
                // With no open period, only action 0 may come next.
                if (!esEntrada)
                {
                    if (mvz.IdTipoAccion != 0)
                        throw new Exception(ErrorGestionMarcas(mvz.Minutos, Resources.FConfiguracion_LosPeriodosDeTrabajoDefinidosDebenComenzarConU_Etc));
                    esEntrada = true;
                    esOpcionalEnt = miListaMarcas[i].Opcional;
                    continue;
                }
                // Inside an open period: action 2 opens an inner span, action 3 is passed over,
                // and action 4 closes the period. Any other action throws.
                if (!esPeriodoTbjo)
                {
                    if (mvz.IdTipoAccion == 2)
                    {
                        esPeriodoTbjo = true;
                        esOpcionalSal = mvz.Opcional;
                        continue;
                    }
                    if (mvz.IdTipoAccion == 3)
                        continue;
                    else if (mvz.IdTipoAccion == 4)
                    {
                        // Action 4 must match the optional flag of the action-0 mark that opened
                        // the period.
                        if (mvz.Opcional != esOpcionalEnt)
                            throw new Exception(ErrorGestionMarcas(mvz.Minutos, Resources.FConfiguracion_EnElPeriodoSeHanDetectadoMarcasAsociadasAIncid_Etc));
                        esEntrada = false;
                        continue;
                    }
                    throw new Exception(ErrorGestionMarcas(mvz.Minutos, Resources.FConfiguracion_SeEstaDefiniendoUnaIncidenciaIncoherenteSinHab_Etc));

                }
                // Inside an inner span only action 1 is accepted, and it must match the optional
                // flag of its action-2 mark. esEntrada stays true, so the outer period still needs
                // an action 4. For example, actions 0, 2, 1, 4 at rising minutes pass, while 0, 2,
                // 1 ends open and fails below.
                if (mvz.IdTipoAccion == 1)
                {
                    if (esOpcionalSal != mvz.Opcional)
                        throw new Exception(ErrorGestionMarcas(mvz.Minutos, Resources.FConfiguracion_EnElPeriodoSeHanDetectadoMarcasAsociadasAIncid_Etc));
                    esPeriodoTbjo = false;
                    continue;
                }
                throw new Exception(ErrorGestionMarcas(mvz.Minutos, Resources.FConfiguracion_SeEstaDefiniendoUnaIncidenciaIncoherenteSinHab_Etc));
            }
            // A period or inner span left open at the end fails here. The list is non-empty at
            // this point, so mvz is the last mark checked.
            if (esEntrada) throw new Exception(ErrorGestionMarcas(mvz.Minutos,Resources.FConfiguracion_HayPeriodosDeTrabajoSinMarcaDeSalida));
        }

        /// <summary>
        /// Prefixes the text with the mark's time as hours and minutes, such as 545 giving 09:05.
        /// Hours are not wrapped, so 1500 gives 25:00. A negative value such as -1 gives the text
        /// with no time prefix.
        /// </summary>
        private static string ErrorGestionMarcas(int minutos, string texto)
        {
            string textoPostPend = "";
            if (minutos >= 0)
            {
                try
                {
                    textoPostPend = string.Format(Resources.FConfiguracion_Marca + " {0:D2}:{1:D2}: ", minutos / 60, minutos % 60);
                }
                catch(Exception)
                {
                    textoPostPend = "";
                }
            }
            return textoPostPend + texto;
        }
    }
}

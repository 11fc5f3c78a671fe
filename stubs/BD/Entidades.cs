// Stand-in for the data layer BD: the entities the module uses, their columns and associations (generated layout;
// business members live in the other files of this folder).
using System;
using System.Data.Linq;

namespace BD
{
    public partial class PGT_Modulo : EntidadBD
    {
        [Clave(Generada = false)] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Configuracion { get; set; }
    }

    public partial class PGT_Usuario : EntidadBD
    {
        [Clave(Generada = false)] public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public partial class PAC_Imagen : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public Binary Imagen { get; set; }
        public string Formato { get; set; }
    }

    public partial class PAC_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Apellidos { get; set; }
        public string NombreCompleto { get; set; }
        public string PIN { get; set; }
        public string Observaciones { get; set; }
        public int? IDImagen { get; set; }
        [Asociacion("IDImagen")] public PAC_Imagen PAC_Imagen { get => Ref<PAC_Imagen>(); set => SetRef(value); }
        [Asociacion("IDPersona", Inversa = true)] public TRA_Trabajador TRA_Trabajador { get => Hijo<TRA_Trabajador>(); set => SetHijo(value); }
        [Asociacion("IDPersona", Inversa = true)] public VIR_Persona VIR_Persona { get => Hijo<VIR_Persona>(); set => SetHijo(value); }
        [Asociacion("IDPersona", Inversa = true)] public ZK_Persona ZK_Persona { get => Hijo<ZK_Persona>(); set => SetHijo(value); }
        [Asociacion("IDPersona", Inversa = true)] public KIM_Persona KIM_Persona { get => Hijo<KIM_Persona>(); set => SetHijo(value); }
        [Asociacion("IDPersona", Inversa = true)] public SUP_Persona SUP_Persona { get => Hijo<SUP_Persona>(); set => SetHijo(value); }
        [Asociacion("IDPersona")] public ConjuntoEntidades<ZK_ProfaceX_Persona> ZK_ProfaceX_Personas => Set<ZK_ProfaceX_Persona>();
        [Asociacion("IDPersona")] public ConjuntoEntidades<VIR_Huella> VIR_Huellas => Set<VIR_Huella>();
        [Asociacion("IDPersona")] public ConjuntoEntidades<REC_Recurso> REC_Recursos => Set<REC_Recurso>();
        [Asociacion("IDPersonaAsociada")] public ConjuntoEntidades<DOC_Documento> DOC_Documentos => Set<DOC_Documento>();
    }

    public partial class TRA_Trabajador : EntidadBD
    {
        [Clave(Generada = false)] public int IDPersona { get; set; }
        public int? IDUsuario { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
        [Asociacion("IDTrabajador", Inversa = true)] public PREA_Perfil_Trabajador PREA_Perfil_Trabajador { get => Hijo<PREA_Perfil_Trabajador>(); set => SetHijo(value); }
        [Asociacion("IDTrabajador", Inversa = true)] public PREA_Grupo_Trabajador PREA_Grupo_Trabajador { get => Hijo<PREA_Grupo_Trabajador>(); set => SetHijo(value); }
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_Vacaciones_Trabajador> PREA_Vacaciones_Trabajadors => Set<PREA_Vacaciones_Trabajador>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_IntercambioTurno> PREA_IntercambioTurnos => Set<PREA_IntercambioTurno>();
        [Asociacion("IDTrabajadorCambio")] public ConjuntoEntidades<PREA_IntercambioTurno> IDPersonaPREA_IntercambioTurnos => Set<PREA_IntercambioTurno>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_GrupoMarcasFijado> PREA_GrupoMarcasFijados => Set<PREA_GrupoMarcasFijado>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_FichajeTeorico> PREA_FichajeTeoricos => Set<PREA_FichajeTeorico>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_Fichaje> PREA_Fichajes => Set<PREA_Fichaje>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_HistoricoPerfilTrabajador> PREA_HistoricoPerfilTrabajadors => Set<PREA_HistoricoPerfilTrabajador>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_ComentarioJornada> PREA_ComentarioJornadas => Set<PREA_ComentarioJornada>();
        [Asociacion("IDTrabajador")] public ConjuntoEntidades<PREA_Calendario> PREA_Calendarios => Set<PREA_Calendario>();
    }

    public partial class PREA_Sede : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int? IDCalendario { get; set; }
        [Asociacion("IDCalendario")] public PREA_Calendario CalendarioAsociado { get => Ref<PREA_Calendario>(); set => SetRef(value); }
        [Asociacion("IDSede")] public ConjuntoEntidades<PREA_Perfil_Sede> PREA_Perfil_Sedes => Set<PREA_Perfil_Sede>();
        [Asociacion("IDSede")] public ConjuntoEntidades<PREA_Vacaciones_Sede> PREA_Vacaciones_Sedes => Set<PREA_Vacaciones_Sede>();
    }

    public partial class PREA_Perfil : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public bool EsHorarioLibre { get; set; }
        public int TiempoNotificacionFichajePendiente { get; set; }
        public int? MinutosTeoricosDia { get; set; }
        public int? MinutosInicioJornada { get; set; }
        public int? MinutosFinJornada { get; set; }
        public int? MinutosFlexibilidad { get; set; }
        public int IDTipoHora { get; set; }
        public int? IDTipoHoraRetraso { get; set; }
        public int? IDTipoHoraAusencia { get; set; }
        public int? IDCalendario { get; set; }
        [Asociacion("IDTipoHora")] public PREA_TipoHora PREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoHoraRetraso")] public PREA_TipoHora IDTipoHoraRetrasoPREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoHoraAusencia")] public PREA_TipoHora IDTipoHoraAusenciaPREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDCalendario")] public PREA_Calendario CalendarioAsociado { get => Ref<PREA_Calendario>(); set => SetRef(value); }
        [Asociacion("IDPerfil")] public ConjuntoEntidades<PREA_Perfil_Sede> PREA_Perfil_Sedes => Set<PREA_Perfil_Sede>();
        [Asociacion("IDPerfil")] public ConjuntoEntidades<PREA_Vacaciones_Perfil> PREA_Vacaciones_Perfils => Set<PREA_Vacaciones_Perfil>();
        [Asociacion("IDPerfil")] public ConjuntoEntidades<PREA_Perfil_Trabajador> PREA_Perfil_Trabajadors => Set<PREA_Perfil_Trabajador>();
    }

    public partial class PREA_Perfil_Sede : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPerfil { get; set; }
        public int IDSede { get; set; }
        [Asociacion("IDPerfil")] public PREA_Perfil PREA_Perfil { get => Ref<PREA_Perfil>(); set => SetRef(value); }
        [Asociacion("IDSede")] public PREA_Sede PREA_Sede { get => Ref<PREA_Sede>(); set => SetRef(value); }
    }

    public partial class PREA_Perfil_Trabajador : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDPerfil { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDPerfil")] public PREA_Perfil PREA_Perfil { get => Ref<PREA_Perfil>(); set => SetRef(value); }
    }

    public partial class PREA_HistoricoPerfilTrabajador : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDPerfil { get; set; }
        public DateTime FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDPerfil")] public PREA_Perfil PREA_Perfil { get => Ref<PREA_Perfil>(); set => SetRef(value); }
    }

    public partial class PREA_Grupo : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public int? IDGrupoPadre { get; set; }
        [Asociacion("IDGrupoPadre")] public PREA_Grupo IDGrupoPadrePREA_Grupo { get => Ref<PREA_Grupo>(); set => SetRef(value); }
        [Asociacion("IDGrupo")] public ConjuntoEntidades<PREA_Grupo_Trabajador> PREA_Grupo_Trabajadors => Set<PREA_Grupo_Trabajador>();
    }

    public partial class PREA_Grupo_Trabajador : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDGrupo { get; set; }
        public bool EsResponsable { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDGrupo")] public PREA_Grupo PREA_Grupo { get => Ref<PREA_Grupo>(); set => SetRef(value); }
    }

    public partial class PREA_ControlPresencia_GrupoResponsabilidad : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDGrupo { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDGrupo")] public PREA_Grupo PREA_Grupo { get => Ref<PREA_Grupo>(); set => SetRef(value); }
    }

    public partial class PREA_TipoHora : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public decimal FactorCorreccion { get; set; }
        public string Color { get; set; }
        public bool Eliminable { get; set; }
        public bool Modificable { get; set; }
        public int? Posicion { get; set; }
        [Asociacion("IDTipoHora")] public ConjuntoEntidades<PREA_Contador> PREA_Contadors => Set<PREA_Contador>();
    }

    public partial class PREA_Contador : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public int? Posicion { get; set; }
        public int? IDTipoHora { get; set; }
        [Asociacion("IDTipoHora")] public PREA_TipoHora PREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
    }

    public partial class PREA_TipoAccion : EntidadBD
    {
        [Clave(Generada = false)] public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public partial class PREA_TipoIncidencia : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public string CodigoVirdi { get; set; }
        public int? CodigoZKTeco { get; set; }
        public string Color { get; set; }
        public bool ActivarSalida { get; set; }
        public bool IncidenciaOptativa { get; set; }
        public int IDTipoAccion { get; set; }
        public int? IDTipoHora { get; set; }
        public bool Eliminable { get; set; }
        public bool Modificable { get; set; }
        [Asociacion("IDTipoHora")] public PREA_TipoHora PREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoAccion")] public PREA_TipoAccion PREA_TipoAccion { get => Ref<PREA_TipoAccion>(); set => SetRef(value); }
        [Asociacion("IDTipoIncidencia")] public ConjuntoEntidades<PREA_ReglaNotificacion> PREA_ReglaNotificacions => Set<PREA_ReglaNotificacion>();
    }

    public partial class PREA_TipoVacacione : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
    }

    public partial class PREA_VacacionesCentro : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int Anyo { get; set; }
        public decimal Dias { get; set; }
        public int? IDTipoVacaciones { get; set; }
    }

    public partial class PREA_Vacaciones_Sede : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDSede { get; set; }
        public int Anyo { get; set; }
        public decimal Dias { get; set; }
        public int? IDTipoVacaciones { get; set; }
        [Asociacion("IDSede")] public PREA_Sede PREA_Sede { get => Ref<PREA_Sede>(); set => SetRef(value); }
    }

    public partial class PREA_Vacaciones_Perfil : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPerfil { get; set; }
        public int Anyo { get; set; }
        public decimal Dias { get; set; }
        public int? IDTipoVacaciones { get; set; }
        [Asociacion("IDPerfil")] public PREA_Perfil PREA_Perfil { get => Ref<PREA_Perfil>(); set => SetRef(value); }
    }

    public partial class PREA_Vacaciones_Trabajador : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int Anyo { get; set; }
        public decimal Dias { get; set; }
        public int? IDTipoVacaciones { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
    }

    public partial class PREA_Calendario : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Descripcion { get; set; }
        public int? IDTrabajador { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TrabajadorAsociado { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDCalendario")] public ConjuntoEntidades<PREA_DiasCalendario> PREA_DiasCalendarios => Set<PREA_DiasCalendario>();
    }

    public partial class PREA_DiasCalendario : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDCalendario { get; set; }
        public DateTime Fecha { get; set; }
        public int? IDTipoJornada { get; set; }
        public bool AplicarATrabajadores { get; set; }
        [Asociacion("IDCalendario")] public PREA_Calendario PREA_Calendario { get => Ref<PREA_Calendario>(); set => SetRef(value); }
        [Asociacion("IDTipoJornada")] public PREA_TipoJornada PREA_TipoJornada { get => Ref<PREA_TipoJornada>(); set => SetRef(value); }
    }

    public partial class PREA_TipoJornada : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public string Color { get; set; }
        public int? IDTipoHora { get; set; }
        public bool DiaCompleto { get; set; }
        public bool JornadaLaboral { get; set; }
        public bool? JornadaFlexible { get; set; }
        public bool? IgnorarMarcasOptativas { get; set; }
        public bool Eliminable { get; set; }
        public bool Modificable { get; set; }
        [Asociacion("IDTipoHora")] public PREA_TipoHora PREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoJornada")] public ConjuntoEntidades<PREA_GrupoMarcaPeriodoTipoJornada> PREA_GrupoMarcaPeriodoTipoJornadas => Set<PREA_GrupoMarcaPeriodoTipoJornada>();
    }

    public partial class PREA_GrupoMarcaPeriodoTipoJornada : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTipoJornada { get; set; }
        public string Nombre { get; set; }
        public bool Principal { get; set; }
        public bool? Eliminado { get; set; }
        [Asociacion("IDTipoJornada")] public PREA_TipoJornada PREA_TipoJornada { get => Ref<PREA_TipoJornada>(); set => SetRef(value); }
        [Asociacion("IDGrupoMarca")] public ConjuntoEntidades<PREA_MarcaPeriodoTipoJornada> PREA_MarcaPeriodoTipoJornadas => Set<PREA_MarcaPeriodoTipoJornada>();
    }

    public partial class PREA_MarcaPeriodoTipoJornada : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDGrupoMarca { get; set; }
        public int Minutos { get; set; }
        public int MinutosAsignacionPRE { get; set; }
        public int MinutosAsignacionPOST { get; set; }
        public bool? Automatico { get; set; }
        public bool? Eliminada { get; set; }
        public DateTime? FechaEliminacion { get; set; }
        public int? IDTipoHora { get; set; }
        public int? IDTipoIncidencia { get; set; }
        public int? IDTipoHoraPrevioJornada { get; set; }
        public int? IDTipoHoraFueraJornada { get; set; }
        [Asociacion("IDGrupoMarca")] public PREA_GrupoMarcaPeriodoTipoJornada PREA_GrupoMarcaPeriodoTipoJornada { get => Ref<PREA_GrupoMarcaPeriodoTipoJornada>(); set => SetRef(value); }
        [Asociacion("IDTipoHora")] public PREA_TipoHora PREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoIncidencia")] public PREA_TipoIncidencia PREA_TipoIncidencia { get => Ref<PREA_TipoIncidencia>(); set => SetRef(value); }
        [Asociacion("IDTipoHoraPrevioJornada")] public PREA_TipoHora IDTipoHoraPrevioJornadaPREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
        [Asociacion("IDTipoHoraFueraJornada")] public PREA_TipoHora IDTipoHoraFueraJornadaPREA_TipoHora { get => Ref<PREA_TipoHora>(); set => SetRef(value); }
    }

    public partial class PREA_RuedaTurno : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        [Asociacion("IDRuedaTurnos")] public ConjuntoEntidades<PREA_RuedaTurnosJornada> PREA_RuedaTurnosJornadas => Set<PREA_RuedaTurnosJornada>();
    }

    public partial class PREA_RuedaTurnosJornada : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDRuedaTurnos { get; set; }
        public int IDTipoJornada { get; set; }
        public int Posicion { get; set; }
        [Asociacion("IDRuedaTurnos")] public PREA_RuedaTurno PREA_RuedaTurno { get => Ref<PREA_RuedaTurno>(); set => SetRef(value); }
        [Asociacion("IDTipoJornada")] public PREA_TipoJornada PREA_TipoJornada { get => Ref<PREA_TipoJornada>(); set => SetRef(value); }
    }

    public partial class PREA_IntercambioTurno : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDTrabajadorCambio { get; set; }
        public int IDDiasCalendarioOrigen { get; set; }
        public int IDDiasCalendarioCambio { get; set; }
        public DateTime FechaSolicitudIntercambio { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDTrabajadorCambio")] public TRA_Trabajador IDTrabajadorCambioTRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDDiasCalendarioOrigen")] public PREA_DiasCalendario PREA_DiasCalendario { get => Ref<PREA_DiasCalendario>(); set => SetRef(value); }
        [Asociacion("IDDiasCalendarioCambio")] public PREA_DiasCalendario IDDiasCalendarioCambioPREA_DiasCalendario { get => Ref<PREA_DiasCalendario>(); set => SetRef(value); }
    }

    public partial class PREA_Fichaje : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public DateTime Fecha { get; set; }
        public bool EsFichajeManual { get; set; }
        public bool Deshabilitado { get; set; }
        public int? IDRecursoLector { get; set; }
        public int? IDTrabajadorSupervisor { get; set; }
        public int? IDTipoIncidencia { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDTipoIncidencia")] public PREA_TipoIncidencia PREA_TipoIncidencia { get => Ref<PREA_TipoIncidencia>(); set => SetRef(value); }
        [Asociacion("IDFichajeReal")] public ConjuntoEntidades<PREA_Fichaje_FichajeTeorico> PREA_Fichaje_FichajeTeoricos => Set<PREA_Fichaje_FichajeTeorico>();
    }

    public partial class PREA_FichajeTeorico : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public DateTime Fecha { get; set; }
        public int Minutos { get; set; }
        public int? IDMarca { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
        [Asociacion("IDMarca")] public PREA_MarcaPeriodoTipoJornada PREA_MarcaPeriodoTipoJornada { get => Ref<PREA_MarcaPeriodoTipoJornada>(); set => SetRef(value); }
    }

    public partial class PREA_Fichaje_FichajeTeorico : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDFichajeReal { get; set; }
        public int IDFichajeTeorico { get; set; }
        public bool EsFichajeManual { get; set; }
        [Asociacion("IDFichajeReal")] public PREA_Fichaje PREA_Fichaje { get => Ref<PREA_Fichaje>(); set => SetRef(value); }
        [Asociacion("IDFichajeTeorico")] public PREA_FichajeTeorico PREA_FichajeTeorico { get => Ref<PREA_FichajeTeorico>(); set => SetRef(value); }
    }

    public partial class PREA_GrupoMarcasFijado : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public int IDTipoJornada { get; set; }
        public int IDGrupoMarca { get; set; }
        public DateTime Fecha { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
    }

    public partial class PREA_ComentarioJornada : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTrabajador { get; set; }
        public DateTime Fecha { get; set; }
        public string Texto { get; set; }
        [Asociacion("IDTrabajador")] public TRA_Trabajador TRA_Trabajador { get => Ref<TRA_Trabajador>(); set => SetRef(value); }
    }

    public partial class PREA_TipoEventoNotificacion : EntidadBD
    {
        [Clave(Generada = false)] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
    }

    public partial class PREA_ReglaNotificacion : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDTipoEventoNotificacion { get; set; }
        public string Descripcion { get; set; }
        public int? IDFichajeTeorico { get; set; }
        public int? IDTipoIncidencia { get; set; }
        public string Configuracion { get; set; }
        [Asociacion("IDTipoEventoNotificacion")] public PREA_TipoEventoNotificacion PREA_TipoEventoNotificacion { get => Ref<PREA_TipoEventoNotificacion>(); set => SetRef(value); }
        [Asociacion("IDFichajeTeorico")] public PREA_FichajeTeorico PREA_FichajeTeorico { get => Ref<PREA_FichajeTeorico>(); set => SetRef(value); }
        [Asociacion("IDTipoIncidencia")] public PREA_TipoIncidencia PREA_TipoIncidencia { get => Ref<PREA_TipoIncidencia>(); set => SetRef(value); }
    }

    public partial class DOC_Documento : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public DateTime FechaSubida { get; set; }
        public int? IDPersonaAsociada { get; set; }
        public int? IDPersonaResponsable { get; set; }
        public int? IDImagen { get; set; }
        public int IDModulo { get; set; }
        [Asociacion("IDPersonaAsociada")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
        [Asociacion("IDPersonaResponsable")] public PAC_Persona IDPersonaResponsablePAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
        [Asociacion("IDImagen")] public PAC_Imagen PAC_Imagen { get => Ref<PAC_Imagen>(); set => SetRef(value); }
    }

    public partial class PLA_Zona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public int? IDImagen { get; set; }
        [Asociacion("IDImagen")] public PAC_Imagen PAC_Imagen { get => Ref<PAC_Imagen>(); set => SetRef(value); }
    }

    public partial class REC_Recurso : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public string Nombre { get; set; }
        public int IDTipoRecurso { get; set; }
        public int? IDPersona { get; set; }
        public string Configuracion { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }

    public partial class VIR_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public bool AltaDiferida { get; set; }
        public bool EsAdministradorVirdi { get; set; }
        public bool FichajeConHuella { get; set; }
        public bool FichajeConPIN { get; set; }
        public bool FichajeConTarjeta { get; set; }
        public bool UsarTodosMecanismos { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }

    public partial class VIR_Huella : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public int FingerID { get; set; }
        public Binary DatosHuella { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }

    public partial class ZK_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public bool AltaDiferida { get; set; }
        public bool EsAdministrador { get; set; }
        public bool FichajeConHuella { get; set; }
        public bool FichajeConPIN { get; set; }
        public bool FichajeConTarjeta { get; set; }
        public int EstiloVerificacion { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
        [Asociacion("IDZKPersona")] public ConjuntoEntidades<ZK_Huella> ZK_Huellas => Set<ZK_Huella>();
    }

    public partial class ZK_Huella : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDZKPersona { get; set; }
        public int IDPersona { get; set; }
        public int FingerID { get; set; }
        public string Plantilla { get; set; }
        [Asociacion("IDZKPersona")] public ZK_Persona ZK_Persona { get => Ref<ZK_Persona>(); set => SetRef(value); }
    }

    public partial class KIM_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public int FichaConHuella { get; set; }
        public string CodigoAlta { get; set; }
        public string Pin { get; set; }
        public Binary DatosHuella { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }

    public partial class ZK_ProfaceX_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public bool EsAdministrador { get; set; }
        public bool UsaCara { get; set; }
        public bool UsaPalma { get; set; }
        public bool? UsaPassword { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }

    public partial class ZK_ProfaceX_Cara : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public string Plantilla { get; set; }
    }

    public partial class ZK_ProfaceX_Biometric : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public string Tipo { get; set; }
        public string Plantilla { get; set; }
    }

    public partial class SUP_Persona : EntidadBD
    {
        [Clave] public int ID { get; set; }
        public int IDPersona { get; set; }
        public int? ModoIdentificacion { get; set; }
        [Asociacion("IDPersona")] public PAC_Persona PAC_Persona { get => Ref<PAC_Persona>(); set => SetRef(value); }
    }
    public partial class BDDataContext
    {
        public Tabla<PGT_Modulo> PGT_Modulos => new Tabla<PGT_Modulo>(this);
        public Tabla<PGT_Usuario> PGT_Usuarios => new Tabla<PGT_Usuario>(this);
        public Tabla<PAC_Imagen> PAC_Imagens => new Tabla<PAC_Imagen>(this);
        public Tabla<PAC_Persona> PAC_Personas => new Tabla<PAC_Persona>(this);
        public Tabla<TRA_Trabajador> TRA_Trabajadors => new Tabla<TRA_Trabajador>(this);
        public Tabla<PREA_Sede> PREA_Sedes => new Tabla<PREA_Sede>(this);
        public Tabla<PREA_Perfil> PREA_Perfils => new Tabla<PREA_Perfil>(this);
        public Tabla<PREA_Perfil_Sede> PREA_Perfil_Sedes => new Tabla<PREA_Perfil_Sede>(this);
        public Tabla<PREA_Perfil_Trabajador> PREA_Perfil_Trabajadors => new Tabla<PREA_Perfil_Trabajador>(this);
        public Tabla<PREA_HistoricoPerfilTrabajador> PREA_HistoricoPerfilTrabajadors => new Tabla<PREA_HistoricoPerfilTrabajador>(this);
        public Tabla<PREA_Grupo> PREA_Grupos => new Tabla<PREA_Grupo>(this);
        public Tabla<PREA_Grupo_Trabajador> PREA_Grupo_Trabajadors => new Tabla<PREA_Grupo_Trabajador>(this);
        public Tabla<PREA_TipoHora> PREA_TipoHoras => new Tabla<PREA_TipoHora>(this);
        public Tabla<PREA_Contador> PREA_Contadors => new Tabla<PREA_Contador>(this);
        public Tabla<PREA_TipoAccion> PREA_TipoAccions => new Tabla<PREA_TipoAccion>(this);
        public Tabla<PREA_TipoIncidencia> PREA_TipoIncidencias => new Tabla<PREA_TipoIncidencia>(this);
        public Tabla<PREA_TipoVacacione> PREA_TipoVacaciones => new Tabla<PREA_TipoVacacione>(this);
        public Tabla<PREA_VacacionesCentro> PREA_VacacionesCentros => new Tabla<PREA_VacacionesCentro>(this);
        public Tabla<PREA_Vacaciones_Sede> PREA_Vacaciones_Sedes => new Tabla<PREA_Vacaciones_Sede>(this);
        public Tabla<PREA_Vacaciones_Perfil> PREA_Vacaciones_Perfils => new Tabla<PREA_Vacaciones_Perfil>(this);
        public Tabla<PREA_Vacaciones_Trabajador> PREA_Vacaciones_Trabajadors => new Tabla<PREA_Vacaciones_Trabajador>(this);
        public Tabla<PREA_Calendario> PREA_Calendarios => new Tabla<PREA_Calendario>(this);
        public Tabla<PREA_DiasCalendario> PREA_DiasCalendarios => new Tabla<PREA_DiasCalendario>(this);
        public Tabla<PREA_TipoJornada> PREA_TipoJornadas => new Tabla<PREA_TipoJornada>(this);
        public Tabla<PREA_GrupoMarcaPeriodoTipoJornada> PREA_GrupoMarcaPeriodoTipoJornadas => new Tabla<PREA_GrupoMarcaPeriodoTipoJornada>(this);
        public Tabla<PREA_MarcaPeriodoTipoJornada> PREA_MarcaPeriodoTipoJornadas => new Tabla<PREA_MarcaPeriodoTipoJornada>(this);
        public Tabla<PREA_RuedaTurno> PREA_RuedaTurnos => new Tabla<PREA_RuedaTurno>(this);
        public Tabla<PREA_RuedaTurnosJornada> PREA_RuedaTurnosJornadas => new Tabla<PREA_RuedaTurnosJornada>(this);
        public Tabla<PREA_IntercambioTurno> PREA_IntercambioTurnos => new Tabla<PREA_IntercambioTurno>(this);
        public Tabla<PREA_Fichaje> PREA_Fichajes => new Tabla<PREA_Fichaje>(this);
        public Tabla<PREA_FichajeTeorico> PREA_FichajeTeoricos => new Tabla<PREA_FichajeTeorico>(this);
        public Tabla<PREA_Fichaje_FichajeTeorico> PREA_Fichaje_FichajeTeoricos => new Tabla<PREA_Fichaje_FichajeTeorico>(this);
        public Tabla<PREA_GrupoMarcasFijado> PREA_GrupoMarcasFijados => new Tabla<PREA_GrupoMarcasFijado>(this);
        public Tabla<PREA_ComentarioJornada> PREA_ComentarioJornadas => new Tabla<PREA_ComentarioJornada>(this);
        public Tabla<PREA_TipoEventoNotificacion> PREA_TipoEventoNotificacions => new Tabla<PREA_TipoEventoNotificacion>(this);
        public Tabla<PREA_ReglaNotificacion> PREA_ReglaNotificacions => new Tabla<PREA_ReglaNotificacion>(this);
        public Tabla<DOC_Documento> DOC_Documentos => new Tabla<DOC_Documento>(this);
        public Tabla<REC_Recurso> REC_Recursos => new Tabla<REC_Recurso>(this);
        public Tabla<VIR_Persona> VIR_Personas => new Tabla<VIR_Persona>(this);
        public Tabla<VIR_Huella> VIR_Huellas => new Tabla<VIR_Huella>(this);
        public Tabla<ZK_Persona> ZK_Personas => new Tabla<ZK_Persona>(this);
        public Tabla<ZK_Huella> ZK_Huellas => new Tabla<ZK_Huella>(this);
        public Tabla<KIM_Persona> KIM_Personas => new Tabla<KIM_Persona>(this);
        public Tabla<ZK_ProfaceX_Persona> ZK_ProfaceX_Personas => new Tabla<ZK_ProfaceX_Persona>(this);
        public Tabla<ZK_ProfaceX_Cara> ZK_ProfaceX_Caras => new Tabla<ZK_ProfaceX_Cara>(this);
        public Tabla<ZK_ProfaceX_Biometric> ZK_ProfaceX_Biometrics => new Tabla<ZK_ProfaceX_Biometric>(this);
        public Tabla<SUP_Persona> SUP_Personas => new Tabla<SUP_Persona>(this);
    }
}

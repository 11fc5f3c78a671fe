// Stand-in for the common library PAComun: calendars (days inherited worker <- profile <- site <- centre, a day with
// priority on a parent winning over its children), the module's settings, permissions of the session user, partial
// vacation hours and shift swaps.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BD;
using ProcesadorFichajesLib;
using PAComun.Controles;
using PGNucleo;
using PGNucleo.PGFContenedorCliente;

namespace PAComun.Clases
{
    public static class BD_Calendario
    {
        public enum TipoCalendario { Trabajador, Personalizado, Perfil, Sede, Centro, Empresa }

        public static PACalendarioPresencia.TipoJornada CrearTipoJornadaPresencia(PREA_TipoJornada t) =>
            new PACalendarioPresencia.TipoJornada { ID = t.ID, Nombre = t.Nombre, Codigo = t.Codigo, Color = t.Color };

        public static List<PACalendarioPresencia.TipoJornada> CrearListaTipoJornada(List<PREA_TipoJornada> tipos) => tipos.Select(CrearTipoJornadaPresencia).ToList();

        public static PACalendarioPresencia.RuedaTurnos CrearRuedaTurnos(PREA_RuedaTurno r) => new PACalendarioPresencia.RuedaTurnos
        {
            ID = r.ID, Nombre = r.Nombre,
            Jornadas = r.PREA_RuedaTurnosJornadas.OrderBy(j => j.Posicion).Select(j => CrearTipoJornadaPresencia(j.PREA_TipoJornada)).ToList()
        };

        /// <summary>The layer a calendar belongs to: the centre (-1), a site's, a profile's or a worker's.</summary>
        public static TipoCalendario TipoDe(BDDataContext dc, PREA_Calendario c)
        {
            if (c.ID == -1) return TipoCalendario.Centro;
            if (c.IDTrabajador != null) return TipoCalendario.Trabajador;
            if (dc.PREA_Sedes.Any(s => s.IDCalendario == c.ID)) return TipoCalendario.Sede;
            return TipoCalendario.Perfil;
        }

        /// <summary>One day per date with types in the calendar or its parents: the nearest calendar's types, unless a parent gives its day priority.</summary>
        static List<PACalendarioPresencia.Jornada> Combinar(BDDataContext dc, List<PREA_Calendario> cadena, TipoCalendario tipoPropio, int anyo, int numAnyos)
        {
            var desde = new DateTime(anyo, 1, 1); var hasta = desde.AddYears(Math.Max(1, numAnyos));
            var resultado = new List<PACalendarioPresencia.Jornada>();
            var dias = cadena.SelectMany((c, nivel) => c.PREA_DiasCalendarios.Where(d => d.Fecha >= desde && d.Fecha < hasta).Select(d => new { d, nivel, c }));
            foreach (var fecha in dias.GroupBy(x => x.d.Fecha.Date))
            {
                var conPrioridad = fecha.Where(x => x.d.AplicarATrabajadores && x.nivel > 0).OrderByDescending(x => x.nivel).FirstOrDefault();
                int nivel = conPrioridad?.nivel ?? fecha.Min(x => x.nivel);
                var elegidos = fecha.Where(x => x.nivel == nivel).ToList();
                resultado.Add(new PACalendarioPresencia.Jornada
                {
                    Fecha = fecha.Key,
                    Calendario = nivel == 0 ? tipoPropio : TipoDe(dc, elegidos[0].c),
                    Prioridad = elegidos.Any(x => x.d.AplicarATrabajadores),
                    TiposJornada = elegidos.Where(x => x.d.PREA_TipoJornada != null).Select(x => CrearTipoJornadaPresencia(x.d.PREA_TipoJornada)).ToList()
                });
            }
            return resultado.OrderBy(j => j.Fecha).ToList();
        }

        /// <summary>The days of a profile, site or centre calendar merged with its parents; its own days are tagged Personalizado.</summary>
        public static List<PACalendarioPresencia.Jornada> CrearListaJornadasPerfilSedeCentro(BDDataContext dc, PREA_Calendario calendario, int anyo, int numAnyos)
            => Combinar(dc, calendario.Cadena(), TipoCalendario.Personalizado, anyo, numAnyos);

        /// <summary>The worker's days merged with the profile's, site's and centre's.</summary>
        public static List<PACalendarioPresencia.Jornada> CrearListaJornadasTrabajador(BDDataContext dc, TRA_Trabajador trabajador, int anyo, int numAnyos)
        {
            var cadena = (trabajador.CalendarioPresenciaAsociado ?? trabajador.PerfilPresenciaAsociado?.CalendarioAsociado ?? dc.PREA_Calendarios.First(c => c.ID == -1)).Cadena();
            var tipoPropio = trabajador.CalendarioPresenciaAsociado != null ? TipoCalendario.Trabajador : TipoCalendario.Perfil;
            return Combinar(dc, cadena, tipoPropio, anyo, numAnyos);
        }

        /// <summary>The day types of a calendar day as entities of this context.</summary>
        public static List<PREA_TipoJornada> ObtenerListaTiposJornada(PACalendarioPresencia.Jornada jornada, BDDataContext dc)
        {
            var ids = jornada.DarListaTiposJornada(false).Select(t => t.ID).ToList();
            return dc.PREA_TipoJornadas.Where(t => ids.Contains(t.ID)).ToList();
        }
    }

    public class ProcesamientoFichajes
    {
        public class HorasVacaciones
        {
            public DateTime Fecha { get; set; }
            public int MinutosVacaciones { get; set; }
            public int MinutosTeoricosDia { get; set; }
        }

        /// <summary>
        /// Per day between both dates in which the worker has hours of the vacation hour type (from the processed punches):
        /// those minutes and the minutes expected that day (its expected punches, entry to exit). Without partial calculation
        /// only a day taken whole counts; a day with no expected minutes is left out.
        /// </summary>
        public static List<HorasVacaciones> InfoHorasVacacionesDiarias(TRA_Trabajador trabajador, DateTime desde, DateTime hasta, int idTipoHoraVacaciones, bool calculoVacacionesParciales)
        {
            var procesados = Procesador.Procesar(trabajador, desde, hasta);
            var lista = new List<HorasVacaciones>();
            foreach (var dia in Procesador.Periodos(procesados).Where(p => p.TipoHora?.Identificador == idTipoHoraVacaciones).GroupBy(p => p.Inicial.Date))
            {
                int vacaciones = (int)dia.Sum(p => (p.Final - p.Inicial).TotalMinutes);
                var esperados = procesados.Where(p => p.Teorico != null && p.FechaReferencia == dia.Key).Select(p => p.Teorico.Fecha).OrderBy(f => f).ToList();
                int teoricos = 0;
                for (int i = 0; i + 1 < esperados.Count; i += 2) teoricos += (int)(esperados[i + 1] - esperados[i]).TotalMinutes;
                if (teoricos == 0 || (!calculoVacacionesParciales && vacaciones < teoricos)) continue;
                lista.Add(new HorasVacaciones { Fecha = dia.Key, MinutosVacaciones = Math.Min(vacaciones, teoricos), MinutosTeoricosDia = teoricos });
            }
            return lista;
        }
    }

    /// <summary>What the session user may see and change: the groups they are responsible for; the administrator (-1) all.</summary>
    public static class PermisosPresencia
    {
        static bool EsAdministrador => IContenedorCliente.Sesion.IDUsuario == -1;

        public static TRA_Trabajador DaTrabajadorSesion(BDDataContext dc, object filtro)
        {
            int usuario = IContenedorCliente.Sesion.IDUsuario;
            return dc.TRA_Trabajadors.FirstOrDefault(t => t.IDUsuario == usuario);
        }

        public static List<PREA_Grupo> DaListaGruposResponsabilidad(BDDataContext dc)
        {
            if (EsAdministrador) return dc.PREA_Grupos.ToList();
            var t = DaTrabajadorSesion(dc, null);
            if (t == null) return new List<PREA_Grupo>();
            return dc.PREA_Grupo_Trabajadors.Where(g => g.IDTrabajador == t.IDPersona && g.EsResponsable).Select(g => g.PREA_Grupo).Where(g => g != null).Distinct().ToList();
        }

        public static List<PREA_ControlPresencia_GrupoResponsabilidad> DaListaGruposResponsabilidad(BDDataContext dc, TRA_Trabajador trabajador)
        {
            return DaListaGruposResponsabilidad(dc).Select(g => new PREA_ControlPresencia_GrupoResponsabilidad { IDGrupo = g.ID, IDTrabajador = trabajador?.IDPersona ?? 0 }).ToList();
        }

        public static List<int> ListaTrabajadoresPermisoPresencia()
        {
            using (var dc = new BDDataContext())
            {
                if (EsAdministrador) return dc.TRA_Trabajadors.Select(t => t.IDPersona).ToList();
                var grupos = DaListaGruposResponsabilidad(dc).Select(g => g.ID).ToList();
                return dc.PREA_Grupo_Trabajadors.Where(g => grupos.Contains(g.IDGrupo)).Select(g => g.IDTrabajador).Distinct().ToList();
            }
        }

        public static bool TienePermisoSobreTrabajador(object filtro, int idPersona) => EsAdministrador || ListaTrabajadoresPermisoPresencia().Contains(idPersona);
    }

    /// <summary>The module's global parameters, stored in module row 11000.</summary>
    public class ConfiguracionModuloPresencia : PGConfiguracion
    {
        [DisplayName("Tipos de jornada sobre los que avisar")] public List<int> ListaTiposJornadaAvisar { get; set; } = new List<int> { -1, -3, -4 };
        [DisplayName("Tipos de jornada intercambiables")] public List<int> ListaTiposJornadaIntercambio { get; set; } = new List<int>();
        [DisplayName("Tipos de hora sin información extra")] public List<int> ListaTiposHoraIgnorarInfoExtra { get; set; } = new List<int>();
        [DisplayName("Vacaciones por horas")] public bool HorasVacaciones { get; set; }
        [DisplayName("Tipo de hora de vacaciones")] public int? IDTipoHoraVacaciones { get; set; }
        [DisplayName("Cálculo de vacaciones parciales")] public bool? CalculoVacacionesParciales { get; set; } = false;
        [DisplayName("Tamaño del código de incidencia")] public int TamañoCodigoIncidencia { get; set; } = 4;
        [DisplayName("Límite de años de asignación")] public int LimiteAñosAsignacion { get; set; } = 1;
        [DisplayName("Primer día de la semana")] public DayOfWeek PrimerDiaSemana { get; set; } = DayOfWeek.Monday;
        [DisplayName("Permitir varios turnos por día")] public bool PermitirVariosTurnosPorDia { get; set; }

        /// <summary>Adapts the fields generated from these properties: the lists are not edited there.</summary>
        public void InicializarConfiguracion(GestorClase gc)
        {
            foreach (var nombre in new[] { "ListaTiposJornadaAvisar", "ListaTiposJornadaIntercambio", "ListaTiposHoraIgnorarInfoExtra" })
                if (gc[nombre] != null) gc[nombre].Visible = false;
        }

        public void Validar()
        {
            if (LimiteAñosAsignacion < 1) throw new Exception("El límite de años de asignación debe ser al menos 1.");
            if (TamañoCodigoIncidencia < 1) throw new Exception("El tamaño del código de incidencia debe ser al menos 1.");
            if (HorasVacaciones && IDTipoHoraVacaciones == null) throw new Exception("Indique el tipo de hora de vacaciones.");
        }
    }

    /// <summary>One action of a notification rule: whom to tell, and what.</summary>
    public class AccionNotificacion
    {
        [DisplayName("Destinatario"), GestorClase.Obligatorio(true)] public string Destinatario { get; set; }
        [DisplayName("Mensaje")] public string Mensaje { get; set; }
        public override string ToString() => "Notificar a " + Destinatario + (string.IsNullOrEmpty(Mensaje) ? "" : ": " + Mensaje);
    }

    /// <summary>The actions of a notification rule, stored as XML on the rule.</summary>
    public class ConfiguracionAccionesNotificacion : PGConfiguracion
    {
        [DisplayName("Acciones")] public List<AccionNotificacion> Acciones { get; set; } = new List<AccionNotificacion>();
        public void Validar()
        {
            if (Acciones.Any(a => string.IsNullOrWhiteSpace(a.Destinatario))) throw new Exception("Todas las acciones deben indicar a quién se notifica.");
        }
    }

    /// <summary>A shift swap between two workers: the two days of the swap exchange their day types.</summary>
    public static class IntercambioTurnos
    {
        static void Intercambiar(PREA_IntercambioTurno it)
        {
            var origen = it.PREA_DiasCalendario; var cambio = it.IDDiasCalendarioCambioPREA_DiasCalendario;
            if (origen == null || cambio == null || it.TRA_Trabajador == null || it.IDTrabajadorCambioTRA_Trabajador == null)
                throw new Exception("Debe indicar los dos trabajadores y los dos días del intercambio.");
            var tipo = origen.PREA_TipoJornada;
            origen.PREA_TipoJornada = cambio.PREA_TipoJornada;
            cambio.PREA_TipoJornada = tipo;
        }

        public static void RealizarIntercambioTurnos(BDDataContext dc, PREA_IntercambioTurno it)
        {
            Intercambiar(it);
            dc.PREA_IntercambioTurnos.InsertOnSubmit(it);
        }

        /// <summary>Gives each day its day type back.</summary>
        public static void CancelarIntercambioTurnos(BDDataContext dc, PREA_IntercambioTurno it) => Intercambiar(it);
    }
}

namespace PAComun.Clases.BD_Fichajes
{
    /// <summary>The function keys of a Virdi reader that an incidence type can be bound to.</summary>
    public enum Tipo_CodigoVirdi { F1, F2, F3, F4, ExtTipo1 }
}

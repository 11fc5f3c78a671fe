// Stand-in for the data layer BD: the business members the module calls on its entities (creation, copies, in-use
// checks, removal with what hangs from an entity, profile assignment, vacation allowances, calendars and the
// theoretical punches of a day). Changes are queued on the context; the callers submit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;

namespace BD
{
    /// <summary>A year's vacation allowance, as the nearest level (worker, profile, site, centre) gives it.</summary>
    public class PREA_Vacaciones
    {
        public int Anyo { get; set; }
        public decimal Dias { get; set; }
        public int Tipo { get; set; }
    }

    /// <summary>Vacation allowances inherited worker → profile → site → centre, and the vacation days (day type -1) spent.</summary>
    static class Vacaciones
    {
        public static List<PREA_Vacaciones> Anyos(BDDataContext dc, params IEnumerable<(int Anyo, decimal Dias, int? Tipo)>[] niveles)
        {
            var resultado = new Dictionary<int, PREA_Vacaciones>();
            foreach (var nivel in Enumerable.Reverse(niveles))
                foreach (var v in nivel) resultado[v.Anyo] = new PREA_Vacaciones { Anyo = v.Anyo, Dias = v.Dias, Tipo = v.Tipo ?? -2 };
            return resultado.Values.OrderBy(v => v.Anyo).ToList();
        }
        public static IEnumerable<(int, decimal, int?)> Centro(BDDataContext dc) => dc.PREA_VacacionesCentros.ToList().Select(v => (v.Anyo, v.Dias, v.IDTipoVacaciones));
        public static IEnumerable<(int, decimal, int?)> Sede(PREA_Sede s) => s == null ? Enumerable.Empty<(int, decimal, int?)>() : s.PREA_Vacaciones_Sedes.Select(v => (v.Anyo, v.Dias, v.IDTipoVacaciones));
        public static IEnumerable<(int, decimal, int?)> Perfil(PREA_Perfil p) => p == null ? Enumerable.Empty<(int, decimal, int?)>() : p.PREA_Vacaciones_Perfils.Select(v => (v.Anyo, v.Dias, v.IDTipoVacaciones));

        /// <summary>The dates of the year whose day type is vacations (-1), following the calendar and its parents.</summary>
        public static List<DateTime> DiasGastados(PREA_Calendario calendario, int anyo)
        {
            var fechas = new Dictionary<DateTime, bool>();
            var cadena = calendario?.Cadena() ?? new List<PREA_Calendario>();
            foreach (var grupo in cadena.SelectMany((c, nivel) => c.PREA_DiasCalendarios.Where(d => d.Fecha.Year == anyo).Select(d => new { d, nivel })).GroupBy(x => x.d.Fecha.Date))
            {
                var prioridad = grupo.Where(x => x.d.AplicarATrabajadores && x.nivel > 0).OrderByDescending(x => x.nivel).FirstOrDefault();
                int nivel = prioridad?.nivel ?? grupo.Min(x => x.nivel);
                fechas[grupo.Key] = grupo.Any(x => x.nivel == nivel && x.d.IDTipoJornada == -1);
            }
            return fechas.Where(f => f.Value).Select(f => f.Key).OrderBy(f => f).ToList();
        }
    }

    public partial class PAC_Persona
    {
        public override string ToString() => NombreCompleto;
    }

    public partial class TRA_Trabajador
    {
        public string NombreCompleto => PAC_Persona?.NombreCompleto;
        public PREA_Perfil PerfilPresenciaAsociado => PREA_Perfil_Trabajador?.PREA_Perfil;
        public PREA_Grupo GrupoFichajesAsociado => PREA_Grupo_Trabajador?.PREA_Grupo;
        /// <summary>The worker's own calendar, hanging from the profile's.</summary>
        public PREA_Calendario CalendarioPresenciaAsociado => PREA_Calendarios.FirstOrDefault();
        public override string ToString() => NombreCompleto;

        /// <summary>The profile assignments that overlap the interval; with todas, also those that ended before it.</summary>
        public List<PREA_HistoricoPerfilTrabajador> DaListaAsignacionPerfiles(DateTime desde, DateTime hasta, bool todas)
        {
            return PREA_HistoricoPerfilTrabajadors.Where(h => h.FechaInicio <= hasta && (todas || h.FechaFin == null || h.FechaFin >= desde)).OrderBy(h => h.FechaInicio).ToList();
        }

        /// <summary>Makes the profile the worker's from that day: the open assignment ends the day before, the link and the calendar follow.</summary>
        public void AsignarPerfilPresencia(BDDataContext dc, PREA_Perfil perfil, DateTime desde)
        {
            foreach (var h in PREA_HistoricoPerfilTrabajadors.Where(h => h.FechaFin == null || h.FechaFin >= desde).ToList())
            {
                if (h.FechaInicio >= desde.Date) { dc.PREA_HistoricoPerfilTrabajadors.DeleteOnSubmit(h); h.TRA_Trabajador = null; }
                else h.FechaFin = desde.Date.AddSeconds(-1);
            }
            PREA_HistoricoPerfilTrabajadors.Add(new PREA_HistoricoPerfilTrabajador { PREA_Perfil = perfil, FechaInicio = desde.Date });
            if (PREA_Perfil_Trabajador == null) PREA_Perfil_Trabajador = new PREA_Perfil_Trabajador { PREA_Perfil = perfil };
            else PREA_Perfil_Trabajador.PREA_Perfil = perfil;
            var calendario = CalendarioPresenciaAsociado;
            if (calendario == null) PREA_Calendarios.Add(new PREA_Calendario { Descripcion = "Calendario de " + NombreCompleto });
        }

        /// <summary>Ends the current assignment at the limit (the last second of the last valid day) and removes the link to the profile.</summary>
        public void DesasignarPerfilPresencia(BDDataContext dc, DateTime limite)
        {
            foreach (var h in PREA_HistoricoPerfilTrabajadors.Where(h => h.FechaFin == null || h.FechaFin > limite).ToList()) h.FechaFin = limite;
            var enlace = PREA_Perfil_Trabajador;
            if (enlace != null) { dc.PREA_Perfil_Trabajadors.DeleteOnSubmit(enlace); PREA_Perfil_Trabajador = null; }
        }

        public List<PREA_Vacaciones> BuscarAnyosConVacaciones(BDDataContext dc)
        {
            var perfil = PerfilPresenciaAsociado;
            return Vacaciones.Anyos(dc, PREA_Vacaciones_Trabajadors.Select(v => (v.Anyo, v.Dias, v.IDTipoVacaciones)), Vacaciones.Perfil(perfil), Vacaciones.Sede(perfil?.SedeAsociada), Vacaciones.Centro(dc));
        }
        public decimal BuscarDiasVacacionesAnyo(BDDataContext dc, int anyo) => BuscarAnyosConVacaciones(dc).FirstOrDefault(v => v.Anyo == anyo)?.Dias ?? 0;
        public List<DateTime> BuscarListaDiasVacacionesGastados(BDDataContext dc, int anyo) => Vacaciones.DiasGastados(CalendarioPresenciaAsociado ?? PerfilPresenciaAsociado?.CalendarioAsociado, anyo);
        public int BuscarDiasVacacionesGastados(BDDataContext dc, int anyo) => BuscarListaDiasVacacionesGastados(dc, anyo).Count;

        /// <summary>Recomputes the worker's theoretical punches of that day: one per mark of the principal group of each day type.</summary>
        public void ActualizarFichajesTeoricosDia(BDDataContext dc, DateTime dia)
        {
            dia = dia.Date;
            foreach (var f in PREA_FichajeTeoricos.Where(f => f.Fecha.Date == dia).ToList())
            {
                dc.PREA_Fichaje_FichajeTeoricos.DeleteAllOnSubmit(dc.PREA_Fichaje_FichajeTeoricos.Where(r => r.IDFichajeTeorico == f.ID && f.ID != 0));
                dc.PREA_FichajeTeoricos.DeleteOnSubmit(f);
                f.TRA_Trabajador = null;
            }
            var calendario = CalendarioPresenciaAsociado ?? PerfilPresenciaAsociado?.CalendarioAsociado;
            if (calendario == null) return;
            var fijado = PREA_GrupoMarcasFijados.FirstOrDefault(g => g.Fecha.Date == dia);
            foreach (var tipo in calendario.TiposJornadaDia(dia))
            {
                var grupos = tipo.PREA_GrupoMarcaPeriodoTipoJornadas.Where(g => g.Eliminado != true).ToList();
                var grupo = grupos.FirstOrDefault(g => fijado != null && g.ID == fijado.IDGrupoMarca) ?? grupos.FirstOrDefault(g => g.Principal);
                if (grupo == null) continue;
                foreach (var marca in grupo.PREA_MarcaPeriodoTipoJornadas.Where(m => m.Eliminada != true).OrderBy(m => m.Minutos))
                    PREA_FichajeTeoricos.Add(new PREA_FichajeTeorico { Fecha = dia.AddMinutes(marca.Minutos), Minutos = marca.Minutos, PREA_MarcaPeriodoTipoJornada = marca });
            }
        }

        public string GetTextoJornada(DateTime fecha) => PREA_ComentarioJornadas.FirstOrDefault(c => c.Fecha.Date == fecha.Date)?.Texto;

        public void SetTextoJornada(BDDataContext dc, DateTime fecha, string texto)
        {
            var c = PREA_ComentarioJornadas.FirstOrDefault(x => x.Fecha.Date == fecha.Date);
            if (string.IsNullOrEmpty(texto)) { if (c != null) { dc.PREA_ComentarioJornadas.DeleteOnSubmit(c); c.TRA_Trabajador = null; } return; }
            if (c == null) PREA_ComentarioJornadas.Add(c = new PREA_ComentarioJornada { Fecha = fecha.Date });
            c.Texto = texto;
        }
    }

    public partial class PREA_Calendario
    {
        public bool EsCalendarioTrabajador => IDTrabajador != null;

        /// <summary>The calendar this one inherits from: a worker's from their profile's, a profile's from its site's, a site's from the centre's (-1).</summary>
        public PREA_Calendario CalendarioPadre
        {
            get
            {
                var dc = Contexto;
                if (ID == -1 || dc == null) return null;
                var centro = dc.PREA_Calendarios.FirstOrDefault(c => c.ID == -1);
                if (TrabajadorAsociado != null) return TrabajadorAsociado.PerfilPresenciaAsociado?.CalendarioAsociado ?? centro;
                if (dc.PREA_Sedes.Any(s => s.CalendarioAsociado == this)) return centro;
                return dc.PREA_Perfils.FirstOrDefault(p => p.CalendarioAsociado == this)?.SedeAsociada?.CalendarioAsociado ?? centro;
            }
        }

        /// <summary>This calendar and those it inherits from, nearest first.</summary>
        public List<PREA_Calendario> Cadena()
        {
            var cadena = new List<PREA_Calendario>();
            for (var c = this; c != null && !cadena.Contains(c); c = c.CalendarioPadre) cadena.Add(c);
            return cadena;
        }

        /// <summary>The day types of a date, following the calendar and its parents (a parent's day with priority wins).</summary>
        public List<PREA_TipoJornada> TiposJornadaDia(DateTime dia)
        {
            var dias = Cadena().Select((c, nivel) => new { nivel, dias = c.PREA_DiasCalendarios.Where(d => d.Fecha.Date == dia.Date).ToList() }).Where(x => x.dias.Count > 0).ToList();
            var elegido = dias.Where(x => x.nivel > 0 && x.dias.Any(d => d.AplicarATrabajadores)).OrderByDescending(x => x.nivel).FirstOrDefault() ?? dias.FirstOrDefault();
            return elegido?.dias.Where(d => d.PREA_TipoJornada != null).Select(d => d.PREA_TipoJornada).ToList() ?? new List<PREA_TipoJornada>();
        }

        /// <summary>Sets the day types of that date in this calendar, replacing its own entries; with no types, one entry of that date without a type (a free day).</summary>
        public void AsignarTipoJornada(BDDataContext dc, DateTime fecha, List<PREA_TipoJornada> tipos, bool reemplazar)
        {
            bool prioridad = PREA_DiasCalendarios.Any(d => d.Fecha.Date == fecha.Date && d.AplicarATrabajadores);
            RestaurarTiposJornada(dc, new List<DateTime> { fecha });
            foreach (var t in tipos.DefaultIfEmpty()) PREA_DiasCalendarios.Add(new PREA_DiasCalendario { Fecha = fecha.Date, PREA_TipoJornada = t, AplicarATrabajadores = prioridad });
        }

        public void RestaurarTiposJornada(BDDataContext dc, List<DateTime> fechas)
        {
            foreach (var d in BuscarListaDiasCalendario(dc, fechas)) { dc.PREA_DiasCalendarios.DeleteOnSubmit(d); d.PREA_Calendario = null; }
        }

        public List<PREA_DiasCalendario> BuscarListaDiasCalendario(BDDataContext dc, List<DateTime> fechas)
        {
            var dias = fechas.Select(f => f.Date).ToList();
            return PREA_DiasCalendarios.Where(d => dias.Contains(d.Fecha.Date)).ToList();
        }

        public void AnyadirTipoJornada(BDDataContext dc, PREA_DiasCalendario dia, bool prioridad) { PREA_DiasCalendarios.Add(dia); }

        /// <summary>This calendar and every calendar that hangs from it.</summary>
        public List<PREA_Calendario> BuscarCalendariosHijos(BDDataContext dc, DateTime dia)
        {
            var lista = new List<PREA_Calendario> { this };
            for (int i = 0; i < lista.Count; i++)
                lista.AddRange(dc.PREA_Calendarios.Where(c => c.CalendarioPadre == lista[i] && !lista.Contains(c)));
            return lista;
        }

        /// <summary>The workers whose calendar hangs from this one, or who have the profile of this calendar.</summary>
        public IEnumerable<TRA_Trabajador> BuscarListaTrabajadoresRelacionados(BDDataContext dc)
        {
            var porCalendario = BuscarCalendariosHijos(dc, DateTime.Today).Where(c => c.TrabajadorAsociado != null).Select(c => c.TrabajadorAsociado);
            var porPerfil = dc.PREA_Perfil_Trabajadors.Where(pt => pt.PREA_Perfil != null && pt.PREA_Perfil.CalendarioAsociado == this && pt.TRA_Trabajador != null).Select(pt => pt.TRA_Trabajador);
            return porCalendario.Concat(porPerfil).Distinct().ToList();
        }

        public int BuscarDiasVacacionesGastados(BDDataContext dc, int anyo) => Vacaciones.DiasGastados(this, anyo).Count;
    }

    public partial class PREA_DiasCalendario
    {
        public string TipoJornadaConCodigo => PREA_TipoJornada?.NombreConCodigo;
    }

    public partial class PREA_Perfil
    {
        public PREA_Sede SedeAsociada => PREA_Perfil_Sedes.FirstOrDefault()?.PREA_Sede;
        public override string ToString() => Nombre;

        /// <summary>A new profile with its own calendar, linked to the site when one is given (its calendar hangs from the site's).</summary>
        public static PREA_Perfil CrearPerfil(string nombre, string descripcion, bool esHorarioLibre, int tiempoNotificacion, PREA_TipoHora tipoHora, PREA_Sede sede)
        {
            var perfil = new PREA_Perfil
            {
                Nombre = nombre, Descripcion = descripcion, EsHorarioLibre = esHorarioLibre, TiempoNotificacionFichajePendiente = tiempoNotificacion,
                PREA_TipoHora = tipoHora, CalendarioAsociado = new PREA_Calendario { Descripcion = nombre }
            };
            if (sede != null) perfil.EnlazarSede(sede);
            return perfil;
        }

        internal void EnlazarSede(PREA_Sede sede)
        {
            PREA_Perfil_Sedes.Add(new PREA_Perfil_Sede { PREA_Sede = sede });
        }

        /// <summary>An unsaved copy of the profile with its calendar days and vacation allowances, linked to the destination site.</summary>
        public static PREA_Perfil CopiarPerfil(PREA_Perfil origen, PREA_Sede sedeDestino)
        {
            var copia = CrearPerfil(origen.Nombre, origen.Descripcion, false, origen.TiempoNotificacionFichajePendiente, origen.PREA_TipoHora, sedeDestino);
            copia.MinutosTeoricosDia = origen.MinutosTeoricosDia; copia.MinutosInicioJornada = origen.MinutosInicioJornada;
            copia.MinutosFinJornada = origen.MinutosFinJornada; copia.MinutosFlexibilidad = origen.MinutosFlexibilidad;
            copia.IDTipoHoraRetrasoPREA_TipoHora = origen.IDTipoHoraRetrasoPREA_TipoHora; copia.IDTipoHoraAusenciaPREA_TipoHora = origen.IDTipoHoraAusenciaPREA_TipoHora;
            foreach (var d in origen.CalendarioAsociado?.PREA_DiasCalendarios ?? Enumerable.Empty<PREA_DiasCalendario>())
                copia.CalendarioAsociado.PREA_DiasCalendarios.Add(new PREA_DiasCalendario { Fecha = d.Fecha, PREA_TipoJornada = d.PREA_TipoJornada, AplicarATrabajadores = d.AplicarATrabajadores });
            foreach (var v in origen.PREA_Vacaciones_Perfils)
                copia.PREA_Vacaciones_Perfils.Add(new PREA_Vacaciones_Perfil { Anyo = v.Anyo, Dias = v.Dias, IDTipoVacaciones = v.IDTipoVacaciones });
            return copia;
        }

        /// <summary>Whether a worker is assigned to the profile.</summary>
        public bool EstaEnUso() => PREA_Perfil_Trabajadors.Any();

        /// <summary>Queues the removal of the profile with its site links, vacations, calendar and days.</summary>
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.PREA_Perfil_Sedes.DeleteAllOnSubmit(PREA_Perfil_Sedes.ToList());
            dc.PREA_Vacaciones_Perfils.DeleteAllOnSubmit(PREA_Vacaciones_Perfils.ToList());
            dc.PREA_HistoricoPerfilTrabajadors.DeleteAllOnSubmit(dc.PREA_HistoricoPerfilTrabajadors.Where(h => h.IDPerfil == ID).ToList());
            var calendario = CalendarioAsociado;
            if (calendario != null)
            {
                dc.PREA_DiasCalendarios.DeleteAllOnSubmit(calendario.PREA_DiasCalendarios.ToList());
                dc.PREA_Calendarios.DeleteOnSubmit(calendario);
            }
            dc.PREA_Perfils.DeleteOnSubmit(this);
        }

        public List<PREA_Vacaciones> BuscarAnyosConVacaciones(BDDataContext dc) => Vacaciones.Anyos(dc, Vacaciones.Perfil(this), Vacaciones.Sede(SedeAsociada), Vacaciones.Centro(dc));
        public decimal BuscarDiasVacacionesAnyo(BDDataContext dc, int anyo) => BuscarAnyosConVacaciones(dc).FirstOrDefault(v => v.Anyo == anyo)?.Dias ?? 0;
        public List<DateTime> BuscarListaDiasVacacionesGastados(BDDataContext dc, int anyo) => Vacaciones.DiasGastados(CalendarioAsociado, anyo);
        public int BuscarDiasVacacionesGastados(BDDataContext dc, int anyo) => BuscarListaDiasVacacionesGastados(dc, anyo).Count;
    }

    public partial class PREA_Sede
    {
        public enum EnumTipoSistema { HorarioLibre = -1 }
        public override string ToString() => Nombre;

        /// <summary>A new site with its calendar (hanging from the centre's) and its free-schedule profile.</summary>
        public static PREA_Sede CrearSede(BDDataContext dc, string nombre, string nombrePerfilHorarioLibre, string descripcionPerfil)
        {
            var sede = new PREA_Sede { Nombre = nombre, CalendarioAsociado = new PREA_Calendario { Descripcion = nombre } };
            var perfil = PREA_Perfil.CrearPerfil(nombrePerfilHorarioLibre, descripcionPerfil, true, 10, dc.PREA_TipoHoras.FirstOrDefault(t => t.ID == -1), null);
            perfil.EnlazarSede(sede);
            return sede;
        }

        /// <summary>Whether a worker is assigned to one of the site's profiles.</summary>
        public bool EstaEnUso(BDDataContext dc) => PREA_Perfil_Sedes.Any(ps => ps.PREA_Perfil != null && ps.PREA_Perfil.EstaEnUso());

        /// <summary>Queues the removal of the site with its profiles, vacations, calendar and days.</summary>
        public void EliminarDeBD(BDDataContext dc)
        {
            foreach (var ps in PREA_Perfil_Sedes.ToList()) ps.PREA_Perfil?.EliminarDeBD(dc);
            dc.PREA_Perfil_Sedes.DeleteAllOnSubmit(PREA_Perfil_Sedes.ToList());
            dc.PREA_Vacaciones_Sedes.DeleteAllOnSubmit(PREA_Vacaciones_Sedes.ToList());
            var calendario = CalendarioAsociado;
            if (calendario != null)
            {
                dc.PREA_DiasCalendarios.DeleteAllOnSubmit(calendario.PREA_DiasCalendarios.ToList());
                dc.PREA_Calendarios.DeleteOnSubmit(calendario);
            }
            dc.PREA_Sedes.DeleteOnSubmit(this);
        }

        public List<PREA_Vacaciones> BuscarAnyosConVacaciones(BDDataContext dc) => Vacaciones.Anyos(dc, Vacaciones.Sede(this), Vacaciones.Centro(dc));
        public decimal BuscarDiasVacacionesAnyo(BDDataContext dc, int anyo) => BuscarAnyosConVacaciones(dc).FirstOrDefault(v => v.Anyo == anyo)?.Dias ?? 0;
        public List<DateTime> BuscarListaDiasVacacionesGastados(BDDataContext dc, int anyo) => Vacaciones.DiasGastados(CalendarioAsociado, anyo);
        public int BuscarDiasVacacionesGastados(BDDataContext dc, int anyo) => BuscarListaDiasVacacionesGastados(dc, anyo).Count;
    }

    public partial class PREA_TipoHora
    {
        public override string ToString() => Nombre;
        /// <summary>Whether a profile, day type, incidence type or mark uses the hour type.</summary>
        public bool EstaEnUso()
        {
            var dc = Contexto;
            if (dc == null) return false;
            return dc.PREA_Perfils.Any(p => p.IDTipoHora == ID || p.IDTipoHoraRetraso == ID || p.IDTipoHoraAusencia == ID)
                || dc.PREA_TipoJornadas.Any(t => t.IDTipoHora == ID) || dc.PREA_TipoIncidencias.Any(t => t.IDTipoHora == ID)
                || dc.PREA_MarcaPeriodoTipoJornadas.Any(m => m.IDTipoHora == ID || m.IDTipoHoraPrevioJornada == ID || m.IDTipoHoraFueraJornada == ID);
        }
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.PREA_Contadors.DeleteAllOnSubmit(PREA_Contadors.ToList());
            dc.PREA_TipoHoras.DeleteOnSubmit(this);
        }
    }

    public partial class PREA_TipoIncidencia : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public override string ToString() => Nombre;
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.PREA_ReglaNotificacions.DeleteAllOnSubmit(PREA_ReglaNotificacions.ToList());
            dc.PREA_TipoIncidencias.DeleteOnSubmit(this);
        }
    }

    public partial class PREA_Grupo
    {
        public override string ToString() => Nombre;
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.PREA_Grupo_Trabajadors.DeleteAllOnSubmit(PREA_Grupo_Trabajadors.ToList());
            foreach (var hijo in dc.PREA_Grupos.Where(g => g.IDGrupoPadrePREA_Grupo == this).ToList()) hijo.IDGrupoPadrePREA_Grupo = IDGrupoPadrePREA_Grupo;
            dc.PREA_Grupos.DeleteOnSubmit(this);
        }
    }

    public partial class PREA_TipoJornada
    {
        public string NombreConCodigo => string.IsNullOrEmpty(Codigo) ? Nombre : Codigo + " - " + Nombre;
        public override string ToString() => NombreConCodigo;
        /// <summary>The marks of the principal group.</summary>
        public List<PREA_MarcaPeriodoTipoJornada> ListaMarcasJornada => PREA_GrupoMarcaPeriodoTipoJornadas.Where(g => g.Principal && g.Eliminado != true)
            .SelectMany(g => g.PREA_MarcaPeriodoTipoJornadas).Where(m => m.Eliminada != true).OrderBy(m => m.Minutos).ToList();

        /// <summary>Whether a calendar day or a rotation uses the day type.</summary>
        public bool EstaEnUso() => Contexto != null && (Contexto.PREA_DiasCalendarios.Any(d => d.IDTipoJornada == ID) || Contexto.PREA_RuedaTurnosJornadas.Any(r => r.IDTipoJornada == ID));

        public void EliminarDeBD(BDDataContext dc)
        {
            foreach (var g in PREA_GrupoMarcaPeriodoTipoJornadas.ToList()) g.EliminarDeBD(dc);
            dc.PREA_TipoJornadas.DeleteOnSubmit(this);
        }

        /// <summary>Removes for good the groups marked as deleted, with their marks.</summary>
        public void EliminarGruposEliminados(BDDataContext dc)
        {
            foreach (var g in PREA_GrupoMarcaPeriodoTipoJornadas.Where(g => g.Eliminado == true).ToList()) g.EliminarDeBD(dc);
        }
    }

    public partial class PREA_GrupoMarcaPeriodoTipoJornada
    {
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.PREA_MarcaPeriodoTipoJornadas.DeleteAllOnSubmit(PREA_MarcaPeriodoTipoJornadas.ToList());
            dc.PREA_GrupoMarcaPeriodoTipoJornadas.DeleteOnSubmit(this);
        }
    }

    public partial class PREA_MarcaPeriodoTipoJornada
    {
        /// <summary>The workers' days from that date whose day type holds this mark's group.</summary>
        IEnumerable<(TRA_Trabajador, DateTime)> DiasAfectados(BDDataContext dc, DateTime desde, DateTime hasta)
        {
            var tipo = PREA_GrupoMarcaPeriodoTipoJornada?.PREA_TipoJornada;
            if (tipo == null) yield break;
            foreach (var t in dc.TRA_Trabajadors.Where(t => t.PREA_Perfil_Trabajador != null).ToList())
            {
                var cal = t.CalendarioPresenciaAsociado ?? t.PerfilPresenciaAsociado?.CalendarioAsociado;
                if (cal == null) continue;
                for (var dia = desde.Date; dia <= hasta.Date; dia = dia.AddDays(1))
                    if (cal.TiposJornadaDia(dia).Contains(tipo)) yield return (t, dia);
            }
        }

        /// <summary>Marks the mark deleted from that date and recomputes the theoretical punches from then on.</summary>
        public void EliminarDeBD(BDDataContext dc, DateTime desde)
        {
            Eliminada = true; FechaEliminacion = desde.Date;
            Actualizar(dc, desde);
        }

        /// <summary>Applies the mark's change to the theoretical punches of the affected days from that date (up to a year ahead).</summary>
        public void Actualizar(BDDataContext dc, DateTime desde)
        {
            foreach (var (t, dia) in DiasAfectados(dc, desde, desde.AddYears(1)).ToList()) t.ActualizarFichajesTeoricosDia(dc, dia);
        }

        public void InsertarFichajesTeoricos(BDDataContext dc, DateTime desde, DateTime hasta)
        {
            foreach (var (t, dia) in DiasAfectados(dc, desde, hasta).ToList()) t.ActualizarFichajesTeoricosDia(dc, dia);
        }
    }

    public partial class PREA_FichajeTeorico
    {
        public string TextoFecha => Fecha.ToShortDateString();
        public string TextoHora => Fecha.ToString("HH:mm");
    }

    public partial class PAC_Imagen
    {
        static readonly string[] FormatosImagen = { "bmp", "gif", "jpg", "jpeg", "png", "tif", "tiff" };
        public bool TieneFormatoImagen => FormatosImagen.Contains((Formato ?? "").TrimStart('.').ToLowerInvariant());
        public Image LeerImagen()
        {
            if (Imagen == null || !TieneFormatoImagen) return null;
            using (var ms = new MemoryStream(Imagen.ToArray())) return new Bitmap(Image.FromStream(ms));
        }
        /// <summary>Stores the file's bytes; the format is the file's extension.</summary>
        public void EscribirFichero(string nombreFichero, byte[] datos)
        {
            Imagen = new Binary(datos);
            Formato = Path.GetExtension(nombreFichero).TrimStart('.');
        }
        public void EliminarDeBD(BDDataContext dc) { dc.PAC_Imagens.DeleteOnSubmit(this); }
    }

    public partial class DOC_Documento
    {
        /// <summary>Queues the removal of the document and its attachment.</summary>
        public void EliminarDeBD(BDDataContext dc)
        {
            var imagen = PAC_Imagen;
            PAC_Imagen = null;
            imagen?.EliminarDeBD(dc);
            dc.DOC_Documentos.DeleteOnSubmit(this);
        }
    }

    public partial class PGT_Usuario
    {
        public TRA_Trabajador DaTrabajadorAsociado() => Contexto?.TRA_Trabajadors.FirstOrDefault(t => t.IDUsuario == ID);
    }

    public partial class ZK_Huella
    {
        public enum EnumDedo { MeniqueIzquierdo, AnularIzquierdo, CorazonIzquierdo, IndiceIzquierdo, PulgarIzquierdo, PulgarDerecho, IndiceDerecho, CorazonDerecho, AnularDerecho, MeniqueDerecho }
    }
}

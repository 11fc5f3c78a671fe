// Stand-in for the punch-processing library ProcesadorFichajesLib: from a worker's real punches, theoretical punches
// and manual links it builds the processed punches (each expected punch with the real one made within its
// tolerance, or alone; each real punch left over, alone) and the worked periods between an entry and an exit.
using System;
using System.Collections.Generic;
using System.Linq;
using BD;

namespace ProcesadorFichajesLib
{
    public class TipoHora
    {
        public int Identificador { get; set; }
        public string Descripcion { get; set; }
    }

    public class TipoIncidencia
    {
        public enum TipoAccion { InicioPeriodo, FinSubperiodo, InicioSubperiodo, TipoHoraEspecifica, NoContabilizar }
        public int Identificador { get; set; }
        public string Nombre { get; set; }
        public TipoAccion Accion { get; set; }
        internal static TipoIncidencia De(PREA_TipoIncidencia t) => t == null ? null : new TipoIncidencia { Identificador = t.ID, Nombre = t.Nombre, Accion = (TipoAccion)Math.Min(Math.Max(t.IDTipoAccion, 0), 4) };
    }

    public class FichajeReal
    {
        public DateTime Fecha { get; set; }
        /// <summary>The PREA_Fichaje it comes from.</summary>
        public object Parametro { get; set; }
        public bool Deshabilitado { get; set; }
        public bool EsManual { get; set; }
    }

    public class FichajeTeorico : FichajeReal
    {
        public int Identificador { get; set; }
        public TipoIncidencia TipoIncidencia { get; set; }
    }

    /// <summary>An alternative group of expected punches of a day type.</summary>
    public class FichajesTeoricos
    {
        public int Identificador { get; set; }
        public string Nombre { get; set; }
    }

    public class FichajeProcesado
    {
        public FichajeReal Real { get; set; }
        public FichajeTeorico Teorico { get; set; }
        public TipoIncidencia TipoIncidencia { get; set; }
        public TipoIncidencia.TipoAccion TipoAccion { get; set; }
        public TipoHora TipoHora { get; set; }
        public DateTime Fecha { get; set; }
        public bool EsManual { get; set; }
        /// <summary>The manual link between the real and the expected punch, or null when they were paired automatically.</summary>
        public object RelacionManual { get; set; }
        /// <summary>The working day the punch belongs to.</summary>
        public DateTime FechaReferencia => (Teorico?.Fecha ?? Fecha).Date;
    }

    public class PeriodoTrabajado
    {
        public DateTime Inicial { get; set; }
        public DateTime Final { get; set; }
        public TipoHora TipoHora { get; set; }
    }

    public static class Procesador
    {
        static TipoHora Hora(PREA_TipoHora t) => t == null ? null : new TipoHora { Identificador = t.ID, Descripcion = t.Nombre };

        /// <summary>Processes the worker's punches between both days (both included).</summary>
        public static List<FichajeProcesado> Procesar(TRA_Trabajador trabajador, DateTime desde, DateTime hasta)
        {
            var reales = trabajador.PREA_Fichajes.Where(f => f.Fecha >= desde.Date && f.Fecha < hasta.Date.AddDays(1)).OrderBy(f => f.Fecha).ToList();
            var teoricos = trabajador.PREA_FichajeTeoricos.Where(f => f.Fecha >= desde.Date && f.Fecha < hasta.Date.AddDays(1)).OrderBy(f => f.Fecha).ToList();
            var libres = reales.Where(f => !f.Deshabilitado).ToList();
            // A punch whose incidence has an hour type starts hours of that type; otherwise the mark's, and outside the
            // expected marks the profile's.
            var horaPerfil = Hora(trabajador.PerfilPresenciaAsociado?.PREA_TipoHora);
            var resultado = new List<FichajeProcesado>();
            foreach (var t in teoricos)
            {
                var marca = t.PREA_MarcaPeriodoTipoJornada;
                var manual = reales.SelectMany(r => r.PREA_Fichaje_FichajeTeoricos).FirstOrDefault(r => r.PREA_FichajeTeorico == t && r.EsFichajeManual);
                var real = manual?.PREA_Fichaje;
                if (real == null && marca != null)
                    real = libres.Where(r => r.Fecha >= t.Fecha.AddMinutes(-marca.MinutosAsignacionPRE) && r.Fecha <= t.Fecha.AddMinutes(marca.MinutosAsignacionPOST))
                        .OrderBy(r => Math.Abs((r.Fecha - t.Fecha).TotalMinutes)).FirstOrDefault();
                if (real != null) libres.Remove(real);
                var incidencia = TipoIncidencia.De(marca?.PREA_TipoIncidencia);
                resultado.Add(new FichajeProcesado
                {
                    Teorico = new FichajeTeorico { Fecha = t.Fecha, Identificador = t.ID, Parametro = t, TipoIncidencia = incidencia },
                    Real = real == null ? null : Real(real),
                    TipoIncidencia = real?.PREA_TipoIncidencia != null ? TipoIncidencia.De(real.PREA_TipoIncidencia) : incidencia,
                    TipoAccion = incidencia?.Accion ?? TipoIncidencia.TipoAccion.InicioPeriodo,
                    TipoHora = Hora(real?.PREA_TipoIncidencia?.PREA_TipoHora) ?? Hora(marca?.PREA_TipoHora) ?? horaPerfil,
                    Fecha = real?.Fecha ?? t.Fecha, EsManual = real?.EsFichajeManual ?? false, RelacionManual = manual
                });
            }
            foreach (var r in reales.Where(r => r.Deshabilitado || libres.Contains(r)))
                resultado.Add(new FichajeProcesado { Real = Real(r), TipoIncidencia = TipoIncidencia.De(r.PREA_TipoIncidencia), Fecha = r.Fecha, EsManual = r.EsFichajeManual, TipoHora = Hora(r.PREA_TipoIncidencia?.PREA_TipoHora) ?? horaPerfil,
                    TipoAccion = r.Deshabilitado ? TipoIncidencia.TipoAccion.NoContabilizar : TipoIncidencia.De(r.PREA_TipoIncidencia)?.Accion ?? TipoIncidencia.TipoAccion.InicioPeriodo });
            return resultado.OrderBy(p => p.Fecha).ToList();
        }

        static FichajeReal Real(PREA_Fichaje f) => new FichajeReal { Fecha = f.Fecha, Parametro = f, Deshabilitado = f.Deshabilitado, EsManual = f.EsFichajeManual };

        /// <summary>The periods between each entry and the next exit, from the real punches that count, day by day.</summary>
        public static List<PeriodoTrabajado> Periodos(List<FichajeProcesado> procesados)
        {
            var periodos = new List<PeriodoTrabajado>();
            foreach (var dia in procesados.Where(p => p.Real != null && !p.Real.Deshabilitado).GroupBy(p => p.FechaReferencia))
            {
                var lista = dia.OrderBy(p => p.Fecha).ToList();
                for (int i = 0; i + 1 < lista.Count; i += 2)
                    periodos.Add(new PeriodoTrabajado { Inicial = lista[i].Fecha, Final = lista[i + 1].Fecha, TipoHora = lista[i].TipoHora });
            }
            return periodos;
        }
    }
}

// Namespaces the module imports (FConfiguracion.ClasesAuxiliares.cs) and uses nothing from.
namespace ProcesadorFichajesLib.Config { class _Espacio { } }
namespace ProcesadorFichajesLib.Datos { class _Espacio { } }

namespace CtrlHorasTrabajadasLib
{
    /// <summary>The worked-hours view: one row per day of the period with its punches and worked periods.</summary>
    public class CtrlHorasTrabajadas : System.Windows.Forms.DataGridView
    {
        public CtrlHorasTrabajadas()
        {
            ReadOnly = true; AllowUserToAddRows = false; RowHeadersVisible = false; SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill; BackgroundColor = System.Drawing.Color.White;
            Columns.Add("Dia", "Día"); Columns.Add("Fichajes", "Fichajes"); Columns.Add("Periodos", "Periodos trabajados"); Columns.Add("Horas", "Horas");
        }
        public List<ProcesadorFichajesLib.FichajeProcesado> FichajesProcesados { get; set; } = new List<ProcesadorFichajesLib.FichajeProcesado>();
        public List<ProcesadorFichajesLib.PeriodoTrabajado> PeriodosTrabajados { get; set; } = new List<ProcesadorFichajesLib.PeriodoTrabajado>();

        /// <summary>Shows each day between both dates; the row's Tag is the day.</summary>
        public void Mostrar(DateTime desde, DateTime hasta)
        {
            Rows.Clear();
            for (var dia = desde.Date; dia <= hasta.Date; dia = dia.AddDays(1))
            {
                var fichajes = FichajesProcesados.Where(f => f.FechaReferencia == dia).Select(f => (f.Real == null ? "(" + f.Teorico.Fecha.ToString("HH:mm") + ")" : f.Fecha.ToString("HH:mm")) + (f.Real != null && f.Teorico == null ? "*" : ""));
                var periodos = PeriodosTrabajados.Where(p => p.Inicial.Date == dia).ToList();
                int fila = Rows.Add(dia.ToString("ddd dd/MM"), string.Join("  ", fichajes), string.Join("  ", periodos.Select(p => p.Inicial.ToString("HH:mm") + "-" + p.Final.ToString("HH:mm"))),
                    TimeSpan.FromMinutes(periodos.Sum(p => (p.Final - p.Inicial).TotalMinutes)).ToString(@"hh\:mm"));
                Rows[fila].Tag = dia;
                if (FichajesProcesados.Any(f => f.FechaReferencia == dia && (f.Real == null || f.Teorico == null)) || FichajesProcesados.Count(f => f.FechaReferencia == dia && f.Real != null && !f.Real.Deshabilitado) % 2 == 1)
                    Rows[fila].DefaultCellStyle.BackColor = System.Drawing.Color.MistyRose;
            }
        }
    }
}

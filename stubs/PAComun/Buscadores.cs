// Stand-in for the common library PAComun: the module's searches and report views, each a real query over the
// module's tables, with a title and a description.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BD;
using PAComun.Clases;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PAComun.Buscadores
{
    /// <summary>A search whose result is a DataTable of the module's own rows, with an optional extra-information column.</summary>
    public class PGConfigBuscadorDataTablePresencia : PGConfigBuscadorSQL
    {
        public PGConfigBuscadorDataTablePresencia(string sql) : base(sql) { }
        public string CampoInfoExtra { get; set; }
    }

    public static class BuscadoresPresencia
    {
        const string Persona = " JOIN PAC_Persona p ON p.ID = f.IDTrabajador";

        static T Configurar<T>(T b, string titulo, string descripcion, params (string Campo, string Titulo, bool Visible)[] resultados) where T : PGConfigBuscador
        {
            b.Titulo = titulo; b.Descripcion = descripcion; b.BusquedaPorCamposActiva = true;
            foreach (var r in resultados) b.CamposResultado.Add(new PGCampoResultado(r.Campo, r.Titulo, r.Visible));
            b.ModosVisualizacion.Add(new PGModoVisualizacionBuscador_Grid());
            b.ModosVisualizacion.Add(new PGModoVisualizacionBuscador_Report { ModoInforme = true });
            return b;
        }

        /// <summary>A filter the person does not see: the column takes one of these values.</summary>
        static PGCampoBusqueda Fijo(string campo, List<int> valores) =>
            new PGCampoBusqueda_ComboBox(campo, campo, valores, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(TRA_Trabajador), "IDPersona", "NombreCompleto") { Visible = false };

        static PGConfigBuscadorSQL Sql(string sql, string id, string titulo, string descripcion, params (string, string, bool)[] resultados)
        {
            var b = Configurar(new PGConfigBuscadorSQL(sql) { CampoID = id }, titulo, descripcion, resultados);
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Trabajador", "Trabajador"));
            return b;
        }

        static PGConfigBuscador FichajesAgrupados(string periodo, string titulo, string descripcion)
        {
            var b = Sql("SELECT f.IDTrabajador AS ID, p.NombreCompleto AS Trabajador, date_trunc('" + periodo + "', f.Fecha)::date AS Periodo, COUNT(*) AS Fichajes, MIN(f.Fecha) AS Primero, MAX(f.Fecha) AS Ultimo FROM PREA_Fichaje f" + Persona
                + " WHERE NOT f.Deshabilitado GROUP BY f.IDTrabajador, p.NombreCompleto, date_trunc('" + periodo + "', f.Fecha)", "ID", titulo, descripcion,
                ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Periodo", "Periodo", true), ("Fichajes", "Fichajes", true), ("Primero", "Primer fichaje", true), ("Ultimo", "Último fichaje", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Periodo", "Periodo"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorFichajesSemanales() => FichajesAgrupados("week", "Fichajes semanales", "Fichajes de cada trabajador agrupados por semana.");
        public static PGConfigBuscador PREA_BuscadorFichajesMensuales() => FichajesAgrupados("month", "Fichajes mensuales", "Fichajes de cada trabajador agrupados por mes.");
        public static PGConfigBuscador PREA_BuscadorFichajesAnuales() => FichajesAgrupados("year", "Fichajes anuales", "Fichajes de cada trabajador agrupados por año.");

        public static PGConfigBuscador PREA_BuscadorQuienEstaDentro() => Sql(
            "SELECT f.IDTrabajador AS ID, p.NombreCompleto AS Trabajador, MAX(f.Fecha) AS UltimoFichaje FROM PREA_Fichaje f" + Persona
            + " WHERE NOT f.Deshabilitado AND f.Fecha::date = CURRENT_DATE GROUP BY f.IDTrabajador, p.NombreCompleto HAVING COUNT(*) % 2 = 1", "ID",
            "¿Quién está dentro?", "Trabajadores con un número impar de fichajes hoy: entraron y aún no han salido.",
            ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("UltimoFichaje", "Último fichaje", true));

        const string TrabajadoresPerfil = "SELECT t.IDPersona AS ID, p.NombreCompleto AS Trabajador, p.PIN, pe.ID AS IDPerfil, pe.Nombre AS Perfil, s.ID AS IDSede, s.Nombre AS Sede, gt.IDGrupo, g.Nombre AS Grupo"
            + " FROM TRA_Trabajador t JOIN PAC_Persona p ON p.ID = t.IDPersona LEFT JOIN PREA_Perfil_Trabajador pt ON pt.IDTrabajador = t.IDPersona LEFT JOIN PREA_Perfil pe ON pe.ID = pt.IDPerfil"
            + " LEFT JOIN PREA_Perfil_Sede ps ON ps.IDPerfil = pe.ID LEFT JOIN PREA_Sede s ON s.ID = ps.IDSede LEFT JOIN PREA_Grupo_Trabajador gt ON gt.IDTrabajador = t.IDPersona LEFT JOIN PREA_Grupo g ON g.ID = gt.IDGrupo";
        static readonly (string, string, bool)[] ColumnasTrabajador = { ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("PIN", "PIN", true), ("Perfil", "Perfil", true), ("Sede", "Sede", true), ("Grupo", "Grupo", true) };

        public static PGConfigBuscador PREA_BuscadorTrabajadoresPerfil()
        {
            var b = Sql(TrabajadoresPerfil + " WHERE pt.ID IS NOT NULL", "ID", "Trabajadores por perfil", "Trabajadores con su perfil de presencia, su sede y su grupo.", ColumnasTrabajador);
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDPerfil", "Perfil", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Perfil), "ID", "Nombre"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDSede", "Sede", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Sede), "ID", "Nombre"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorTrabajadores() => Sql(TrabajadoresPerfil, "ID", "Trabajadores", "Todos los trabajadores.", ColumnasTrabajador);

        /// <summary>The workers the session user may manage.</summary>
        public static PGConfigBuscador PREA_BuscadorTrabajadoresPerfilSesion(object filtro, bool seleccionMultiple, BDDataContext dc)
        {
            var b = Sql(TrabajadoresPerfil, "ID", "Trabajadores", "Trabajadores sobre los que el usuario tiene permiso.", ColumnasTrabajador);
            b.CamposBusqueda.Add(Fijo("ID", PermisosPresencia.ListaTrabajadoresPermisoPresencia()));
            return b;
        }

        /// <summary>Each worker's day: first and last punch, and the number of punches.</summary>
        public static PGConfigBuscador PREA_BuscadorFichajesDiarios()
        {
            var b = Configurar(new PGConfigBuscadorDataTablePresencia("SELECT f.IDTrabajador, p.NombreCompleto AS Trabajador, p.PIN, f.Fecha::date AS Fecha, MIN(f.Fecha) AS FechaEntrada, MAX(f.Fecha) AS FechaSalida, COUNT(*) AS Fichajes,"
                + " pt.IDPerfil, ps.IDSede, gt.IDGrupo, gt.IDGrupo AS IDGrupoTrab, th.IDTipoHora FROM PREA_Fichaje f" + Persona
                + " LEFT JOIN PREA_Perfil_Trabajador pt ON pt.IDTrabajador = f.IDTrabajador LEFT JOIN PREA_Perfil_Sede ps ON ps.IDPerfil = pt.IDPerfil"
                + " LEFT JOIN PREA_Grupo_Trabajador gt ON gt.IDTrabajador = f.IDTrabajador"
                + " LEFT JOIN LATERAL (SELECT DISTINCT m.IDTipoHora FROM PREA_FichajeTeorico ft JOIN PREA_MarcaPeriodoTipoJornada m ON m.ID = ft.IDMarca"
                + " WHERE ft.IDTrabajador = f.IDTrabajador AND ft.Fecha::date = f.Fecha::date AND m.IDTipoHora IS NOT NULL) th ON true WHERE NOT f.Deshabilitado"
                + " GROUP BY f.IDTrabajador, p.NombreCompleto, p.PIN, f.Fecha::date, pt.IDPerfil, ps.IDSede, gt.IDGrupo, th.IDTipoHora") { CampoID = "IDTrabajador" },
                "Fichajes diarios", "Primera entrada, última salida y número de fichajes de cada trabajador y día (una fila por tipo de hora de sus periodos).",
                ("IDTrabajador", "ID", false), ("Trabajador", "Trabajador", true), ("PIN", "PIN", true), ("Fecha", "Fecha", true), ("FechaEntrada", "Entrada", true), ("FechaSalida", "Salida", true), ("Fichajes", "Fichajes", true),
                ("IDGrupoTrab", "IDGrupoTrab", false), ("IDPerfil", "IDPerfil", false), ("IDGrupo", "IDGrupo", false), ("IDSede", "IDSede", false), ("IDTipoHora", "IDTipoHora", false));
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Trabajador", "Trabajador"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("PIN", "PIN"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDGrupoTrab", "Grupo del trabajador", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Grupo), "ID", "Nombre"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDPerfil", "Perfil", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Perfil), "ID", "Nombre"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDGrupo", "Grupo", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Grupo), "ID", "Nombre"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDSede", "Sede", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Sede), "ID", "Nombre"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("FechaEntrada", "Fecha"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTipoHora", "Tipo de hora", null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_TipoHora), "ID", "Nombre"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorFichajesPorPeriodo()
        {
            var b = Sql("SELECT f.ID, f.IDTrabajador, p.NombreCompleto AS Trabajador, f.Fecha, f.EsFichajeManual, i.Nombre AS Incidencia FROM PREA_Fichaje f" + Persona
                + " LEFT JOIN PREA_TipoIncidencia i ON i.ID = f.IDTipoIncidencia WHERE NOT f.Deshabilitado", "ID", "Fichajes por periodo", "Fichajes de los trabajadores entre dos fechas.",
                ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Fecha", "Fecha", true), ("Incidencia", "Incidencia", true), ("EsFichajeManual", "Manual", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Fecha", "Fecha") { Valor = PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.CalculaValorFecha(PGNucleo.Clases.Areas.PGConfigInforme.PGConfigInforme.TipoRangoEspecial.ThisMonth) });
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorTipoJornada()
        {
            var b = Configurar(new PGConfigBuscadorSQL("SELECT d.ID, d.Fecha, c.Descripcion AS Calendario, tj.Codigo, tj.Nombre AS TipoJornada, d.AplicarATrabajadores AS Prioridad FROM PREA_DiasCalendario d"
                + " JOIN PREA_Calendario c ON c.ID = d.IDCalendario JOIN PREA_TipoJornada tj ON tj.ID = d.IDTipoJornada") { CampoOrden = "Fecha" }, "Días por tipo de jornada", "Días de cada calendario con el tipo de jornada asignado.",
                ("ID", "ID", false), ("Fecha", "Fecha", true), ("Calendario", "Calendario", true), ("Codigo", "Código", true), ("TipoJornada", "Tipo de jornada", true), ("Prioridad", "Prioridad", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("TipoJornada", "Tipo de jornada"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Fecha", "Fecha"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorFichajesCorregidos() => Sql(
            "SELECT f.ID, f.IDTrabajador, p.NombreCompleto AS Trabajador, f.Fecha, s.NombreCompleto AS Supervisor, f.Deshabilitado FROM PREA_Fichaje f" + Persona
            + " LEFT JOIN PAC_Persona s ON s.ID = f.IDTrabajadorSupervisor WHERE f.EsFichajeManual OR f.Deshabilitado", "ID", "Fichajes corregidos", "Fichajes añadidos a mano o deshabilitados por un supervisor.",
            ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Fecha", "Fecha", true), ("Supervisor", "Supervisor", true), ("Deshabilitado", "Deshabilitado", true));

        public static PGConfigBuscador PREA_BuscadorJornadas()
        {
            var b = Configurar(new PGConfigBuscadorSQL("SELECT tj.ID, tj.Codigo, tj.Nombre, tj.Descripcion, tj.JornadaLaboral, tj.DiaCompleto, (SELECT COUNT(*) FROM PREA_GrupoMarcaPeriodoTipoJornada g WHERE g.IDTipoJornada = tj.ID AND g.Eliminado IS NOT TRUE) AS Grupos FROM PREA_TipoJornada tj"),
                "Tipos de jornada", "Tipos de jornada con el número de grupos de marcas de cada uno.",
                ("ID", "ID", false), ("Codigo", "Código", true), ("Nombre", "Nombre", true), ("Descripcion", "Descripción", true), ("JornadaLaboral", "Laboral", true), ("DiaCompleto", "Día completo", true), ("Grupos", "Grupos", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Nombre", "Nombre"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorPlanilla()
        {
            var b = Sql("SELECT f.ID, f.IDTrabajador, p.NombreCompleto AS Trabajador, f.Fecha::date AS Dia, f.Fecha AS HoraPrevista FROM PREA_FichajeTeorico f" + Persona, "ID",
                "Planilla", "Fichajes previstos de cada trabajador según su calendario.",
                ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Dia", "Día", true), ("HoraPrevista", "Hora prevista", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Dia", "Día"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorAltasDiferidas() => Sql(
            "SELECT p.ID, p.NombreCompleto AS Trabajador, p.PIN, 'Virdi' AS Lector FROM VIR_Persona v JOIN PAC_Persona p ON p.ID = v.IDPersona WHERE v.AltaDiferida"
            + " UNION ALL SELECT p.ID, p.NombreCompleto, p.PIN, 'ZKTeco' FROM ZK_Persona z JOIN PAC_Persona p ON p.ID = z.IDPersona WHERE z.AltaDiferida", "ID",
            "Altas diferidas", "Personas pendientes de darse de alta en un lector.",
            ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("PIN", "PIN", true), ("Lector", "Lector", true));

        public static PGConfigBuscador PREA_BuscadorVacacionesParciales()
        {
            var b = Sql("SELECT d.ID, c.IDTrabajador, p.NombreCompleto AS Trabajador, d.Fecha FROM PREA_DiasCalendario d JOIN PREA_Calendario c ON c.ID = d.IDCalendario"
                + " JOIN PAC_Persona p ON p.ID = c.IDTrabajador WHERE d.IDTipoJornada = -1", "ID", "Vacaciones de los trabajadores", "Días de vacaciones asignados en el calendario de cada trabajador.",
                ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Fecha", "Fecha", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Fecha", "Fecha"));
            return b;
        }

        public static PGConfigBuscador PREA_BuscadorFichajes() => Sql(
            "SELECT f.ID, f.IDTrabajador, p.NombreCompleto AS Trabajador, f.Fecha, f.EsFichajeManual, f.Deshabilitado FROM PREA_Fichaje f" + Persona, "ID",
            "Fichajes", "Todos los fichajes de los trabajadores.",
            ("ID", "ID", false), ("Trabajador", "Trabajador", true), ("Fecha", "Fecha", true), ("EsFichajeManual", "Manual", true), ("Deshabilitado", "Deshabilitado", true));

        /// <summary>The days whose real punches do not match the expected ones (a missing or extra punch).</summary>
        public static PGConfigBuscador PREA_BuscadorFichajesIncorrectos()
        {
            var b = Configurar(new PGConfigBuscadorDataTablePresencia("SELECT x.IDTrabajador, p.NombreCompleto AS Trabajador, x.Fecha, x.Reales, x.Previstos FROM ("
                + "SELECT COALESCE(r.IDTrabajador, t.IDTrabajador) AS IDTrabajador, COALESCE(r.Dia, t.Dia) AS Fecha, COALESCE(r.n, 0) AS Reales, COALESCE(t.n, 0) AS Previstos FROM"
                + " (SELECT IDTrabajador, Fecha::date AS Dia, COUNT(*) AS n FROM PREA_Fichaje WHERE NOT Deshabilitado GROUP BY 1, 2) r FULL JOIN"
                + " (SELECT IDTrabajador, Fecha::date AS Dia, COUNT(*) AS n FROM PREA_FichajeTeorico GROUP BY 1, 2) t ON r.IDTrabajador = t.IDTrabajador AND r.Dia = t.Dia) x"
                + " JOIN PAC_Persona p ON p.ID = x.IDTrabajador WHERE x.Reales % 2 = 1 OR (x.Previstos > 0 AND x.Reales <> x.Previstos)") { CampoID = "IDTrabajador", CampoOrden = "Fecha" },
                "Fichajes incorrectos", "Días en los que falta un fichaje o sobra uno respecto a lo previsto.",
                ("IDTrabajador", "ID", false), ("Trabajador", "Trabajador", true), ("Fecha", "Fecha", true), ("Reales", "Fichajes", true), ("Previstos", "Previstos", true));
            b.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Trabajador", "Trabajador"));
            b.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Fecha", "Fecha"));
            return b;
        }

        /// <summary>The worker's profile assignments, oldest first.</summary>
        public static PGConfigBuscador BuscadorHistoricoPerfilesPresencia(TRA_Trabajador trabajador)
        {
            var b = Configurar(new PGConfigBuscadorSQL("SELECT h.ID, h.IDTrabajador, pe.Nombre AS Perfil, h.FechaInicio, h.FechaFin FROM PREA_HistoricoPerfilTrabajador h JOIN PREA_Perfil pe ON pe.ID = h.IDPerfil") { CampoOrden = "FechaInicio" }, "Histórico de perfiles de " + trabajador.NombreCompleto, "Perfiles de presencia asignados al trabajador y sus fechas.",
                ("ID", "ID", false), ("Perfil", "Perfil", true), ("FechaInicio", "Desde", true), ("FechaFin", "Hasta", true));
            b.CamposBusqueda.Add(Fijo("IDTrabajador", new List<int> { trabajador.IDPersona }));
            return b;
        }
    }
}

// Stand-in for the host framework PGNucleo: searches and report views. A search runs its SQL on the database as
// written; the values the person fills in are added around it as parameters, on the output columns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using Npgsql;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public abstract class PGConfigBuscador
    {
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public string CampoID { get; set; } = "ID";
        public string CampoOrden { get; set; }
        public bool BusquedaPorCamposActiva { get; set; }
        public bool BusquedaPorCamposVisible { get; set; } = true;
        public bool BusquedaGlobalVisible { get; set; }
        public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
        public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();
        public List<PGModoVisualizacionBuscador> ModosVisualizacion { get; } = new List<PGModoVisualizacionBuscador>();

        /// <summary>Runs the search with the current values of the search fields.</summary>
        public abstract DataTable Buscar();
    }

    /// <summary>A search over a table, a view or a whole SELECT.</summary>
    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        public PGConfigBuscadorSQL() { }
        public PGConfigBuscadorSQL(string sql) { VistaSQL = sql; }
        public string VistaSQL { get; set; }

        public override DataTable Buscar()
        {
            var origen = VistaSQL.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase) ? "(" + VistaSQL + ") AS v" : VistaSQL + " AS v";
            var filtros = new List<string>();
            using (var cn = new NpgsqlConnection(BDDataContext.CadenaConexion))
            using (var cmd = new NpgsqlCommand { Connection = cn })
            {
                foreach (var campo in CamposBusqueda)
                {
                    var filtro = campo.Filtro("v." + campo.Campo, cmd.Parameters);
                    if (filtro != null) filtros.Add(filtro);
                }
                cmd.CommandText = "SELECT * FROM " + origen + (filtros.Count > 0 ? " WHERE " + string.Join(" AND ", filtros) : "")
                    + (string.IsNullOrEmpty(CampoOrden) ? "" : " ORDER BY v." + CampoOrden);
                var tabla = new DataTable();
                cn.Open();
                using (var r = cmd.ExecuteReader()) tabla.Load(r);
                foreach (DataColumn c in tabla.Columns)
                {
                    var resultado = CamposResultado.FirstOrDefault(x => string.Equals(x.Campo, c.ColumnName, StringComparison.OrdinalIgnoreCase));
                    if (resultado != null) c.ColumnName = resultado.Campo;
                }
                return tabla;
            }
        }
    }

    public abstract class PGCampoBusqueda
    {
        public enum TipoOperadorCampoBusqueda { Igual, Contiene, Mayor, Menor }
        protected PGCampoBusqueda(string campo, string etiqueta) { Campo = campo; Etiqueta = etiqueta; }
        public string Campo { get; set; }
        public string Etiqueta { get; set; }
        public string TextoAyuda { get; set; }
        public bool Obligatorio { get; set; }
        public bool Personalizado { get; set; }
        /// <summary>False for a fixed filter that the person does not see.</summary>
        public bool Visible { get; set; } = true;
        public object Valor { get; set; }
        public List<object> Valores { get; } = new List<object>();

        public static PGCampoBusqueda InsertarDescripcion(PGCampoBusqueda campo, string descripcion) { campo.TextoAyuda = descripcion; return campo; }

        /// <summary>The SQL condition for the value filled in, with its parameters; null when nothing is filled in.</summary>
        internal abstract string Filtro(string columna, NpgsqlParameterCollection parametros);
        /// <summary>The field of the search form that edits this search field.</summary>
        internal abstract GestorClase.Campo CrearCampo();

        protected static string Parametro(NpgsqlParameterCollection parametros, object valor)
        {
            var nombre = "f" + parametros.Count;
            parametros.AddWithValue(nombre, valor);
            return "@" + nombre;
        }
    }

    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string etiqueta) : base(campo, etiqueta) { }
        internal override string Filtro(string columna, NpgsqlParameterCollection parametros)
        {
            var texto = Convert.ToString(Valor);
            return string.IsNullOrWhiteSpace(texto) ? null : "CAST(" + columna + " AS text) ILIKE " + Parametro(parametros, "%" + texto.Trim() + "%");
        }
        internal override GestorClase.Campo CrearCampo() => new GestorClase.CampoTexto(Etiqueta, Campo, TextoAyuda, false) { Obligatorio = Obligatorio, ValorInicial = Valor };
    }

    public class PGCampoBusqueda_ComboBox : PGCampoBusqueda
    {
        readonly Type _Entidad; readonly string _ValueMember, _DisplayMember;
        public PGCampoBusqueda_ComboBox(string campo, string etiqueta, object valor, TipoOperadorCampoBusqueda operador, Type entidad, string valueMember, string displayMember) : base(campo, etiqueta)
        {
            Valor = valor; Operador = operador; _Entidad = entidad; _ValueMember = valueMember; _DisplayMember = displayMember;
        }
        public TipoOperadorCampoBusqueda Operador { get; set; }
        internal override string Filtro(string columna, NpgsqlParameterCollection parametros)
        {
            if (Valor is IEnumerable<int> lista) return columna + " = ANY(" + Parametro(parametros, lista.ToArray()) + ")";
            if (Valores.Count > 1) return columna + " = ANY(" + Parametro(parametros, Valores.Select(Convert.ToInt32).ToArray()) + ")";
            return Valor == null ? null : columna + " = " + Parametro(parametros, Valor);
        }
        internal override GestorClase.Campo CrearCampo()
        {
            IEnumerable lista;
            using (var dc = new BDDataContext())
                lista = ((IEnumerable)typeof(BDDataContext).GetProperty(_Entidad.Name + "s").GetValue(dc)).Cast<object>().ToList();
            return new GestorClase.CampoCombo(Etiqueta, Campo, TextoAyuda, lista, _DisplayMember, _ValueMember, false) { Obligatorio = Obligatorio, ValorInicial = Valor };
        }
    }

    public class PGRangoFecha
    {
        public PGRangoFecha(DateTime desde, DateTime hasta) { Desde = desde; Hasta = hasta; }
        public DateTime Desde { get; set; }
        public DateTime Hasta { get; set; }
    }

    /// <summary>A date range: the rows whose date falls between both days, both included.</summary>
    public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_RangoFecha(string campo, string etiqueta) : base(campo, etiqueta) { }
        public PGFormatoFecha Formato { get; set; } = PGFormatoFecha.Fecha;
        internal override string Filtro(string columna, NpgsqlParameterCollection parametros)
        {
            if (!(Valor is PGRangoFecha r)) return null;
            return columna + " >= " + Parametro(parametros, r.Desde.Date) + " AND " + columna + " < " + Parametro(parametros, r.Hasta.Date.AddDays(1));
        }
        internal override GestorClase.Campo CrearCampo() => new CampoRango(this);

        class CampoRango : GestorClase.CampoTexto
        {
            public CampoRango(PGCampoBusqueda_RangoFecha b) : base(b.Etiqueta, b.Campo, b.TextoAyuda, false)
            {
                Obligatorio = b.Obligatorio;
                ValorInicial = b.Valor is PGRangoFecha r ? r.Desde.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) + " - " + r.Hasta.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture) : null;
            }
        }

        internal void LeerTexto(object texto)
        {
            var partes = Convert.ToString(texto).Split('-');
            bool Fecha(string s, out DateTime f) => DateTime.TryParseExact(s.Trim(), "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out f);
            Valor = partes.Length == 2 && Fecha(partes[0], out DateTime d) && Fecha(partes[1], out DateTime h) ? new PGRangoFecha(d, h) : null;
        }
    }

    public class PGCampoResultado
    {
        public PGCampoResultado(string campo, string titulo) : this(campo, titulo, true) { }
        public PGCampoResultado(string campo, string titulo, bool visible) { Campo = campo; Titulo = titulo; Visible = visible; }
        public string Campo { get; set; }
        public string Titulo { get; set; }
        public bool Visible { get; set; }
        public bool Personalizado { get; set; }
    }

    /// <summary>A way of showing a search's results: a grid, or a printable report.</summary>
    public abstract class PGModoVisualizacionBuscador
    {
        public delegate void Delegate_Evento(object sender);
        public event Delegate_Evento Evento_OnSeleccionAbierta;
        public event Delegate_Evento Evento_OnSeleccionMenu;
        protected DataGridView Rejilla;
        public abstract string Nombre { get; }

        public Control CrearControl(PGConfigBuscador config)
        {
            Rejilla = new DataGridView
            {
                ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White
            };
            Rejilla.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Evento_OnSeleccionAbierta?.Invoke(this); };
            Rejilla.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) Evento_OnSeleccionMenu?.Invoke(this); };
            Rejilla.DataBindingComplete += (s, e) => AplicarColumnas();
            return Rejilla;
        }

        /// <summary>Shows the rows: the result columns named in the configuration, with their titles; hidden ones stay in the table.</summary>
        public void ActualizarControl(DataTable resultados, PGConfigBuscador config)
        {
            if (Rejilla == null) return;
            _Config = config;
            Rejilla.DataSource = resultados;
            AplicarColumnas();
        }

        PGConfigBuscador _Config;

        void AplicarColumnas()
        {
            if (_Config == null) return;
            foreach (DataGridViewColumn c in Rejilla.Columns)
            {
                var r = _Config.CamposResultado.FirstOrDefault(x => string.Equals(x.Campo, c.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                c.Visible = _Config.CamposResultado.Count == 0 || (r != null && r.Visible);
                if (r != null) c.HeaderText = r.Titulo;
            }
        }

        public List<DataRow> LeerDataRowsSeleccionados(DataTable resultados)
        {
            if (Rejilla == null) return new List<DataRow>();
            return Rejilla.SelectedRows.Cast<DataGridViewRow>().Select(r => (r.DataBoundItem as DataRowView)?.Row).Where(r => r != null && r.Table == resultados).ToList();
        }

        public List<DataRow> LeerResultadosBusqueda()
        {
            return Rejilla?.DataSource is DataTable t ? t.Rows.Cast<DataRow>().ToList() : new List<DataRow>();
        }
    }

    public class PGModoVisualizacionBuscador_Grid : PGModoVisualizacionBuscador { public override string Nombre => "Rejilla"; }

    public class PGModoVisualizacionBuscador_Report : PGModoVisualizacionBuscador
    {
        public bool ModoInforme { get; set; }
        public override string Nombre => "Informe";
    }
}

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    public class PGConfigInforme
    {
        public enum TipoRangoEspecial { Today, ThisWeek, ThisMonth }
        public static PGBuscador.PGRangoFecha CalculaValorFecha(TipoRangoEspecial tipo)
        {
            var hoy = DateTime.Today;
            switch (tipo)
            {
                case TipoRangoEspecial.ThisWeek:
                    var lunes = hoy.AddDays(-(((int)hoy.DayOfWeek + 6) % 7));
                    return new PGBuscador.PGRangoFecha(lunes, lunes.AddDays(6));
                case TipoRangoEspecial.ThisMonth:
                    var primero = new DateTime(hoy.Year, hoy.Month, 1);
                    return new PGBuscador.PGRangoFecha(primero, primero.AddMonths(1).AddDays(-1));
                default: return new PGBuscador.PGRangoFecha(hoy, hoy);
            }
        }
    }
}
namespace PGNucleo.Clases.Areas.PGConfigInforme.ConfigAtributosInforme { class _Espacio { } }
namespace PGNucleo.Clases.Areas.PGConfigInforme.ConfigColumnasInforme { class _Espacio { } }
namespace PGNucleo.Clases.Areas.PGConfigInforme.ConfigGrupoInforme { class _Espacio { } }
namespace PGNucleo.Clases.Areas.PGSQL { class _Espacio { } }
namespace PGNucleo.Clases.PGWrapper { class _Espacio { } }
namespace PGNucleo.Clases.PGIConfiguracionAreas { class _Espacio { } }
namespace PGNucleo.Areas.ACL { class _Espacio { } }
namespace PGNucleo.Recursos { class _Espacio { } }
namespace PGNucleo.Clases { class _Espacio { } }

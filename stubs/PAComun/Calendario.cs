// Stand-in for the common library PAComun: PACalendarioPresencia, a year calendar. It paints each day with its day
// types (colour and code), lets the person select days and raises an event for each command; the module stores.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PAComun.Clases;

namespace PAComun.Controles
{
    public class PACalendarioPresencia : UserControl
    {
        public class TipoJornada
        {
            public int ID { get; set; }
            public string Nombre { get; set; }
            public string Codigo { get; set; }
            public string Color { get; set; }
            public override string ToString() => string.IsNullOrEmpty(Codigo) ? Nombre : Codigo + " - " + Nombre;
        }

        public class RuedaTurnos
        {
            public int ID { get; set; }
            public string Nombre { get; set; }
            public List<TipoJornada> Jornadas { get; set; } = new List<TipoJornada>();
        }

        /// <summary>One day: its date, the layer it comes from and its day types.</summary>
        public class Jornada
        {
            public DateTime Fecha { get; set; }
            public BD_Calendario.TipoCalendario Calendario { get; set; }
            public bool Prioridad { get; set; }
            public List<TipoJornada> TiposJornada { get; set; } = new List<TipoJornada>();
            public bool ContieneTipoJornada(int id) => TiposJornada.Any(t => t.ID == id);
            /// <summary>The day types; with conNulo, a day without types gives one null entry.</summary>
            public List<TipoJornada> DarListaTiposJornada(bool conNulo) => TiposJornada.Count == 0 && conNulo ? new List<TipoJornada> { null } : TiposJornada.ToList();
            public TipoJornada PrimerTipoJornada => TiposJornada.First();
        }

        public delegate void Delegate_AnyoSiguiente(object sender);
        public delegate void Delegate_AnyoAnterior(object sender);
        public delegate void Delegate_AsignacionJornadas(object sender, List<Jornada> lista);
        public delegate void Delegate_RestaurarJornadas(object sender, List<Jornada> lista);
        public delegate void Delegate_MostrarCalendarioTrabajadorModificado(object sender, bool mostrar);
        public delegate void Delegate_MostrarCalendarioPerfilModificado(object sender, bool mostrar);
        public delegate void Delegate_MostrarCalendarioSedeModificada(object sender, bool mostrar);
        public delegate void Delegate_MostrarCalendarioCentroModificado(object sender, bool mostrar);
        public delegate void Delegate_IntercambiarJornada(object sender, Jornada jornada);
        public delegate void Delegate_DarPrioridadJornada(object sender, List<DateTime> lista);
        public delegate void Delegate_QuitarPrioridadJornada(object sender, List<DateTime> lista);
        public event Delegate_AnyoSiguiente AnyoSiguiente;
        public event Delegate_AnyoAnterior AnyoAnterior;
        public event Delegate_AsignacionJornadas AsignacionJornadas;
        public event Delegate_RestaurarJornadas RestaurarJornadas;
        public event Delegate_MostrarCalendarioTrabajadorModificado MostrarCalendarioTrabajadorModificado;
        public event Delegate_MostrarCalendarioPerfilModificado MostrarCalendarioPerfilModificado;
        public event Delegate_MostrarCalendarioSedeModificada MostrarCalendarioSedeModificada;
        public event Delegate_MostrarCalendarioCentroModificado MostrarCalendarioCentroModificado;
        public event Delegate_IntercambiarJornada IntercambiarJornada;
        public event Delegate_DarPrioridadJornada DarPrioridadJornada;
        public event Delegate_QuitarPrioridadJornada QuitarPrioridadJornada;

        public BD_Calendario.TipoCalendario CalendarioPerteneceA { get; set; }
        public DateTime FechaInicio { get; set; } = DateTime.Today;
        public bool HorarioLibre { get; set; }
        public List<Jornada> ListaJornadas { get; set; }
        public List<int> ListaJornadasNoSobreescribir { get; set; }
        public List<RuedaTurnos> ListaRuedaTurnos { get; set; }
        public List<TipoJornada> ListaTipoJornada { get; set; }
        public int MaxAñosAsignacionJornadas { get; set; } = 1;
        public string NombreCalendario { get; set; }
        public bool PermitirVariosTiposJornadaDia { get; set; }
        public DayOfWeek PrimerDiaSemana { get; set; } = DayOfWeek.Monday;
        public bool SeleccionMultiple { get; set; } = true;
        public bool SoloLectura { get; set; }

        readonly DataGridView _Dias = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
            RowHeadersWidth = 90, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize, BackgroundColor = Color.White,
            SelectionMode = DataGridViewSelectionMode.CellSelect
        };
        readonly Label _Anyo = new Label { AutoSize = true, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12, FontStyle.Bold), Margin = new Padding(6) };
        readonly FlowLayoutPanel _Barra = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
        readonly ContextMenuStrip _Menu = new ContextMenuStrip();

        public PACalendarioPresencia()
        {
            var anterior = new Button { Text = "<", Width = 30 }; var siguiente = new Button { Text = ">", Width = 30 };
            anterior.Click += (s, e) => AnyoAnterior?.Invoke(this);
            siguiente.Click += (s, e) => AnyoSiguiente?.Invoke(this);
            _Barra.Controls.AddRange(new Control[] { anterior, _Anyo, siguiente });
            foreach (var (texto, capa) in new[] { ("Trabajador", 0), ("Perfil", 1), ("Sede", 2), ("Centro", 3) })
            {
                var c = new CheckBox { Text = texto, Checked = true, AutoSize = true, Tag = capa, Margin = new Padding(12, 8, 3, 3) };
                c.CheckedChanged += (s, e) => CapaCambiada((int)c.Tag, c.Checked);
                _Barra.Controls.Add(c);
            }
            Controls.Add(_Dias); Controls.Add(_Barra);
            _Dias.ContextMenuStrip = _Menu;
            _Menu.Opening += (s, e) => ConstruirMenu(e);
            _Dias.CellMouseDown += (s, e) => { if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && !_Dias[e.ColumnIndex, e.RowIndex].Selected) { _Dias.ClearSelection(); _Dias[e.ColumnIndex, e.RowIndex].Selected = true; } };
            for (int d = 1; d <= 31; d++) _Dias.Columns.Add("D" + d, d.ToString());
            foreach (DataGridViewColumn c in _Dias.Columns) { c.Width = 26; c.SortMode = DataGridViewColumnSortMode.NotSortable; }
            // A whole year shown when the calendar is given no size of its own (in a dialog).
            Size = new Size(_Dias.RowHeadersWidth + 31 * 26 + 24, 12 * 22 + 70);
        }

        void CapaCambiada(int capa, bool mostrar)
        {
            switch (capa)
            {
                case 0: MostrarCalendarioTrabajadorModificado?.Invoke(this, mostrar); break;
                case 1: MostrarCalendarioPerfilModificado?.Invoke(this, mostrar); break;
                case 2: MostrarCalendarioSedeModificada?.Invoke(this, mostrar); break;
                default: MostrarCalendarioCentroModificado?.Invoke(this, mostrar); break;
            }
        }

        public void InicializarCalendario() { EscribirDatosEnControl(); }

        /// <summary>Paints the year of FechaInicio from ListaJornadas.</summary>
        public void EscribirDatosEnControl()
        {
            int anyo = FechaInicio.Year;
            _Anyo.Text = anyo + (string.IsNullOrEmpty(NombreCalendario) ? "" : "  " + NombreCalendario);
            _Dias.Rows.Clear();
            for (int m = 1; m <= 12; m++)
            {
                int fila = _Dias.Rows.Add();
                _Dias.Rows[fila].HeaderCell.Value = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(m);
                for (int d = 1; d <= 31; d++)
                {
                    var celda = _Dias[d - 1, fila];
                    if (d > DateTime.DaysInMonth(anyo, m)) { celda.Style.BackColor = Color.Gainsboro; celda.Tag = null; continue; }
                    var fecha = new DateTime(anyo, m, d);
                    celda.Tag = fecha;
                    var jornada = ListaJornadas?.FirstOrDefault(j => j.Fecha.Date == fecha);
                    var tipo = jornada?.TiposJornada.FirstOrDefault();
                    celda.Value = tipo?.Codigo ?? (fecha.DayOfWeek == PrimerDiaSemana ? "·" : "");
                    celda.Style.BackColor = tipo != null && int.TryParse(tipo.Color, NumberStyles.HexNumber, null, out int argb) ? Color.FromArgb(argb) : Color.White;
                    celda.Style.Font = jornada != null && jornada.Calendario == CalendarioPerteneceA ? new Font(_Dias.Font, FontStyle.Bold) : _Dias.Font;
                    celda.ToolTipText = fecha.ToShortDateString() + (jornada == null ? "" : Environment.NewLine + string.Join(", ", jornada.TiposJornada) + " (" + jornada.Calendario + (jornada.Prioridad ? ", prioridad" : "") + ")");
                }
            }
        }

        public List<Jornada> ListaJornadasSeleccionadas => _Dias.SelectedCells.Cast<DataGridViewCell>().Where(c => c.Tag is DateTime)
            .Select(c => (DateTime)c.Tag).OrderBy(f => f).Select(f => ListaJornadas?.FirstOrDefault(j => j.Fecha.Date == f) ?? new Jornada { Fecha = f, Calendario = CalendarioPerteneceA }).ToList();

        public Jornada DevuelveJornadaSeleccionada() => ListaJornadasSeleccionadas.FirstOrDefault();

        public void SeleccionarDia(DateTime fecha)
        {
            _Dias.ClearSelection();
            if (fecha.Year == FechaInicio.Year) _Dias[fecha.Day - 1, fecha.Month - 1].Selected = true;
        }

        void ConstruirMenu(System.ComponentModel.CancelEventArgs e)
        {
            _Menu.Items.Clear();
            if (SoloLectura || ListaJornadasSeleccionadas.Count == 0) { e.Cancel = true; return; }
            foreach (var tipo in ListaTipoJornada ?? new List<TipoJornada>())
                _Menu.Items.Add(tipo.ToString(), null, (s, a) => Asignar(ListaJornadasSeleccionadas.Select(j => new Jornada { Fecha = j.Fecha, Calendario = CalendarioPerteneceA, TiposJornada = new List<TipoJornada> { tipo } }).ToList()));
            foreach (var rueda in ListaRuedaTurnos ?? new List<RuedaTurnos>())
                _Menu.Items.Add("Rueda: " + rueda.Nombre, null, (s, a) => AsignarRueda(rueda));
            _Menu.Items.Add(new ToolStripSeparator());
            _Menu.Items.Add("Restaurar", null, (s, a) => RestaurarJornadas?.Invoke(this, ListaJornadasSeleccionadas));
            if (DarPrioridadJornada != null) _Menu.Items.Add("Dar prioridad", null, (s, a) => DarPrioridadJornada(this, ListaJornadasSeleccionadas.Select(j => j.Fecha.Date).ToList()));
            if (QuitarPrioridadJornada != null) _Menu.Items.Add("Quitar prioridad", null, (s, a) => QuitarPrioridadJornada(this, ListaJornadasSeleccionadas.Select(j => j.Fecha.Date).ToList()));
            if (IntercambiarJornada != null) _Menu.Items.Add("Intercambiar turno", null, (s, a) => IntercambiarJornada(this, DevuelveJornadaSeleccionada()));
        }

        void Asignar(List<Jornada> nuevas)
        {
            var avisar = ListaJornadasNoSobreescribir ?? new List<int>();
            if (ListaJornadasSeleccionadas.Any(j => j.TiposJornada.Any(t => avisar.Contains(t.ID)))
                && MessageBox.Show("Algunos días tienen un tipo de jornada que no debería sobrescribirse. ¿Desea continuar?", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            AsignacionJornadas?.Invoke(this, nuevas);
        }

        /// <summary>The rotation's day types one after another from the first selected day, up to MaxAñosAsignacionJornadas years.</summary>
        void AsignarRueda(RuedaTurnos rueda)
        {
            if (rueda.Jornadas.Count == 0) return;
            var inicio = DevuelveJornadaSeleccionada().Fecha.Date;
            var fin = ListaJornadasSeleccionadas.Count > 1 ? ListaJornadasSeleccionadas.Last().Fecha.Date : inicio.AddYears(MaxAñosAsignacionJornadas).AddDays(-1);
            var lista = new List<Jornada>();
            for (int i = 0; inicio.AddDays(i) <= fin; i++)
                lista.Add(new Jornada { Fecha = inicio.AddDays(i), Calendario = CalendarioPerteneceA, TiposJornada = new List<TipoJornada> { rueda.Jornadas[i % rueda.Jornadas.Count] } });
            Asignar(lista);
        }
    }
}

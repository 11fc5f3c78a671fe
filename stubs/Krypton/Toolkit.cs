// Stand-in for the third-party controls ComponentFactory.Krypton.Toolkit: each control derives from the nearest
// Windows Forms control and keeps the properties the module's designers set. Texts, images, headers and events reach
// the Windows Forms control; palette and style values are stored and not drawn.
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBackStyle { GridBackgroundList = 47, GridBackgroundCustom1 = 48, PanelClient = 2, ControlClient = 0, PanelAlternate = 3 }
    public enum PaletteColorStyle { Solid, ExpertChecked, ExpertPressed }
    [Flags] public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, TopBottom = 3, Left = 4, Right = 8, All = 15 }
    public enum PaletteRelativeAlign { Inherit, Near, Center, Far }
    public enum PaletteImageStyle { Inherit, CenterMiddle, TileFlipXY }
    public enum PaletteMode { Global, Office2007Blue }
    public enum PaletteModeManager { Office2007Blue, SparkleOrange, Custom }
    public enum InheritBool { Inherit, True, False }
    public enum GridStyle { List, Sheet, Custom1 }
    public enum DataGridViewStyle { List, Sheet, Custom1 }
    public enum HeaderStyle { Primary, Secondary, Custom1, Custom2 }
    public enum LabelStyle { NormalControl, BoldControl }
    public enum ButtonOrientation { Auto, FixedTop }

    /// <summary>One stored palette branch: every state, part and value the designers set on a style.</summary>
    public class EstiloPaleta
    {
        readonly Dictionary<string, EstiloPaleta> _Ramas = new Dictionary<string, EstiloPaleta>();
        EstiloPaleta Rama(string nombre)
        {
            if (!_Ramas.TryGetValue(nombre, out EstiloPaleta e)) _Ramas[nombre] = e = new EstiloPaleta();
            return e;
        }
        public EstiloPaleta StateCommon => Rama("StateCommon");
        public EstiloPaleta StateNormal => Rama("StateNormal");
        public EstiloPaleta StatePressed => Rama("StatePressed");
        public EstiloPaleta StateSelected => Rama("StateSelected");
        public EstiloPaleta StateTracking => Rama("StateTracking");
        public EstiloPaleta StateDisabled => Rama("StateDisabled");
        public EstiloPaleta ButtonCustom1 => Rama("ButtonCustom1");
        public EstiloPaleta GridCommon => Rama("GridCommon");
        public EstiloPaleta GridCustom1 => Rama("GridCustom1");
        public EstiloPaleta HeaderCustom1 => Rama("HeaderCustom1");
        public EstiloPaleta HeaderCustom2 => Rama("HeaderCustom2");
        public EstiloPaleta HeaderPrimary => Rama("HeaderPrimary");
        public EstiloPaleta Back => Rama("Back");
        public EstiloPaleta Border => Rama("Border");
        public EstiloPaleta Content => Rama("Content");
        public EstiloPaleta DataCell => Rama("DataCell");
        public EstiloPaleta HeaderColumn => Rama("HeaderColumn");
        public EstiloPaleta HeaderRow => Rama("HeaderRow");
        public EstiloPaleta Background => Rama("Background");
        public EstiloPaleta LongText => Rama("LongText");
        public EstiloPaleta ShortText => Rama("ShortText");
        public EstiloPaleta Image => Rama("Image");
        public EstiloPaleta ItemTextStandard => Rama("ItemTextStandard");
        public Color Color1 { get; set; }
        public Color Color2 { get; set; }
        public PaletteColorStyle ColorStyle { get; set; }
        public PaletteDrawBorders DrawBorders { get; set; }
        public int Rounding { get; set; }
        public Font Font { get; set; }
        public PaletteRelativeAlign TextH { get; set; }
        public PaletteRelativeAlign TextV { get; set; }
        public PaletteRelativeAlign ImageH { get; set; }
        public PaletteRelativeAlign ImageV { get; set; }
        public PaletteRelativeAlign MultiLineH { get; set; }
        public InheritBool MultiLine { get; set; }
        public Padding Padding { get; set; }
        public PaletteImageStyle ImageStyle { get; set; }
        public PaletteBackStyle BackStyle { get; set; }
    }

    /// <summary>Text and image of a button, label or header, written through to the control that owns them.</summary>
    public class ValoresContenido
    {
        readonly Func<string> _LeerTexto; readonly Action<string> _EscribirTexto; readonly Action<Image> _EscribirImagen;
        Image _Imagen;
        public ValoresContenido(Func<string> leerTexto, Action<string> escribirTexto, Action<Image> escribirImagen)
        { _LeerTexto = leerTexto; _EscribirTexto = escribirTexto; _EscribirImagen = escribirImagen; }
        public string Text { get => _LeerTexto(); set => _EscribirTexto(value); }
        /// <summary>
        /// Heading shares its text with Text here, where Krypton keeps heading and text apart;
        /// Description and ExtraText are only kept and never shown, whereas Krypton draws them
        /// beside the main text.
        /// </summary>
        public string Heading { get => _LeerTexto(); set => _EscribirTexto(value); }
        public string Description { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get => _Imagen; set { _Imagen = value; _EscribirImagen?.Invoke(value); } }
    }

    public class KryptonForm : Form
    {
        /// <summary>
        /// TextExtra is kept but never shown; Krypton's form draws it in the caption after Text.
        /// </summary>
        public string TextExtra { get; set; }
        public EstiloPaleta StateCommon { get; } = new EstiloPaleta();
    }

    public class KryptonButton : Button
    {
        public KryptonButton() { Values = new ValoresContenido(() => Text, t => Text = t, i => { Image = i; TextImageRelation = TextImageRelation.ImageBeforeText; }); }
        public ValoresContenido Values { get; }
        public EstiloPaleta StateCommon { get; } = new EstiloPaleta();
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel() { AutoSize = true; Values = new ValoresContenido(() => Text, t => Text = t, i => Image = i); }
        public ValoresContenido Values { get; }
        LabelStyle _Estilo;
        public LabelStyle LabelStyle { get => _Estilo; set { _Estilo = value; Font = new Font(Font, value == LabelStyle.BoldControl ? FontStyle.Bold : FontStyle.Regular); } }
    }

    public class KryptonWrapLabel : Label { }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel() { StateCommon = new EstiloPanel(this); }
        public PaletteBackStyle PanelBackStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        public EstiloPanel StateCommon { get; }
        public class EstiloPanel
        {
            readonly Panel _Panel;
            public EstiloPanel(Panel panel) { _Panel = panel; }
            public Color Color1 { get => _Panel.BackColor; set => _Panel.BackColor = value; }
        }
    }

    /// <summary>A panel with a heading line on top and an inner Panel that holds the children.</summary>
    public class KryptonHeaderGroup : UserControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), BackColor = SystemColors.ControlLight };
        public KryptonHeaderGroup()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            Controls.Add(_Cabecera);
            // The heading is written with five leading spaces, so reading it back gives those
            // spaces too: setting "Fichas" reads back as "     Fichas", while Krypton returns the
            // heading as it was set.
            ValuesPrimary = new ValoresContenido(() => _Cabecera.Text, t => _Cabecera.Text = "     " + t, i => _Cabecera.Image = i);
        }
        public KryptonPanel Panel { get; }
        public ValoresContenido ValuesPrimary { get; }
        public bool HeaderVisibleSecondary { get; set; }
        public bool AllowButtonSpecToolTips { get; set; }
        public bool AutoCollapseArrow { get; set; }
        public HeaderStyle HeaderStylePrimary { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
        public EstiloPaleta StateCommon { get; } = new EstiloPaleta();
    }

    public class KryptonGroupBox : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonGroupBox()
        {
            Panel = new KryptonPanel { Dock = DockStyle.Fill };
            Controls.Add(Panel);
            // The image writer is null, so an image set on Values is kept but not drawn in the
            // caption, unlike Krypton's group box.
            Values = new ValoresContenido(() => Text, t => Text = t, null);
        }
        public KryptonPanel Panel { get; }
        public ValoresContenido Values { get; }
        public LabelStyle CaptionStyle { get; set; }
        public PaletteBackStyle GroupBackStyle { get; set; }
    }

    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Height = 24; TextAlign = ContentAlignment.MiddleLeft; Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            Values = new ValoresContenido(() => Text, t => Text = t, i => Image = i);
        }
        public ValoresContenido Values { get; }
        public HeaderStyle HeaderStyle { get; set; }
        public EstiloPaleta StateCommon { get; } = new EstiloPaleta();
    }

    /// <summary>A split container whose two panels are Krypton panels inside the Windows Forms splitter panels.</summary>
    public class KryptonSplitContainer : SplitContainer, ISupportInitialize
    {
        public KryptonSplitContainer()
        {
            Panel1 = new KryptonPanel { Dock = DockStyle.Fill };
            Panel2 = new KryptonPanel { Dock = DockStyle.Fill };
            base.Panel1.Controls.Add(Panel1);
            base.Panel2.Controls.Add(Panel2);
        }
        public new KryptonPanel Panel1 { get; }
        public new KryptonPanel Panel2 { get; }
        int _Distancia;
        /// <summary>A distance set while the container is still narrower than it is kept until the container is wide enough.</summary>
        public new int SplitterDistance
        {
            // While a distance is pending, reading SplitterDistance gives the old one: setting 300
            // on a container 200 wide reads back the earlier value until a resize lets
            // AplicarDistancia apply it.
            get => base.SplitterDistance;
            set { _Distancia = value; AplicarDistancia(); }
        }
        void AplicarDistancia()
        {
            if (_Distancia <= 0 || Width <= _Distancia + Panel2MinSize + SplitterWidth) return;
            base.SplitterDistance = _Distancia;
            _Distancia = 0;
        }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); AplicarDistancia(); }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class KryptonComboBox : ComboBox, ISupportInitialize { public void BeginInit() { } public void EndInit() { } }
    public class KryptonMonthCalendar : MonthCalendar { }
    /// <summary>
    /// A date and time typed in its format (Mono's drop-down picker takes no keyboard input). With ShowCheckBox an empty
    /// text is no value (Checked false). A text that is not a date leaves the value as it was and is redrawn on leaving.
    /// </summary>
    public class KryptonDateTimePicker : TextBox
    {
        DateTime _Valor = DateTime.Today;
        bool _Marcado = true, _Mostrando;
        DateTimePickerFormat _Formato = DateTimePickerFormat.Long;
        string _FormatoPropio;
        public event EventHandler ValueChanged;
        public KryptonDateTimePicker() { Mostrar(); }
        public DateTimePickerFormat Format { get => _Formato; set { _Formato = value; Mostrar(); } }
        public string CustomFormat { get => _FormatoPropio; set { _FormatoPropio = value; Mostrar(); } }
        public bool ShowCheckBox { get; set; }
        /// <summary>
        /// Setting Value from code raises no ValueChanged here; the Windows Forms picker raises it
        /// whenever Value changes.
        /// </summary>
        public DateTime Value { get => _Valor; set { _Valor = value; _Marcado = true; Mostrar(); } }
        public bool Checked { get => _Marcado; set { _Marcado = value; Mostrar(); } }
        /// <summary>
        /// Short and Time use fixed patterns rather than the culture's, so under a culture whose
        /// short date differs the text still reads day/month/year; the Windows Forms picker takes
        /// both from the culture.
        /// </summary>
        string Patron => _Formato == DateTimePickerFormat.Custom ? _FormatoPropio ?? "G" : _Formato == DateTimePickerFormat.Short ? "dd/MM/yyyy" : _Formato == DateTimePickerFormat.Time ? "HH:mm:ss" : "D";
        void Mostrar()
        {
            _Mostrando = true;
            Text = ShowCheckBox && !_Marcado ? "" : _Valor.ToString(Patron, System.Globalization.CultureInfo.CurrentCulture);
            _Mostrando = false;
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_Mostrando) return;
            if (ShowCheckBox && Text.Trim().Length == 0) _Marcado = false;
            else if (DateTime.TryParseExact(Text.Trim(), Patron, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out DateTime fecha)) { _Valor = fecha; _Marcado = true; }
            else return;
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Mostrar(); }
    }

    public class KryptonDataGridView : DataGridView
    {
        /// <summary>
        /// Rows sized to their cells grow as their values are set: Mono leaves it to a resize, and measures fewer lines
        /// than it draws, so each line of the cell's text gets the font's height.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (AutoSizeRowsMode == DataGridViewAutoSizeRowsMode.None || e.RowIndex < 0 || e.RowIndex >= Rows.Count) return;
            var fila = Rows[e.RowIndex];
            AutoResizeRow(e.RowIndex);
            int lineas = fila.Cells.Cast<DataGridViewCell>().Max(c => Convert.ToString(c.Value)?.Split('\n').Length ?? 1);
            fila.Height = Math.Max(fila.Height, lineas * (Font.Height + 2) + 6);
        }
        public EstilosRejilla GridStyles { get; } = new EstilosRejilla();
        public EstiloPaleta StateCommon { get; } = new EstiloPaleta();
        public EstiloPaleta StateSelected { get; } = new EstiloPaleta();
        public EstiloPaleta StateNormal { get; } = new EstiloPaleta();
        public class EstilosRejilla
        {
            public DataGridViewStyle Style { get; set; }
            public GridStyle StyleDataCells { get; set; }
            public GridStyle StyleColumn { get; set; }
            public GridStyle StyleRow { get; set; }
            public PaletteBackStyle StyleBackground { get; set; }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn { }
    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn { }

    public class KryptonPalette : Component
    {
        public KryptonPalette() { }
        public KryptonPalette(IContainer contenedor) { contenedor?.Add(this); }
        public PaletteMode BasePaletteMode { get; set; }
        public EstiloPaleta ButtonStyles { get; } = new EstiloPaleta();
        public EstiloPaleta GridStyles { get; } = new EstiloPaleta();
        public EstiloPaleta HeaderStyles { get; } = new EstiloPaleta();
    }

    public class KryptonManager : Component
    {
        public KryptonManager() { }
        public KryptonManager(IContainer contenedor) { contenedor?.Add(this); }
        public KryptonPalette GlobalPalette { get; set; }
        public PaletteModeManager GlobalPaletteMode { get; set; }
    }

    /// <summary>Base of the entries of a context menu.</summary>
    public abstract class KryptonContextMenuItemBase : Component
    {
        internal abstract void Anadir(ToolStripItemCollection destino);
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading() { }
        public KryptonContextMenuHeading(string texto) { Text = texto; }
        public string Text { get; set; }
        internal override void Anadir(ToolStripItemCollection destino)
        {
            destino.Add(new ToolStripLabel(Text) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) });
        }
    }

    public class KryptonContextMenuItem : KryptonContextMenuItemBase
    {
        public KryptonContextMenuItem() { }
        public KryptonContextMenuItem(string texto) { Text = texto; }
        public string Text { get; set; }
        public string ExtraText { get; set; }
        public Image Image { get; set; }
        public Color ImageTransparentColor { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public EstiloPaleta StateNormal { get; } = new EstiloPaleta();
        public EstiloPaleta StateDisabled { get; } = new EstiloPaleta();
        public event EventHandler Click;
        internal override void Anadir(ToolStripItemCollection destino)
        {
            // ExtraText becomes the tooltip, and ImageTransparentColor and the state styles are
            // not applied, whereas Krypton draws the extra text beside the item's text; Enabled is
            // read once when the menu is built, so a later change misses a menu already shown.
            var item = new ToolStripMenuItem(Text, Image) { Enabled = Enabled, ToolTipText = ExtraText };
            item.Click += (s, e) => Click?.Invoke(this, e);
            destino.Add(item);
        }
    }

    public class KryptonContextMenuItems : KryptonContextMenuItemBase
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();
        internal override void Anadir(ToolStripItemCollection destino)
        {
            foreach (var item in Items) item.Anadir(destino);
        }
    }

    /// <summary>A context menu shown as a ContextMenuStrip built from its items when shown.</summary>
    public class KryptonContextMenu : Component
    {
        public List<KryptonContextMenuItemBase> Items { get; } = new List<KryptonContextMenuItemBase>();
        public void Show(Control control) { Show(control, Control.MousePosition); }
        public void Show(Control control, Point posicionPantalla)
        {
            var menu = new ContextMenuStrip();
            foreach (var item in Items) item.Anadir(menu.Items);
            menu.Show(posicionPantalla);
        }
    }
}

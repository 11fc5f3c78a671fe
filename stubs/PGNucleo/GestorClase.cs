// Stand-in for the host framework PGNucleo: GestorClase, the data-bound field editor. Each field (Campo) keeps its own
// value, shown in a control laid out label-beside-control; values are copied to and from the bound object by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    public class GestorClase : UserControl, ISupportInitialize
    {
        public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);
        public delegate void Delegate_BotonClick(object sender, CampoBoton campo, EventArgs e);
        public event Delegate_ValorCambiado ValorCambiado;
        public event Delegate_BotonClick BotonClick;

        readonly TableLayoutPanel _Tabla = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2, Padding = new Padding(4) };
        readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 28, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, Visible = false };
        internal readonly ToolTip Ayuda = new ToolTip();
        bool _Construido, _SoloLectura, _Suspendido;

        public GestorClase()
        {
            Configuracion = new ColeccionCampos(this);
            _Tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _Tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(_Tabla);
            Controls.Add(_Cabecera);
            Size = new Size(480, 300);
        }

        public ColeccionCampos Configuracion { get; }
        public OrigenDatosBase OrigenDatos { get; set; }
        public object Objeto
        {
            get => OrigenDatos?.Objeto;
            set { if (OrigenDatos == null) OrigenDatos = new OrigenDatos_Objeto(value?.GetType(), value); else OrigenDatos.Objeto = value; }
        }
        public bool DatosModificados { get; private set; }
        public Image ImagenCabecera { get => _Cabecera.Image; set => _Cabecera.Image = value; }
        public string TextoCabecera { get => _Cabecera.Text; set => _Cabecera.Text = "      " + value; }
        public bool MostrarCabecera { get => _Cabecera.Visible; set => _Cabecera.Visible = value; }
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; }
        public int SeparacionVertical { get; set; }
        public bool SoloLectura
        {
            get => _SoloLectura;
            set { _SoloLectura = value; foreach (var c in Configuracion) c.AplicarEstado(); }
        }
        /// <summary>While true, a value set by code raises ValorCambiado only when it is set back to false.</summary>
        public bool SuspenderRepintado
        {
            set
            {
                _Suspendido = value;
                if (value) SuspendLayout();
                else { ResumeLayout(true); AvisarPendientes(); }
            }
        }

        public Campo this[string nombre] => Configuracion.FirstOrDefault(c => c.Nombre == nombre);
        public Campo this[int indice] => Configuracion[indice];

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The first time the fields are shown, each value set by code before the editor could announce it raises ValorCambiado.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_Construido) return;
            Construir();
            AvisarPendientes();
            DatosModificados = false;
        }

        void AvisarPendientes()
        {
            if (_Suspendido) return;
            foreach (var campo in Configuracion.Where(c => c.Pendiente).ToList()) { campo.Pendiente = false; Cambiado(campo); }
        }

        /// <summary>Lays out one row per field, in the order of Configuracion.</summary>
        internal void Construir()
        {
            _Construido = true;
            _Tabla.SuspendLayout();
            _Tabla.Controls.Clear();
            _Tabla.RowStyles.Clear();
            _Tabla.RowCount = 0;
            foreach (var campo in Configuracion)
            {
                var control = campo.ObtenerControl(this);
                int fila = _Tabla.RowCount++;
                _Tabla.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                control.Margin = new Padding(3, campo.SeparacionVertical, 3, campo.SeparacionVertical);
                if (campo.OcupaFila)
                {
                    _Tabla.Controls.Add(control, 0, fila);
                    _Tabla.SetColumnSpan(control, 2);
                }
                else
                {
                    var etiqueta = campo.ObtenerEtiqueta();
                    _Tabla.Controls.Add(etiqueta, 0, fila);
                    _Tabla.Controls.Add(control, 1, fila);
                }
                int filaError = _Tabla.RowCount++;
                _Tabla.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                _Tabla.Controls.Add(campo.ObtenerEtiquetaError(), campo.OcupaFila ? 0 : 1, filaError);
                campo.AplicarEstado();
            }
            _Tabla.RowCount++;
            _Tabla.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            _Tabla.ResumeLayout(true);
        }

        internal void Cambiado(Campo campo)
        {
            DatosModificados = true;
            campo.AvisarCambio(this);
            ValorCambiado?.Invoke(this, campo, EventArgs.Empty);
        }

        internal void Pulsado(CampoBoton campo) { BotonClick?.Invoke(this, campo, EventArgs.Empty); }

        internal Type TipoOrigen => OrigenDatos?.Tipo ?? Objeto?.GetType();

        /// <summary>Copies the bound object's properties into the fields marked EnOrigenDatos; each field whose value changes raises ValorCambiado.</summary>
        public void EscribirDatosEnControles()
        {
            var objeto = Objeto;
            if (objeto != null)
                foreach (var campo in Configuracion.Where(c => c.EnOrigenDatos && c.Nombre != null).ToList())
                {
                    var p = objeto.GetType().GetProperty(campo.Nombre);
                    if (p == null || !p.CanRead || p.GetIndexParameters().Length > 0) continue;
                    var valor = p.GetValue(objeto);
                    if (!Equals(valor, campo.Valor)) campo.Valor = valor;
                }
            DatosModificados = false;
            Construir();
        }

        /// <summary>
        /// Copies the fields marked EnOrigenDatos back into the bound object's writable properties. A field whose value
        /// is unchanged, or is not a value of the property's type (a name shown in a numeric field), leaves the property as it is.
        /// </summary>
        public void LeerDatosDeControles()
        {
            var objeto = Objeto;
            if (objeto == null) return;
            foreach (var campo in Configuracion.Where(c => c.EnOrigenDatos && c.Nombre != null))
            {
                var p = objeto.GetType().GetProperty(campo.Nombre);
                if (p == null || !p.CanWrite || Equals(campo.Valor, p.GetValue(objeto))) continue;
                object valor;
                try { valor = Convertir(campo.Valor, p.PropertyType); }
                catch (FormatException) { continue; }
                catch (InvalidCastException) { continue; }
                if (!Equals(valor, p.GetValue(objeto))) p.SetValue(objeto, valor);
            }
        }

        internal static object Convertir(object valor, Type tipo)
        {
            var subyacente = Nullable.GetUnderlyingType(tipo) ?? tipo;
            if (valor == null || (valor is string s && s.Length == 0 && subyacente != typeof(string)))
                return tipo.IsValueType && Nullable.GetUnderlyingType(tipo) == null ? Activator.CreateInstance(tipo) : null;
            if (subyacente.IsInstanceOfType(valor)) return valor;
            if (subyacente.IsEnum) return Enum.ToObject(subyacente, Convert.ToInt32(valor));
            if (subyacente == typeof(string)) return Convert.ToString(valor, CultureInfo.CurrentCulture);
            return Convert.ChangeType(valor, subyacente, CultureInfo.CurrentCulture);
        }

        /// <summary>Checks the visible required fields; each empty one shows its error.</summary>
        public bool ValidarCampos()
        {
            bool correcto = true;
            foreach (var campo in Configuracion)
            {
                bool vacio = campo.Valor == null || (campo.Valor is string s && s.Trim().Length == 0) || (campo is CampoCombo combo && !combo.Ofrece(campo.Valor));
                if (campo.Visible && campo.Obligatorio && vacio) { campo.Error = "Este campo es obligatorio"; correcto = false; }
                else campo.Error = null;
            }
            return correcto;
        }

        /// <summary>One field per public property of the bound type, an entity's associations aside, with the Combo and Obligatorio attributes applied.</summary>
        public void RegenerarConfiguracionDefecto()
        {
            Configuracion.Clear();
            var tipo = TipoOrigen;
            if (tipo == null) return;
            foreach (var p in tipo.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false && p.GetCustomAttribute<BD.AsociacionAttribute>() == null))
            {
                var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                var combo = p.GetCustomAttribute<Combo>();
                Campo campo;
                if (combo != null)
                {
                    var cc = new CampoCombo();
                    var origen = tipo.GetProperty(combo.OrigenDatos)?.GetValue(Objeto);
                    cc.SetDataSource(origen as IEnumerable, combo.DisplayMember, combo.ValueMember);
                    campo = cc;
                }
                else if (t == typeof(bool)) campo = new CampoCheck();
                else if (t == typeof(DateTime)) campo = new CampoFecha();
                else if (t == typeof(string)) campo = new CampoTexto();
                else if (t.IsPrimitive || t == typeof(decimal)) campo = new CampoNumero { PermitirDecimales = t == typeof(decimal) || t == typeof(double) || t == typeof(float) };
                else if (t.IsEnum) { var cc = new CampoCombo(); cc.SetDataSource(Enum.GetValues(t).Cast<object>().Select(v => new ParCombo(v.ToString(), v)).ToList(), "Texto", "Valor"); campo = cc; }
                else if (typeof(IList).IsAssignableFrom(t) && t.IsGenericType && t.GetGenericArguments()[0].IsClass && t.GetGenericArguments()[0] != typeof(string)) campo = new CampoLista();
                else continue;
                campo.Nombre = p.Name;
                campo.Etiqueta = p.GetCustomAttribute<DisplayNameAttribute>()?.DisplayName ?? p.Name;
                campo.TextoAyuda = p.GetCustomAttribute<DescriptionAttribute>()?.Description;
                campo.Obligatorio = p.GetCustomAttribute<Obligatorio>()?.Valor ?? false;
                campo.EnOrigenDatos = true;
                campo.SoloLectura = !p.CanWrite;
                Configuracion.Add(campo);
            }
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class Combo : Attribute
        {
            public Combo(string origenDatos, string displayMember, string valueMember) { OrigenDatos = origenDatos; DisplayMember = displayMember; ValueMember = valueMember; }
            public string OrigenDatos { get; }
            public string DisplayMember { get; }
            public string ValueMember { get; }
        }

        [AttributeUsage(AttributeTargets.Property)]
        public class Obligatorio : Attribute
        {
            public Obligatorio(bool valor) { Valor = valor; }
            public bool Valor { get; }
        }

        public class ColeccionCampos : Collection<Campo>
        {
            readonly GestorClase _Gestor;
            public ColeccionCampos(GestorClase gestor) { _Gestor = gestor; }
            public void Replace(Campo viejo, Campo nuevo) { this[IndexOf(viejo)] = nuevo; }
            protected override void InsertItem(int index, Campo item) { item.Gestor = _Gestor; base.InsertItem(index, item); Reconstruir(); }
            protected override void SetItem(int index, Campo item) { item.Gestor = _Gestor; base.SetItem(index, item); Reconstruir(); }
            protected override void RemoveItem(int index) { base.RemoveItem(index); Reconstruir(); }
            protected override void ClearItems() { base.ClearItems(); Reconstruir(); }
            void Reconstruir() { if (_Gestor._Construido) _Gestor.Construir(); }
        }

        public abstract class OrigenDatosBase
        {
            public abstract Type Tipo { get; }
            public object Objeto { get; set; }
        }

        public class OrigenDatos_Objeto : OrigenDatosBase
        {
            Type _Tipo;
            public OrigenDatos_Objeto() { }
            public OrigenDatos_Objeto(Type clase, object objeto) { _Tipo = clase; Objeto = objeto; }
            /// <summary>Assembly-qualified name of the bound type, as the designers write it ("BD.PREA_Perfil,BD").</summary>
            public string ClaseOrigenString { get => _Tipo?.AssemblyQualifiedName; set => _Tipo = value == null ? null : Type.GetType(value); }
            public override Type Tipo => _Tipo ?? Objeto?.GetType();
        }

        /// <summary>One field: a name, a label, a help text and a value shown in a control.</summary>
        public abstract class Campo
        {
            internal GestorClase Gestor;
            protected Control ControlCampo;
            Label _Etiqueta;
            object _Valor;
            bool _Visible = true, _SoloLectura;
            string _TextoEtiqueta, _Error;

            protected Campo() { }
            protected Campo(string etiqueta, string nombre, string textoAyuda) { Etiqueta = etiqueta; Nombre = nombre; TextoAyuda = textoAyuda; }
            /// <summary>Copies name, label, help, flags and value from another field (the new field takes its place).</summary>
            protected Campo(Campo origen)
            {
                Nombre = origen.Nombre; Etiqueta = origen.Etiqueta; TextoAyuda = origen.TextoAyuda; EnOrigenDatos = origen.EnOrigenDatos;
                Obligatorio = origen.Obligatorio; _Visible = origen._Visible; _SoloLectura = origen._SoloLectura;
                SeparacionVertical = origen.SeparacionVertical; Tag = origen.Tag; _Valor = origen._Valor;
            }

            public event Delegate_ValorCambiado ValorCambiado;
            internal void AvisarCambio(GestorClase gestor) { ValorCambiado?.Invoke(gestor, this, EventArgs.Empty); }
            public string Nombre { get; set; }
            public string Etiqueta { get => _TextoEtiqueta; set { _TextoEtiqueta = value; if (_Etiqueta != null) _Etiqueta.Text = value; } }
            public string TextoAyuda { get; set; }
            public bool EnOrigenDatos { get; set; }
            public bool Obligatorio { get; set; }
            public bool MostrarEtiqueta { get; set; } = true;
            public int SeparacionVertical { get; set; } = 3;
            public int Altura { get; set; }
            public object Tag { get; set; }
            public bool Visible { get => _Visible; set { _Visible = value; AplicarEstado(); } }
            public bool SoloLectura { get => _SoloLectura; set { _SoloLectura = value; AplicarEstado(); } }
            /// <summary>A message shown in red under the field while it is set.</summary>
            public string Error
            {
                get => _Error;
                set { _Error = value; MostrarError(); }
            }
            Label _EtiquetaError;
            internal Label ObtenerEtiquetaError()
            {
                if (_EtiquetaError == null) _EtiquetaError = new Label { AutoSize = true, ForeColor = Color.Red, MaximumSize = new Size(420, 0), Margin = new Padding(3, 0, 3, 3) };
                MostrarError();
                return _EtiquetaError;
            }
            void MostrarError()
            {
                if (_EtiquetaError == null) return;
                _EtiquetaError.Text = _Error ?? "";
                _EtiquetaError.Visible = _Visible && !string.IsNullOrEmpty(_Error);
                if (_EtiquetaError.Visible) (_EtiquetaError.Parent as ScrollableControl)?.ScrollControlIntoView(_EtiquetaError);
            }
            /// <summary>The value before anything is written; set without raising ValorCambiado.</summary>
            public object ValorInicial { get => _Valor; set { _Valor = value; MostrarValor(); } }
            /// <summary>A value set by code; announced at once, or when the editor can (see SuspenderRepintado).</summary>
            public virtual object Valor
            {
                get => _Valor;
                set
                {
                    _Valor = value; MostrarValor();
                    if (Gestor == null || Gestor._Suspendido) Pendiente = true; else Gestor.Cambiado(this);
                }
            }
            internal bool Pendiente;
            internal virtual bool OcupaFila => false;

            /// <summary>Called by the field's control when the person changes it.</summary>
            protected void CambiadoPorUsuario(object valor) { _Valor = valor; Error = null; Gestor?.Cambiado(this); }
            protected abstract Control CrearControl();
            protected abstract void MostrarValor();

            internal Control ObtenerControl(GestorClase gestor)
            {
                Gestor = gestor;
                if (ControlCampo == null) { ControlCampo = CrearControl(); MostrarValor(); }
                if (!string.IsNullOrEmpty(TextoAyuda)) gestor.Ayuda.SetToolTip(ControlCampo, TextoAyuda);
                return ControlCampo;
            }
            internal Label ObtenerEtiqueta()
            {
                if (_Etiqueta == null) _Etiqueta = new Label { Text = Etiqueta, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 3) };
                return _Etiqueta;
            }
            internal void AplicarEstado()
            {
                if (ControlCampo != null)
                {
                    ControlCampo.Visible = _Visible;
                    ControlCampo.Enabled = !(_SoloLectura || (Gestor?.SoloLectura ?? false));
                }
                if (_Etiqueta != null) _Etiqueta.Visible = _Visible && MostrarEtiqueta;
                MostrarError();
            }
        }

        public class CampoTexto : Campo
        {
            public CampoTexto() { }
            public CampoTexto(string etiqueta, string nombre, string textoAyuda, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda) { EnOrigenDatos = enOrigenDatos; }
            public CampoTexto(Campo origen) : base(origen) { }
            public int Tamano { get; set; }
            public bool MultiLinea { get; set; }
            public char SeparadorMAC { get; set; }
            protected TextBox Caja => (TextBox)ControlCampo;
            protected override Control CrearControl()
            {
                var t = new TextBox { Dock = DockStyle.Fill, Multiline = MultiLinea };
                if (Tamano > 0) t.MaxLength = Tamano;
                if (MultiLinea) t.Height = Altura > 0 ? Altura : 60;
                t.TextChanged += (s, e) => { if (!_Mostrando) CambiadoPorUsuario(LeerTexto(t.Text)); };
                return t;
            }
            bool _Mostrando;
            protected virtual object LeerTexto(string texto) => texto;
            protected override void MostrarValor()
            {
                if (ControlCampo == null) return;
                _Mostrando = true;
                Caja.Text = Valor == null ? "" : Convert.ToString(Valor, CultureInfo.CurrentCulture);
                _Mostrando = false;
            }
        }

        public class CampoNumero : CampoTexto
        {
            public CampoNumero() { }
            public CampoNumero(string etiqueta, string nombre, string textoAyuda, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda, enOrigenDatos) { }
            public CampoNumero(Campo origen) : base(origen) { }
            public decimal? Maximo { get; set; }
            public decimal? Minimo { get; set; }
            public bool PermitirNegativos { get; set; }
            public bool PermitirDecimales { get; set; }
            /// <summary>Only digits, and the sign and the decimal separator where they are allowed, can be typed.</summary>
            protected override Control CrearControl()
            {
                var t = base.CrearControl();
                var formato = CultureInfo.CurrentCulture.NumberFormat;
                t.KeyPress += (s, e) => e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)
                    || (PermitirNegativos && formato.NegativeSign.Contains(e.KeyChar)) || (PermitirDecimales && formato.NumberDecimalSeparator.Contains(e.KeyChar)));
                return t;
            }
            /// <summary>
            /// The typed number: an int, or a decimal when decimals are allowed; null when empty or not a number its settings allow.
            /// A field of a text property keeps the digits as typed ("0012").
            /// </summary>
            protected override object LeerTexto(string texto)
            {
                if (!decimal.TryParse(texto, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.CurrentCulture, out decimal d)) return null;
                if ((!PermitirNegativos && d < 0) || (!PermitirDecimales && d != decimal.Truncate(d))) return null;
                if (Maximo.HasValue && d > Maximo) d = Maximo.Value;
                if (Minimo.HasValue && d < Minimo) d = Minimo.Value;
                if (Gestor?.TipoOrigen?.GetProperty(Nombre ?? "")?.PropertyType == typeof(string)) return texto.Trim();
                return PermitirDecimales ? (object)d : (int)d;
            }
        }

        public class CampoCheck : Campo
        {
            public CampoCheck() { ValorInicial = false; }
            public CampoCheck(string etiqueta, string nombre, string textoAyuda, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda) { EnOrigenDatos = enOrigenDatos; ValorInicial = false; }
            /// <summary>The text beside the check box.</summary>
            public string TextoCheck { get; set; }
            protected override Control CrearControl()
            {
                var c = new CheckBox { AutoSize = true, Text = TextoCheck };
                c.CheckedChanged += (s, e) => { if (!Equals(Valor, c.Checked)) CambiadoPorUsuario(c.Checked); };
                return c;
            }
            protected override void MostrarValor() { if (ControlCampo != null) ((CheckBox)ControlCampo).Checked = Valor is bool b && b; }
        }

        /// <summary>A drop-down list. With an empty ValueMember the value is the chosen item itself; Supr clears it.</summary>
        public class CampoCombo : Campo
        {
            List<object> _Elementos = new List<object>();
            bool _Mostrando;
            public CampoCombo() { }
            public CampoCombo(Campo origen) : base(origen) { }
            public CampoCombo(string etiqueta, string nombre, string textoAyuda, object origenDatos, string displayMember, string valueMember, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda)
            {
                EnOrigenDatos = enOrigenDatos;
                SetDataSource(origenDatos as IEnumerable, displayMember, valueMember);
            }
            public string DisplayMember { get; set; }
            public string ValueMember { get; set; }
            public object DataSource { get => _Elementos; set => SetDataSource(value as IEnumerable); }

            /// <summary>The items offered; without members, the display and value members stay as they were.</summary>
            public void SetDataSource(IEnumerable origen, string displayMember = null, string valueMember = null)
            {
                _Elementos = origen?.Cast<object>().ToList() ?? new List<object>();
                if (displayMember != null) DisplayMember = displayMember;
                if (valueMember != null) ValueMember = valueMember;
                if (ControlCampo != null) Rellenar();
            }

            object ValorDe(object item) => string.IsNullOrEmpty(ValueMember) ? item : item?.GetType().GetProperty(ValueMember)?.GetValue(item);
            /// <summary>Whether the value is one of the items offered.</summary>
            internal bool Ofrece(object valor) => _Elementos.Any(i => Iguales(ValorDe(i), valor));
            /// <summary>Equal values; numbers and enum values compare by their number.</summary>
            static bool Iguales(object a, object b)
            {
                bool Numero(object o) => o is Enum || o is int || o is long || o is short || o is byte || o is decimal;
                return Numero(a) && Numero(b) ? Convert.ToDecimal(a) == Convert.ToDecimal(b) : Equals(a, b);
            }
            string TextoDe(object item) => string.IsNullOrEmpty(DisplayMember) ? Convert.ToString(item) : Convert.ToString(item?.GetType().GetProperty(DisplayMember)?.GetValue(item));

            void Rellenar()
            {
                var c = (ComboBox)ControlCampo;
                _Mostrando = true;
                c.Items.Clear();
                foreach (var item in _Elementos) c.Items.Add(new ParCombo(TextoDe(item), item));
                _Mostrando = false;
                MostrarValor();
            }
            protected override Control CrearControl()
            {
                var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
                c.SelectedIndexChanged += (s, e) => { if (!_Mostrando) CambiadoPorUsuario(c.SelectedItem == null ? null : ValorDe(((ParCombo)c.SelectedItem).Valor)); };
                c.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete) { c.SelectedIndex = -1; CambiadoPorUsuario(null); } };
                ControlCampo = c;
                Rellenar();
                return c;
            }
            protected override void MostrarValor()
            {
                if (ControlCampo == null) return;
                var c = (ComboBox)ControlCampo;
                _Mostrando = true;
                c.SelectedIndex = _Elementos.FindIndex(i => Iguales(ValorDe(i), Valor));
                _Mostrando = false;
            }
        }

        public class CampoRadioButtons : Campo
        {
            List<ParCombo> _Opciones = new List<ParCombo>();
            public CampoRadioButtons() { }
            public CampoRadioButtons(string etiqueta, string nombre, string textoAyuda, IEnumerable opciones, string displayMember, string valueMember, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda)
            {
                EnOrigenDatos = enOrigenDatos;
                SetDataSource(opciones, displayMember, valueMember);
            }
            public void SetDataSource(IEnumerable opciones, string displayMember, string valueMember)
            {
                _Opciones = opciones.Cast<object>().Select(o => new ParCombo(
                    Convert.ToString(o.GetType().GetProperty(displayMember)?.GetValue(o) ?? o),
                    string.IsNullOrEmpty(valueMember) ? o : o.GetType().GetProperty(valueMember)?.GetValue(o))).ToList();
            }
            protected override Control CrearControl()
            {
                var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
                foreach (var o in _Opciones)
                {
                    var r = new RadioButton { Text = o.Texto, Tag = o.Valor, AutoSize = true };
                    r.CheckedChanged += (s, e) => { if (r.Checked && !Equals(Valor, r.Tag)) CambiadoPorUsuario(r.Tag); };
                    panel.Controls.Add(r);
                }
                return panel;
            }
            protected override void MostrarValor()
            {
                if (ControlCampo == null) return;
                foreach (RadioButton r in ControlCampo.Controls) r.Checked = Equals(r.Tag, Valor);
            }
        }

        /// <summary>A date and/or time. Without MostrarCheck the value is always a DateTime (today by default).</summary>
        public class CampoFecha : Campo
        {
            public CampoFecha() { ValorInicial = DateTime.Today; }
            public CampoFecha(string etiqueta, string nombre, string textoAyuda, bool enOrigenDatos) : base(etiqueta, nombre, textoAyuda) { EnOrigenDatos = enOrigenDatos; ValorInicial = DateTime.Today; }
            public PGFormatoFecha FormatoDateTime { get; set; } = PGFormatoFecha.Fecha;
            public bool MostrarCheck { get; set; }
            bool _Mostrando;
            protected override Control CrearControl()
            {
                var d = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker { ShowCheckBox = MostrarCheck, Format = DateTimePickerFormat.Custom, CustomFormat = Formato(FormatoDateTime), Width = 200 };
                d.ValueChanged += (s, e) => { if (!_Mostrando) CambiadoPorUsuario(MostrarCheck && !d.Checked ? (object)null : d.Value); };
                return d;
            }
            internal static string Formato(PGFormatoFecha f)
            {
                switch (f)
                {
                    case PGFormatoFecha.FechaHora: case PGFormatoFecha.FechaMostrarHora: return "dd/MM/yyyy HH:mm:ss";
                    case PGFormatoFecha.DiaHoraSinSegundos: return "dd/MM/yyyy HH:mm";
                    case PGFormatoFecha.SoloHora: case PGFormatoFecha.HoraMinutos: return "HH:mm";
                    case PGFormatoFecha.CortaConSegundo: return "dd/MM/yyyy HH:mm:ss";
                    case PGFormatoFecha.AñoMesDia: return "yyyy/MM/dd";
                    default: return "dd/MM/yyyy";
                }
            }
            protected override void MostrarValor()
            {
                if (ControlCampo == null) return;
                var d = (ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker)ControlCampo;
                _Mostrando = true;
                if (Valor is DateTime f) d.Value = f; else d.Checked = false;
                _Mostrando = false;
            }
        }

        /// <summary>A colour kept as its AARRGGBB hexadecimal text.</summary>
        public class CampoColor : Campo
        {
            public CampoColor() { }
            public CampoColor(Campo origen) : base(origen) { }
            protected override Control CrearControl()
            {
                var b = new Button { Width = 80, FlatStyle = FlatStyle.Flat };
                b.Click += (s, e) =>
                {
                    using (var dlg = new ColorDialog { Color = b.BackColor })
                        if (dlg.ShowDialog() == DialogResult.OK) { Valor = dlg.Color.ToArgb().ToString("X8"); }
                };
                return b;
            }
            protected override void MostrarValor()
            {
                if (ControlCampo != null && Valor is string s && int.TryParse(s, NumberStyles.HexNumber, null, out int argb))
                    ControlCampo.BackColor = Color.FromArgb(argb);
            }
        }

        /// <summary>A list of objects edited in place: each item is added through a dialog with one field per property, or removed.</summary>
        public class CampoLista : Campo
        {
            readonly ListBox _Lista = new ListBox { Height = 80, Dock = DockStyle.Fill, IntegralHeight = false };
            IList Lista => Valor as IList;
            internal override bool OcupaFila => false;
            protected override Control CrearControl()
            {
                var panel = new TableLayoutPanel { ColumnCount = 2, Height = 90, Dock = DockStyle.Fill };
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
                panel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                var botones = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true };
                var anadir = new Button { Text = "Añadir", AutoSize = true }; var quitar = new Button { Text = "Quitar", AutoSize = true };
                anadir.Click += (s, e) => Anadir();
                quitar.Click += (s, e) => { if (_Lista.SelectedIndex >= 0) { Lista.RemoveAt(_Lista.SelectedIndex); CambiadoPorUsuario(Lista); MostrarValor(); } };
                botones.Controls.AddRange(new Control[] { anadir, quitar });
                panel.Controls.Add(_Lista, 0, 0); panel.Controls.Add(botones, 1, 0);
                return panel;
            }
            /// <summary>What the Add button does: a new item filled in a dialog, added to the list when accepted.</summary>
            public void Anadir()
            {
                var tipo = Lista.GetType().GetGenericArguments()[0];
                var item = Activator.CreateInstance(tipo);
                var gc = new GestorClase { OrigenDatos = new OrigenDatos_Objeto(tipo, item) };
                gc.RegenerarConfiguracionDefecto();
                gc.EscribirDatosEnControles();
                using (var d = new PGDialogoModal())
                    if (!d.Mostrar(Etiqueta, TextoAyuda, gc)) return;
                gc.LeerDatosDeControles();
                Lista.Add(item);
                CambiadoPorUsuario(Lista);
                MostrarValor();
            }
            protected override void MostrarValor()
            {
                _Lista.Items.Clear();
                if (Lista != null) foreach (var i in Lista) _Lista.Items.Add(i);
            }
        }

        /// <summary>A read-only text; with MostrarCampoValor it shows the value beside the label.</summary>
        public class CampoEtiqueta : Campo
        {
            public bool MostrarCampoValor { get; set; } = true;
            protected override Control CrearControl() => new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 3) };
            protected override void MostrarValor() { if (ControlCampo != null) ControlCampo.Text = MostrarCampoValor ? Convert.ToString(Valor) : ""; }
        }

        /// <summary>A heading line across the editor.</summary>
        public class CampoRotulo : Campo
        {
            public CampoRotulo() { }
            public CampoRotulo(string texto) { Etiqueta = texto; }
            internal override bool OcupaFila => true;
            protected override Control CrearControl() => new Label { Text = Etiqueta, AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Margin = new Padding(3, 10, 3, 3) };
            protected override void MostrarValor() { }
        }

        public class CampoBoton : Campo
        {
            public delegate void BotonPulsado_Delegate(object sender, CampoBoton campo, EventArgs e);
            public event BotonPulsado_Delegate Click;
            string _TextoBoton;
            public string TextoBoton { get => _TextoBoton; set { _TextoBoton = value; if (ControlCampo != null) ControlCampo.Text = value; } }
            public bool CentrarTexto { get; set; }
            protected override Control CrearControl()
            {
                var b = new Button { Text = TextoBoton, AutoSize = true };
                b.Click += (s, e) => Pulsar();
                return b;
            }
            /// <summary>What a click on the button does.</summary>
            public void Pulsar() { Click?.Invoke(Gestor, this, EventArgs.Empty); Gestor?.Pulsado(this); }
            protected override void MostrarValor() { }
        }
    }
}

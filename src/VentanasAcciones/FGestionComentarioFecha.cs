/*
 * A Krypton form for editing one text note for a worker on a given date. Set reads the existing
 * text with GetTextoJornada and shows it in the editable "Comentario" field. Guardar writes that
 * field's current value back with SetTextoJornada. Call Set before Guardar, because Guardar needs
 * the worker, date and data context that Set stores.
 */
namespace Modulo_ControlPresencia.VentanasAcciones
{
	public class FGestionComentarioFecha : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private string _Comentario;

		private BD.BDDataContext _ConexionDatos;

		private BD.TRA_Trabajador _Trabajador;

		private System.DateTime _Fecha;

		private System.ComponentModel.IContainer components;

		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;

		public ComponentFactory.Krypton.Toolkit.KryptonPalette _Paleta;

		private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;

		private PGNucleo.GestorClase _GestorClase;

		

		/// <summary>
		/// The getter reads the field's value, not _Comentario, so it returns whatever the user has
		/// typed.
		/// </summary>
		public string Comentario
		{
			get
			{
				return (string)((PGNucleo.GestorClase.CampoTexto)_GestorClase["Comentario"]).Valor;
			}
			set
			{
				_Comentario = value;
				((PGNucleo.GestorClase.CampoTexto)_GestorClase["Comentario"]).Valor = _Comentario;
			}
		}

		public void Set(BD.BDDataContext conexionDatos, BD.TRA_Trabajador trabajador, System.DateTime fecha)
		{
			Comentario = trabajador.GetTextoJornada(fecha);
			_Trabajador = trabajador;
			_Fecha = fecha;
			_ConexionDatos = conexionDatos;
		}

		

		

		

		public FGestionComentarioFecha()
		{
			// This must run first: it creates _GestorClase and adds the fields that are then
			// looked up by name.
			InitializeComponent();
			((PGNucleo.GestorClase.CampoTexto)_GestorClase["EtComentario"]).Valor = global::Modulo_ControlPresencia.Properties.Resources.FGestionComentarioFecha_Comentario;
		}

		

		internal void Guardar()
		{
			_Trabajador.SetTextoJornada(_ConexionDatos, _Fecha, Comentario);
		}

		

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			PGNucleo.GestorClase.CampoTexto campoTexto = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(FGestionComentarioFecha));
			kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(components);
			_Paleta = new ComponentFactory.Krypton.Toolkit.KryptonPalette(components);
			kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			_GestorClase = new PGNucleo.GestorClase();
			((System.ComponentModel.ISupportInitialize)kryptonPanel).BeginInit();
			kryptonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)_GestorClase).BeginInit();
			SuspendLayout();
			_Paleta.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Border.Rounding = 17;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			_Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			_Paleta.GridStyles.GridCommon.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
			_Paleta.GridStyles.GridCommon.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.GridStyles.GridCommon.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.GridStyles.GridCustom1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
			_Paleta.GridStyles.GridCustom1.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Content.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.GridStyles.GridCustom1.StateNormal.Background.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.Background.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.Background.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.Color1 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.Color2 = System.Drawing.Color.White;
			_Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.GridStyles.GridCustom1.StatePressed.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			_Paleta.GridStyles.GridCustom1.StateSelected.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.TopBottom;
			_Paleta.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			_Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
			_Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			kryptonManager.GlobalPalette = _Paleta;
			kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.SparkleOrange;
			kryptonPanel.Controls.Add(_GestorClase);
			componentResourceManager.ApplyResources(kryptonPanel, "kryptonPanel");
			kryptonPanel.Name = "kryptonPanel";
			_GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			_GestorClase.BackColor = System.Drawing.Color.White;
			campoTexto.Etiqueta = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoTexto.Nombre = "EtComentario";
			campoTexto.SeparacionVertical = 3;
			campoTexto.SoloLectura = true;
			campoTexto.Tag = null;
			campoTexto.TextoAyuda = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoTexto.ValorInicial = null;
			campoTexto2.Altura = 100;
			campoTexto2.Etiqueta = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoTexto2.MultiLinea = true;
			campoTexto2.Nombre = "Comentario";
			campoTexto2.SeparacionVertical = 3;
			campoTexto2.Tag = null;
			campoTexto2.TextoAyuda = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoTexto2.ValorInicial = null;
			_GestorClase.Configuracion.Add(campoTexto);
			_GestorClase.Configuracion.Add(campoTexto2);
			componentResourceManager.ApplyResources(_GestorClase, "_GestorClase");
			_GestorClase.ImagenCabecera = null;
			_GestorClase.MostrarCabecera = false;
			_GestorClase.MostrarColumnaChecks = false;
			_GestorClase.Name = "_GestorClase";
			_GestorClase.OrigenDatos = null;
			_GestorClase.SeparacionCabecera = 13;
			_GestorClase.SeparacionVertical = 3;
			_GestorClase.SoloLectura = false;
			_GestorClase.TextoCabecera = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(kryptonPanel);
			Name = "FGestionComentarioFecha";
			((System.ComponentModel.ISupportInitialize)kryptonPanel).EndInit();
			kryptonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)_GestorClase).EndInit();
			ResumeLayout(false);
		}
	}
}

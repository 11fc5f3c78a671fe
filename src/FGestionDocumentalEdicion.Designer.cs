namespace Modulo_ControlPresencia
{
	partial class FGestionDocumentalEdicion
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionDocumentalEdicion));
			PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
			PGNucleo.GestorClase.CampoNumero campoNumero3 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoNumero campoNumero4 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoNumero campoNumero5 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
			this._GC = new PGNucleo.GestorClase();
			this._PanelAdjunto = new PGNucleo.PGControlPanelGestion();
			this._DGVAdjunto = new PGNucleo.Controles.PGDataGridEnPanel();
			this.Col_Imagen = new System.Windows.Forms.DataGridViewImageColumn();
			((System.ComponentModel.ISupportInitialize)(this._GC)).BeginInit();
			this._PanelAdjunto.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._DGVAdjunto)).BeginInit();
			this.SuspendLayout();
			// 
			// _GC
			// 
			this._GC.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this._GC.BackColor = System.Drawing.Color.Transparent;
			campoNumero1.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero1, "campoNumero1");
			campoNumero1.Nombre = "IDPersonaAsociada";
			campoNumero1.SeparacionVertical = 3;
			campoNumero1.Tag = null;
			campoNumero1.ValorInicial = null;
			campoNumero1.Visible = false;
			resources.ApplyResources(campoNumero2, "campoNumero2");
			campoNumero2.Nombre = "IDPersonaResponsable";
			campoNumero2.SeparacionVertical = 3;
			campoNumero2.SoloLectura = true;
			campoNumero2.Tag = null;
			campoNumero2.ValorInicial = null;
			campoFecha1.EnOrigenDatos = true;
			resources.ApplyResources(campoFecha1, "campoFecha1");
			campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaHora;
			campoFecha1.Nombre = "FechaSubida";
			campoFecha1.SeparacionVertical = 3;
			campoFecha1.SoloLectura = true;
			campoFecha1.Tag = null;
			campoFecha1.ValorInicial = new System.DateTime(2013, 5, 6, 9, 53, 33, 0);
			campoNumero3.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero3, "campoNumero3");
			campoNumero3.Nombre = "ID";
			campoNumero3.SeparacionVertical = 3;
			campoNumero3.Tag = null;
			campoNumero3.TextoAyuda = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoNumero3.ValorInicial = null;
			campoNumero3.Visible = false;
			campoTexto1.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto1, "campoTexto1");
			campoTexto1.Nombre = "Nombre";
			campoTexto1.Obligatorio = true;
			campoTexto1.SeparacionVertical = 3;
			campoTexto1.Tag = null;
			campoTexto1.Tamano = 255;
			campoTexto1.ValorInicial = null;
			campoTexto2.Altura = 200;
			campoTexto2.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto2, "campoTexto2");
			campoTexto2.MultiLinea = true;
			campoTexto2.Nombre = "Descripcion";
			campoTexto2.SeparacionVertical = 3;
			campoTexto2.Tag = null;
			campoTexto2.Tamano = 512;
			campoTexto2.ValorInicial = null;
			campoNumero4.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero4, "campoNumero4");
			campoNumero4.Nombre = "IDImagen";
			campoNumero4.SeparacionVertical = 3;
			campoNumero4.Tag = null;
			campoNumero4.TextoAyuda = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoNumero4.ValorInicial = null;
			campoNumero4.Visible = false;
			campoNumero5.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero5, "campoNumero5");
			campoNumero5.Nombre = "IDModulo";
			campoNumero5.SeparacionVertical = 3;
			campoNumero5.Tag = null;
			campoNumero5.TextoAyuda = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			campoNumero5.ValorInicial = null;
			campoNumero5.Visible = false;
			this._GC.Configuracion.Add(campoNumero1);
			this._GC.Configuracion.Add(campoNumero2);
			this._GC.Configuracion.Add(campoFecha1);
			this._GC.Configuracion.Add(campoNumero3);
			this._GC.Configuracion.Add(campoTexto1);
			this._GC.Configuracion.Add(campoTexto2);
			this._GC.Configuracion.Add(campoNumero4);
			this._GC.Configuracion.Add(campoNumero5);
			this._GC.ImagenCabecera = null;
			resources.ApplyResources(this._GC, "_GC");
			this._GC.MostrarCabecera = false;
			this._GC.MostrarColumnaChecks = false;
			this._GC.Name = "_GC";
			origenDatos_Objeto1.ClaseOrigenString = "BD.DOC_Documento,BD";
			origenDatos_Objeto1.Objeto = null;
			this._GC.OrigenDatos = origenDatos_Objeto1;
			this._GC.SeparacionCabecera = 13;
			this._GC.SeparacionVertical = 3;
			this._GC.SoloLectura = false;
			this._GC.TextoCabecera = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			// 
			// _PanelAdjunto
			// 
			this._PanelAdjunto.BackColor = System.Drawing.Color.Transparent;
			this._PanelAdjunto.BotonBajarEnabled = false;
			this._PanelAdjunto.BotonBajarTexto = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			resources.ApplyResources(this._PanelAdjunto, "_PanelAdjunto");
			this._PanelAdjunto.BotonBajarVisible = false;
			this._PanelAdjunto.BotonEditarEnabled = false;
			this._PanelAdjunto.BotonEditarVisible = true;
			this._PanelAdjunto.BotonEliminarEnabled = false;
			this._PanelAdjunto.BotonEliminarVisible = true;
			this._PanelAdjunto.BotonExtra1Enabled = true;
			this._PanelAdjunto.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAdjunto.BotonExtra1Imagen")));
			this._PanelAdjunto.BotonExtra1Tooltip = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this._PanelAdjunto.BotonExtra1Visible = true;
			this._PanelAdjunto.BotonExtra2Enabled = true;
			this._PanelAdjunto.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAdjunto.BotonExtra2Imagen")));
			this._PanelAdjunto.BotonExtra2Tooltip = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this._PanelAdjunto.BotonExtra2Visible = false;
			this._PanelAdjunto.BotonNuevoEnabled = true;
			this._PanelAdjunto.BotonNuevoVisible = true;
			this._PanelAdjunto.BotonSubirEnabled = false;
			this._PanelAdjunto.BotonSubirTexto = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this._PanelAdjunto.BotonSubirVisible = false;
			this._PanelAdjunto.Controls.Add(this._DGVAdjunto);
			this._PanelAdjunto.Descripcion = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this._PanelAdjunto.Imagen = null;
			this._PanelAdjunto.Name = "_PanelAdjunto";
			this._PanelAdjunto.SoloLectura = false;
			this._PanelAdjunto.Titulo = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this._PanelAdjunto.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAdjunto_BotonExtra1Pulsado);
			this._PanelAdjunto.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAdjunto_BotonEliminarPulsado);
			this._PanelAdjunto.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAdjunto_BotonEditarPulsado);
			this._PanelAdjunto.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAdjunto_BotonNuevoPulsado);
			// 
			// _DGVAdjunto
			// 
			this._DGVAdjunto.AllowUserToAddRows = false;
			this._DGVAdjunto.AllowUserToDeleteRows = false;
			this._DGVAdjunto.AllowUserToResizeRows = false;
			this._DGVAdjunto.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this._DGVAdjunto.ColumnHeadersVisible = false;
			this._DGVAdjunto.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Imagen});
			resources.ApplyResources(this._DGVAdjunto, "_DGVAdjunto");
			this._DGVAdjunto.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
			this._DGVAdjunto.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47);
			this._DGVAdjunto.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._DGVAdjunto.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._DGVAdjunto.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._DGVAdjunto.MultiSelect = false;
			this._DGVAdjunto.Name = "_DGVAdjunto";
			this._DGVAdjunto.ReadOnly = true;
			this._DGVAdjunto.RowHeadersVisible = false;
			this._DGVAdjunto.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this._DGVAdjunto.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this._DGVAdjunto.StateCommon.BackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47);
			this._DGVAdjunto.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			this._DGVAdjunto.StateSelected.DataCell.Back.Color1 = System.Drawing.Color.White;
			this._DGVAdjunto.StateSelected.DataCell.Border.Color1 = System.Drawing.Color.White;
			this._DGVAdjunto.StateSelected.DataCell.Border.Color2 = System.Drawing.Color.White;
			this._DGVAdjunto.StateSelected.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
			// 
			// Col_Imagen
			// 
			this.Col_Imagen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Col_Imagen.HeaderText = PGNucleo.Properties.Resources.FContenedorCliente_1212;
			this.Col_Imagen.Name = "Col_Imagen";
			this.Col_Imagen.ReadOnly = true;
			// 
			// FGestionDocumentalEdicion
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this._PanelAdjunto);
			this.Controls.Add(this._GC);
			this.Name = "FGestionDocumentalEdicion";
			this.Load += new System.EventHandler(this.FGestionDocumentalEdicion_Load);
			((System.ComponentModel.ISupportInitialize)(this._GC)).EndInit();
			this._PanelAdjunto.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._DGVAdjunto)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private PGNucleo.GestorClase _GC;
		private PGNucleo.PGControlPanelGestion _PanelAdjunto;
		private PGNucleo.Controles.PGDataGridEnPanel _DGVAdjunto;
		private System.Windows.Forms.DataGridViewImageColumn Col_Imagen;
	}
}

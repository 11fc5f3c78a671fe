namespace Modulo_ControlPresencia.VentanasAcciones
{
    partial class FGestionDiaTrabajado
    {
        private System.ComponentModel.IContainer components = null;

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionDiaTrabajado));
            this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this._Paleta = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.kryptonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.pgControlPanelGestion1 = new PGNucleo.PGControlPanelGestion();
            this._CtrlFichajesProcesados = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Column1 = new PGNucleo.PGDataGridViewColumn_Extra();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            this.kryptonPanel.SuspendLayout();
            this.pgControlPanelGestion1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CtrlFichajesProcesados)).BeginInit();
            this.SuspendLayout();
            // 
            // _Paleta
            // 
            this._Paleta.BasePaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Blue;
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.CenterMiddle;
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Border.Rounding = 17;
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Image.ImageV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this._Paleta.ButtonStyles.ButtonCustom1.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
            this._Paleta.GridStyles.GridCommon.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._Paleta.GridStyles.GridCommon.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.GridStyles.GridCommon.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.GridStyles.GridCustom1.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._Paleta.GridStyles.GridCustom1.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StateCommon.HeaderRow.Content.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.GridStyles.GridCustom1.StateNormal.Background.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.Background.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.Background.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StateNormal.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.Color1 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.Color2 = System.Drawing.Color.White;
            this._Paleta.GridStyles.GridCustom1.StateNormal.HeaderRow.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.GridStyles.GridCustom1.StatePressed.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this._Paleta.GridStyles.GridCustom1.StateSelected.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)));
            this._Paleta.GridStyles.GridCustom1.StateTracking.HeaderColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._Paleta.HeaderStyles.HeaderCustom1.StateCommon.Content.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Solid;
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom;
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.LongText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this._Paleta.HeaderStyles.HeaderCustom2.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // kryptonManager
            // 
            this.kryptonManager.GlobalPalette = this._Paleta;
            this.kryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Controls.Add(this.pgControlPanelGestion1);
            resources.ApplyResources(this.kryptonPanel, "kryptonPanel");
            this.kryptonPanel.Name = "kryptonPanel";
            // 
            // pgControlPanelGestion1
            // 
            this.pgControlPanelGestion1.BackColor = System.Drawing.Color.Transparent;
            this.pgControlPanelGestion1.BotonBajarEnabled = false;
            this.pgControlPanelGestion1.BotonBajarTexto = PGNucleo.Properties.Resources.FContenedorCliente_1212;
            resources.ApplyResources(this.pgControlPanelGestion1, "pgControlPanelGestion1");
            this.pgControlPanelGestion1.BotonBajarVisible = false;
            this.pgControlPanelGestion1.BotonEditarEnabled = false;
            this.pgControlPanelGestion1.BotonEditarVisible = true;
            this.pgControlPanelGestion1.BotonEliminarEnabled = false;
            this.pgControlPanelGestion1.BotonEliminarVisible = false;
            this.pgControlPanelGestion1.BotonExtra1Enabled = true;
            this.pgControlPanelGestion1.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion1.BotonExtra1Imagen")));
            this.pgControlPanelGestion1.BotonExtra1Tooltip = PGNucleo.Properties.Resources.FContenedorCliente_1212;
            this.pgControlPanelGestion1.BotonExtra1Visible = false;
            this.pgControlPanelGestion1.BotonExtra2Enabled = true;
            this.pgControlPanelGestion1.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion1.BotonExtra2Imagen")));
            this.pgControlPanelGestion1.BotonExtra2Tooltip = PGNucleo.Properties.Resources.FContenedorCliente_1212;
            this.pgControlPanelGestion1.BotonExtra2Visible = false;
            this.pgControlPanelGestion1.BotonNuevoEnabled = true;
            this.pgControlPanelGestion1.BotonNuevoVisible = true;
            this.pgControlPanelGestion1.BotonSubirEnabled = false;
            this.pgControlPanelGestion1.BotonSubirTexto = PGNucleo.Properties.Resources.FContenedorCliente_1212;
            this.pgControlPanelGestion1.BotonSubirVisible = false;
            this.pgControlPanelGestion1.Controls.Add(this._CtrlFichajesProcesados);
            this.pgControlPanelGestion1.Descripcion = PGNucleo.Properties.Resources.FContenedorCliente_1212;
            this.pgControlPanelGestion1.Imagen = null;
            this.pgControlPanelGestion1.Name = "pgControlPanelGestion1";
            this.pgControlPanelGestion1.SoloLectura = false;
            this.pgControlPanelGestion1.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEditar);
            this.pgControlPanelGestion1.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoNuevo);
            // 
            // _CtrlFichajesProcesados
            // 
            this._CtrlFichajesProcesados.AllowUserToAddRows = false;
            this._CtrlFichajesProcesados.AllowUserToDeleteRows = false;
            this._CtrlFichajesProcesados.AllowUserToResizeRows = false;
            this._CtrlFichajesProcesados.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._CtrlFichajesProcesados.ColumnHeadersVisible = false;
            this._CtrlFichajesProcesados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            resources.ApplyResources(this._CtrlFichajesProcesados, "_CtrlFichajesProcesados");
            this._CtrlFichajesProcesados.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._CtrlFichajesProcesados.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._CtrlFichajesProcesados.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.MultiSelect = false;
            this._CtrlFichajesProcesados.Name = "_CtrlFichajesProcesados";
            this._CtrlFichajesProcesados.ReadOnly = true;
            this._CtrlFichajesProcesados.RowHeadersVisible = false;
            this._CtrlFichajesProcesados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._CtrlFichajesProcesados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // FGestionDiaTrabajado
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FGestionDiaTrabajado";
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            this.kryptonPanel.ResumeLayout(false);
            this.pgControlPanelGestion1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CtrlFichajesProcesados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel;
        private PGNucleo.PGControlPanelGestion pgControlPanelGestion1;
        private PGNucleo.Controles.PGDataGridEnPanel _CtrlFichajesProcesados;
        private PGNucleo.PGDataGridViewColumn_Extra Column1;
        public ComponentFactory.Krypton.Toolkit.KryptonPalette _Paleta;
    }
}

namespace Modulo_ControlPresencia
{
    partial class FVacaciones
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FVacaciones));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelVacaciones = new PGNucleo.PGControlPanelGestion();
            this._DGVVacaciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Year = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_TipoVac = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Dias = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_DiasGastados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DiasQuedan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this._PanelVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._PanelVacaciones);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _PanelVacaciones
            // 
            this._PanelVacaciones.BackColor = System.Drawing.Color.Transparent;
            this._PanelVacaciones.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelVacaciones, "_PanelVacaciones");
            this._PanelVacaciones.BotonBajarVisible = false;
            this._PanelVacaciones.BotonEditarEnabled = false;
            this._PanelVacaciones.BotonEditarVisible = true;
            this._PanelVacaciones.BotonEliminarEnabled = false;
            this._PanelVacaciones.BotonEliminarVisible = true;
            this._PanelVacaciones.BotonExtra1Enabled = true;
            this._PanelVacaciones.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra1Imagen")));
            this._PanelVacaciones.BotonExtra1Visible = false;
            this._PanelVacaciones.BotonExtra2Enabled = true;
            this._PanelVacaciones.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra2Imagen")));
            this._PanelVacaciones.BotonExtra2Visible = false;
            this._PanelVacaciones.BotonNuevoEnabled = true;
            this._PanelVacaciones.BotonNuevoVisible = true;
            this._PanelVacaciones.BotonSubirEnabled = false;
            this._PanelVacaciones.BotonSubirVisible = false;
            this._PanelVacaciones.Controls.Add(this._DGVVacaciones);
            this._PanelVacaciones.Imagen = null;
            this._PanelVacaciones.Name = "_PanelVacaciones";
            this._PanelVacaciones.SoloLectura = false;
            this._PanelVacaciones.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEliminarPulsado);
            this._PanelVacaciones.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEditarPulsado);
            this._PanelVacaciones.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonNuevoPulsado);
            // 
            // _DGVVacaciones
            // 
            this._DGVVacaciones.AllowUserToAddRows = false;
            this._DGVVacaciones.AllowUserToDeleteRows = false;
            this._DGVVacaciones.AllowUserToResizeRows = false;
            this._DGVVacaciones.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVVacaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Year,
            this.Col_TipoVac,
            this.Col_Dias,
            this.Col_DiasGastados,
            this.Col_DiasQuedan});
            this._DGVVacaciones.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47;
            this._DGVVacaciones.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            resources.ApplyResources(this._DGVVacaciones, "_DGVVacaciones");
            this._DGVVacaciones.MultiSelect = false;
            this._DGVVacaciones.Name = "_DGVVacaciones";
            this._DGVVacaciones.ReadOnly = true;
            this._DGVVacaciones.RowHeadersVisible = false;
            this._DGVVacaciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVVacaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVVacaciones.SuspenderRepintado = false;
            // 
            // Col_Year
            // 
            resources.ApplyResources(this.Col_Year, "Col_Year");
            this.Col_Year.Name = "Col_Year";
            this.Col_Year.ReadOnly = true;
            // 
            // Col_TipoVac
            // 
            this.Col_TipoVac.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TipoVac, "Col_TipoVac");
            this.Col_TipoVac.Name = "Col_TipoVac";
            this.Col_TipoVac.ReadOnly = true;
            // 
            // Col_Dias
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Dias.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Col_Dias, "Col_Dias");
            this.Col_Dias.Name = "Col_Dias";
            this.Col_Dias.ReadOnly = true;
            // 
            // Col_DiasGastados
            // 
            resources.ApplyResources(this.Col_DiasGastados, "Col_DiasGastados");
            this.Col_DiasGastados.Name = "Col_DiasGastados";
            this.Col_DiasGastados.ReadOnly = true;
            // 
            // Col_DiasQuedan
            // 
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Col_DiasQuedan.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Col_DiasQuedan, "Col_DiasQuedan");
            this.Col_DiasQuedan.Name = "Col_DiasQuedan";
            this.Col_DiasQuedan.ReadOnly = true;
            // 
            // FVacaciones
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FVacaciones";
            this.Load += new System.EventHandler(this.FVacaciones_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this._PanelVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.PGControlPanelGestion _PanelVacaciones;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVVacaciones;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Year;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_TipoVac;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Dias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DiasGastados;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DiasQuedan;
    }
}

namespace Modulo_ControlPresencia.VentanasAcciones
{
    partial class FInformacionDiaria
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FInformacionDiaria));
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._PGControlPanelGestion = new PGNucleo.PGControlPanelGestion();
            this._CtrlFichajesProcesados = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Column1 = new PGNucleo.PGDataGridViewColumn_Extra();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.pgControlPanelGestion2 = new PGNucleo.PGControlPanelGestion();
            this._CtrlPeriodos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.pgDataGridViewColumn_Extra1 = new PGNucleo.PGDataGridViewColumn_Extra();
            this.label1 = new System.Windows.Forms.Label();
            this._AlternativaSeleccionada = new System.Windows.Forms.ComboBox();
            this._BotonAplicar = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            this.kryptonPage1.SuspendLayout();
            this._PGControlPanelGestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CtrlFichajesProcesados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            this.pgControlPanelGestion2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CtrlPeriodos)).BeginInit();
            this.SuspendLayout();
            // 
            // kryptonNavigator1
            // 
            resources.ApplyResources(this.kryptonNavigator1, "kryptonNavigator1");
            this.kryptonNavigator1.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this.kryptonNavigator1.Button.CloseButtonAction = ComponentFactory.Krypton.Navigator.CloseButtonAction.None;
            this.kryptonNavigator1.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.kryptonNavigator1.SelectedIndex = 0;
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Controls.Add(this._PGControlPanelGestion);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            this.kryptonPage1.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage1.Name = "kryptonPage1";
            resources.ApplyResources(this.kryptonPage1, "kryptonPage1");
            this.kryptonPage1.UniqueName = "76435C0DD5F04C7D0495C4C782DAF8EF";
            // 
            // _PGControlPanelGestion
            // 
            this._PGControlPanelGestion.BackColor = System.Drawing.Color.Transparent;
            this._PGControlPanelGestion.BotonBajarEnabled = false;
            resources.ApplyResources(this._PGControlPanelGestion, "_PGControlPanelGestion");
            this._PGControlPanelGestion.BotonBajarVisible = false;
            this._PGControlPanelGestion.BotonEditarEnabled = false;
            this._PGControlPanelGestion.BotonEditarVisible = true;
            this._PGControlPanelGestion.BotonEliminarEnabled = false;
            this._PGControlPanelGestion.BotonEliminarVisible = false;
            this._PGControlPanelGestion.BotonExtra1Enabled = true;
            this._PGControlPanelGestion.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra1Imagen")));
            this._PGControlPanelGestion.BotonExtra1Visible = false;
            this._PGControlPanelGestion.BotonExtra2Enabled = true;
            this._PGControlPanelGestion.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra2Imagen")));
            this._PGControlPanelGestion.BotonExtra2Visible = false;
            this._PGControlPanelGestion.BotonNuevoEnabled = true;
            this._PGControlPanelGestion.BotonNuevoVisible = true;
            this._PGControlPanelGestion.BotonSubirEnabled = false;
            this._PGControlPanelGestion.BotonSubirVisible = false;
            this._PGControlPanelGestion.Controls.Add(this._CtrlFichajesProcesados);
            this._PGControlPanelGestion.Imagen = null;
            this._PGControlPanelGestion.Name = "_PGControlPanelGestion";
            this._PGControlPanelGestion.SoloLectura = false;
            this._PGControlPanelGestion.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEditar);
            this._PGControlPanelGestion.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoNuevo);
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
            this._CtrlFichajesProcesados.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._CtrlFichajesProcesados.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlFichajesProcesados.MultiSelect = false;
            this._CtrlFichajesProcesados.Name = "_CtrlFichajesProcesados";
            this._CtrlFichajesProcesados.ReadOnly = true;
            this._CtrlFichajesProcesados.RowHeadersVisible = false;
            this._CtrlFichajesProcesados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._CtrlFichajesProcesados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._CtrlFichajesProcesados.SuspenderRepintado = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Controls.Add(this.pgControlPanelGestion2);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            this.kryptonPage2.MinimumSize = new System.Drawing.Size(50, 50);
            this.kryptonPage2.Name = "kryptonPage2";
            resources.ApplyResources(this.kryptonPage2, "kryptonPage2");
            this.kryptonPage2.UniqueName = "77F311DDF0B44EF55883B009B7083123";
            // 
            // pgControlPanelGestion2
            // 
            this.pgControlPanelGestion2.BackColor = System.Drawing.Color.Transparent;
            this.pgControlPanelGestion2.BotonBajarEnabled = true;
            resources.ApplyResources(this.pgControlPanelGestion2, "pgControlPanelGestion2");
            this.pgControlPanelGestion2.BotonBajarVisible = false;
            this.pgControlPanelGestion2.BotonEditarEnabled = true;
            this.pgControlPanelGestion2.BotonEditarVisible = false;
            this.pgControlPanelGestion2.BotonEliminarEnabled = true;
            this.pgControlPanelGestion2.BotonEliminarVisible = false;
            this.pgControlPanelGestion2.BotonExtra1Enabled = true;
            this.pgControlPanelGestion2.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion2.BotonExtra1Imagen")));
            this.pgControlPanelGestion2.BotonExtra1Visible = false;
            this.pgControlPanelGestion2.BotonExtra2Enabled = true;
            this.pgControlPanelGestion2.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("pgControlPanelGestion2.BotonExtra2Imagen")));
            this.pgControlPanelGestion2.BotonExtra2Visible = false;
            this.pgControlPanelGestion2.BotonNuevoEnabled = true;
            this.pgControlPanelGestion2.BotonNuevoVisible = false;
            this.pgControlPanelGestion2.BotonSubirEnabled = true;
            this.pgControlPanelGestion2.BotonSubirVisible = false;
            this.pgControlPanelGestion2.Controls.Add(this._CtrlPeriodos);
            this.pgControlPanelGestion2.Imagen = null;
            this.pgControlPanelGestion2.Name = "pgControlPanelGestion2";
            this.pgControlPanelGestion2.SoloLectura = false;
            // 
            // _CtrlPeriodos
            // 
            this._CtrlPeriodos.AllowUserToAddRows = false;
            this._CtrlPeriodos.AllowUserToDeleteRows = false;
            this._CtrlPeriodos.AllowUserToResizeRows = false;
            this._CtrlPeriodos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._CtrlPeriodos.ColumnHeadersVisible = false;
            this._CtrlPeriodos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pgDataGridViewColumn_Extra1});
            resources.ApplyResources(this._CtrlPeriodos, "_CtrlPeriodos");
            this._CtrlPeriodos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._CtrlPeriodos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._CtrlPeriodos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlPeriodos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlPeriodos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlPeriodos.MultiSelect = false;
            this._CtrlPeriodos.Name = "_CtrlPeriodos";
            this._CtrlPeriodos.ReadOnly = true;
            this._CtrlPeriodos.RowHeadersVisible = false;
            this._CtrlPeriodos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._CtrlPeriodos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._CtrlPeriodos.SuspenderRepintado = false;
            // 
            // pgDataGridViewColumn_Extra1
            // 
            this.pgDataGridViewColumn_Extra1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.pgDataGridViewColumn_Extra1, "pgDataGridViewColumn_Extra1");
            this.pgDataGridViewColumn_Extra1.Name = "pgDataGridViewColumn_Extra1";
            this.pgDataGridViewColumn_Extra1.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // _AlternativaSeleccionada
            // 
            this._AlternativaSeleccionada.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._AlternativaSeleccionada.FormattingEnabled = true;
            resources.ApplyResources(this._AlternativaSeleccionada, "_AlternativaSeleccionada");
            this._AlternativaSeleccionada.Name = "_AlternativaSeleccionada";
            // 
            // _BotonAplicar
            // 
            resources.ApplyResources(this._BotonAplicar, "_BotonAplicar");
            this._BotonAplicar.Name = "_BotonAplicar";
            this._BotonAplicar.Values.Text = resources.GetString("_BotonAplicar.Values.Text");
            this._BotonAplicar.Click += new System.EventHandler(this.OnAplicarAlternativaSeleccionada);
            // 
            // FInformacionDiaria
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._BotonAplicar);
            this.Controls.Add(this._AlternativaSeleccionada);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kryptonNavigator1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FInformacionDiaria";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            this.kryptonPage1.ResumeLayout(false);
            this._PGControlPanelGestion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CtrlFichajesProcesados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            this.pgControlPanelGestion2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CtrlPeriodos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigator1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage1;
        private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPage2;
        private PGNucleo.PGControlPanelGestion _PGControlPanelGestion;
        private PGNucleo.Controles.PGDataGridEnPanel _CtrlFichajesProcesados;
        private PGNucleo.PGDataGridViewColumn_Extra Column1;
        private PGNucleo.PGControlPanelGestion pgControlPanelGestion2;
        private PGNucleo.Controles.PGDataGridEnPanel _CtrlPeriodos;
        private PGNucleo.PGDataGridViewColumn_Extra pgDataGridViewColumn_Extra1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox _AlternativaSeleccionada;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BotonAplicar;
    }
}

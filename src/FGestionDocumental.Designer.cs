namespace Modulo_ControlPresencia
{
    partial class FGestionDocumental
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionDocumental));
            this._PanelDocumentos = new PGNucleo.PGControlPanelGestion();
            this._DGVDocumentos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Documento = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Tamano = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Fecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Responsable = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PanelDocumentos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVDocumentos)).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelDocumentos
            // 
            this._PanelDocumentos.BackColor = System.Drawing.Color.Transparent;
            this._PanelDocumentos.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelDocumentos, "_PanelDocumentos");
            this._PanelDocumentos.BotonBajarVisible = false;
            this._PanelDocumentos.BotonEditarEnabled = false;
            this._PanelDocumentos.BotonEditarVisible = true;
            this._PanelDocumentos.BotonEliminarEnabled = false;
            this._PanelDocumentos.BotonEliminarVisible = true;
            this._PanelDocumentos.BotonExtra1Enabled = true;
            this._PanelDocumentos.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelDocumentos.BotonExtra1Imagen")));
            this._PanelDocumentos.BotonExtra1Visible = true;
            this._PanelDocumentos.BotonExtra2Enabled = true;
            this._PanelDocumentos.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelDocumentos.BotonExtra2Imagen")));
            this._PanelDocumentos.BotonExtra2Visible = false;
            this._PanelDocumentos.BotonNuevoEnabled = true;
            this._PanelDocumentos.BotonNuevoVisible = true;
            this._PanelDocumentos.BotonSubirEnabled = false;
            this._PanelDocumentos.BotonSubirVisible = false;
            this._PanelDocumentos.Controls.Add(this._DGVDocumentos);
            this._PanelDocumentos.Imagen = null;
            this._PanelDocumentos.Name = "_PanelDocumentos";
            this._PanelDocumentos.SoloLectura = false;
            this._PanelDocumentos.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDocumentos_BotonExtra1Pulsado);
            this._PanelDocumentos.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDocumentos_BotonEliminarPulsado);
            this._PanelDocumentos.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDocumentos_BotonEditarPulsado);
            this._PanelDocumentos.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelDocumentos_BotonNuevoPulsado);
            // 
            // _DGVDocumentos
            // 
            this._DGVDocumentos.AllowUserToAddRows = false;
            this._DGVDocumentos.AllowUserToDeleteRows = false;
            this._DGVDocumentos.AllowUserToResizeRows = false;
            this._DGVDocumentos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVDocumentos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Documento,
            this.Col_Tamano,
            this.Col_Fecha,
            this.Col_Responsable});
            resources.ApplyResources(this._DGVDocumentos, "_DGVDocumentos");
            this._DGVDocumentos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVDocumentos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVDocumentos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVDocumentos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVDocumentos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVDocumentos.MultiSelect = false;
            this._DGVDocumentos.Name = "_DGVDocumentos";
            this._DGVDocumentos.ReadOnly = true;
            this._DGVDocumentos.RowHeadersVisible = false;
            this._DGVDocumentos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVDocumentos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Col_Documento
            // 
            this.Col_Documento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Documento, "Col_Documento");
            this.Col_Documento.Name = "Col_Documento";
            this.Col_Documento.ReadOnly = true;
            // 
            // Col_Tamano
            // 
            resources.ApplyResources(this.Col_Tamano, "Col_Tamano");
            this.Col_Tamano.Name = "Col_Tamano";
            this.Col_Tamano.ReadOnly = true;
            // 
            // Col_Fecha
            // 
            resources.ApplyResources(this.Col_Fecha, "Col_Fecha");
            this.Col_Fecha.Name = "Col_Fecha";
            this.Col_Fecha.ReadOnly = true;
            // 
            // Col_Responsable
            // 
            resources.ApplyResources(this.Col_Responsable, "Col_Responsable");
            this.Col_Responsable.Name = "Col_Responsable";
            this.Col_Responsable.ReadOnly = true;
            // 
            // FGestionDocumental
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._PanelDocumentos);
            this.Name = "FGestionDocumental";
            this.Load += new System.EventHandler(this.FGestionDocumental_Load);
            this._PanelDocumentos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVDocumentos)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private PGNucleo.PGControlPanelGestion _PanelDocumentos;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVDocumentos;
        private PGNucleo.PGDataGridViewColumn_Extra Col_Documento;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Tamano;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Fecha;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Responsable;

    }
}

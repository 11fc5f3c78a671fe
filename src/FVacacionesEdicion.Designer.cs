namespace Modulo_ControlPresencia
{
    partial class FVacacionesEdicion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FVacacionesEdicion));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            this._FlowVacaciones = new PGNucleo.PGFlowLayoutPanel();
            this._GCVacaciones = new PGNucleo.GestorClase();
            this._PanelVacaciones = new PGNucleo.PGControlPanelGestion();
            this._DGVVacaciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Fecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._FlowVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCVacaciones)).BeginInit();
            this._PanelVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).BeginInit();
            this.SuspendLayout();
            // 
            // _FlowVacaciones
            // 
            this._FlowVacaciones.Controls.Add(this._GCVacaciones);
            this._FlowVacaciones.Controls.Add(this._PanelVacaciones);
            resources.ApplyResources(this._FlowVacaciones, "_FlowVacaciones");
            this._FlowVacaciones.Name = "_FlowVacaciones";
            // 
            // _GCVacaciones
            // 
            this._GCVacaciones.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCVacaciones.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "Anyo";
            campoNumero1.Obligatorio = true;
            campoNumero1.PermitirNegativos = false;
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.SoloLectura = true;
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Maximo = null;
            campoNumero2.Minimo = null;
            campoNumero2.Nombre = "Dias";
            campoNumero2.Obligatorio = true;
            campoNumero2.PermitirDecimales = true;
            campoNumero2.PermitirNegativos = false;
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.SeparadorMAC = ':';
            campoNumero2.Tag = null;
            campoNumero2.ValorInicial = null;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "Tipo";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            this._GCVacaciones.Configuracion.Add(campoNumero1);
            this._GCVacaciones.Configuracion.Add(campoNumero2);
            this._GCVacaciones.Configuracion.Add(campoCombo1);
            this._GCVacaciones.ImagenCabecera = null;
            resources.ApplyResources(this._GCVacaciones, "_GCVacaciones");
            this._GCVacaciones.MostrarCabecera = false;
            this._GCVacaciones.MostrarColumnaChecks = false;
            this._GCVacaciones.Name = "_GCVacaciones";
            this._GCVacaciones.OrigenDatos = null;
            this._GCVacaciones.SeparacionCabecera = 13;
            this._GCVacaciones.SeparacionVertical = 3;
            this._GCVacaciones.SoloLectura = false;
            // 
            // _PanelVacaciones
            // 
            this._PanelVacaciones.BackColor = System.Drawing.Color.Transparent;
            this._PanelVacaciones.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelVacaciones, "_PanelVacaciones");
            this._PanelVacaciones.BotonBajarVisible = false;
            this._PanelVacaciones.BotonEditarEnabled = false;
            this._PanelVacaciones.BotonEditarVisible = false;
            this._PanelVacaciones.BotonEliminarEnabled = false;
            this._PanelVacaciones.BotonEliminarVisible = false;
            this._PanelVacaciones.BotonExtra1Enabled = true;
            this._PanelVacaciones.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra1Imagen")));
            this._PanelVacaciones.BotonExtra1Visible = false;
            this._PanelVacaciones.BotonExtra2Enabled = true;
            this._PanelVacaciones.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra2Imagen")));
            this._PanelVacaciones.BotonExtra2Visible = false;
            this._PanelVacaciones.BotonNuevoEnabled = true;
            this._PanelVacaciones.BotonNuevoVisible = false;
            this._PanelVacaciones.BotonSubirEnabled = false;
            this._PanelVacaciones.BotonSubirVisible = false;
            this._PanelVacaciones.Controls.Add(this._DGVVacaciones);
            this._PanelVacaciones.Imagen = null;
            this._PanelVacaciones.Name = "_PanelVacaciones";
            this._PanelVacaciones.SoloLectura = false;
            // 
            // _DGVVacaciones
            // 
            this._DGVVacaciones.AllowUserToAddRows = false;
            this._DGVVacaciones.AllowUserToDeleteRows = false;
            this._DGVVacaciones.AllowUserToResizeColumns = false;
            this._DGVVacaciones.AllowUserToResizeRows = false;
            this._DGVVacaciones.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVVacaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Column2});
            resources.ApplyResources(this._DGVVacaciones, "_DGVVacaciones");
            this._DGVVacaciones.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVVacaciones.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.MultiSelect = false;
            this._DGVVacaciones.Name = "_DGVVacaciones";
            this._DGVVacaciones.ReadOnly = true;
            this._DGVVacaciones.RowHeadersVisible = false;
            this._DGVVacaciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVVacaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVVacaciones.SuspenderRepintado = false;
            // 
            // Fecha
            // 
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // FVacacionesEdicion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._FlowVacaciones);
            this.Name = "FVacacionesEdicion";
            this._FlowVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCVacaciones)).EndInit();
            this._PanelVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.GestorClase _GCVacaciones;
        private PGNucleo.PGFlowLayoutPanel _FlowVacaciones;
        private PGNucleo.PGControlPanelGestion _PanelVacaciones;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVVacaciones;
        private System.Windows.Forms.DataGridViewTextBoxColumn Fecha;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Column2;
    }
}

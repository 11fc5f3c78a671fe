namespace Modulo_ControlPresencia.Clases
{
    partial class FGestionRuedaTurnos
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionRuedaTurnos));
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            this._PanelJornadas = new PGNucleo.PGControlPanelGestion();
            this._DGVJornadas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TipoJornada = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GestorClase = new PGNucleo.GestorClase();
            this._PanelJornadas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVJornadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelJornadas
            // 
            this._PanelJornadas.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._PanelJornadas, "_PanelJornadas");
            this._PanelJornadas.BotonBajarVisible = false;
            this._PanelJornadas.BotonEditarVisible = false;
            this._PanelJornadas.BotonEliminarVisible = true;
            this._PanelJornadas.BotonExtra1Visible = false;
            this._PanelJornadas.BotonExtra2Visible = false;
            this._PanelJornadas.BotonNuevoVisible = true;
            this._PanelJornadas.BotonSubirVisible = false;
            this._PanelJornadas.Controls.Add(this._DGVJornadas);
            this._PanelJornadas.Name = "_PanelJornadas";
            this._PanelJornadas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelJornadas_BotonNuevoPulsado);
            this._PanelJornadas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelJornadas_BotonEliminarPulsado);
            // 
            // _DGVJornadas
            // 
            this._DGVJornadas.AllowUserToAddRows = false;
            this._DGVJornadas.AllowUserToDeleteRows = false;
            this._DGVJornadas.AllowUserToResizeRows = false;
            this._DGVJornadas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_TipoJornada});
            resources.ApplyResources(this._DGVJornadas, "_DGVJornadas");
            this._DGVJornadas.MultiSelect = false;
            this._DGVJornadas.Name = "_DGVJornadas";
            this._DGVJornadas.RowHeadersVisible = false;
            // 
            // Col_TipoJornada
            // 
            this.Col_TipoJornada.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Col_TipoJornada.DisplayMember = "NombreConCodigo";
            resources.ApplyResources(this.Col_TipoJornada, "Col_TipoJornada");
            this.Col_TipoJornada.Name = "Col_TipoJornada";
            this.Col_TipoJornada.ValueMember = "NombreConCodigo";
            // 
            // GestorClase
            // 
            this.GestorClase.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.EnOrigenDatos = true;
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.Tamano = 100;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.EnOrigenDatos = true;
            campoTexto2.Nombre = "Descripcion";
            this.GestorClase.Configuracion.Add(campoTexto1);
            this.GestorClase.Configuracion.Add(campoTexto2);
            resources.ApplyResources(this.GestorClase, "GestorClase");
            this.GestorClase.MostrarCabecera = false;
            this.GestorClase.Name = "GestorClase";
            // 
            // FGestionRuedaTurnos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._PanelJornadas);
            this.Controls.Add(this.GestorClase);
            this.Name = "FGestionRuedaTurnos";
            this._PanelJornadas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVJornadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).EndInit();
            this.ResumeLayout(false);
        }

        private PGNucleo.PGControlPanelGestion _PanelJornadas;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVJornadas;
        private System.Windows.Forms.DataGridViewComboBoxColumn Col_TipoJornada;
        private PGNucleo.GestorClase GestorClase;
    }
}

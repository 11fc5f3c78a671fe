using System;

namespace Modulo_ControlPresencia
{
    partial class FIntercambioTurnos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIntercambioTurnos));
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            this._PanelIntercambio = new PGNucleo.PGControlPanelGestion();
            this._DGVIntercambio = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Original = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Intercambiado = new PGNucleo.PGDataGridViewColumn_Extra();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            this._GCAnyo = new PGNucleo.GestorClase();
            this._PanelIntercambio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVIntercambio)).BeginInit();
            this.pgFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCAnyo)).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelIntercambio
            // 
            this._PanelIntercambio.BackColor = System.Drawing.Color.Transparent;
            this._PanelIntercambio.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelIntercambio, "_PanelIntercambio");
            this._PanelIntercambio.BotonBajarVisible = false;
            this._PanelIntercambio.BotonEditarEnabled = false;
            this._PanelIntercambio.BotonEditarVisible = false;
            this._PanelIntercambio.BotonEliminarEnabled = false;
            this._PanelIntercambio.BotonEliminarVisible = true;
            this._PanelIntercambio.BotonExtra1Enabled = true;
            this._PanelIntercambio.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelIntercambio.BotonExtra1Imagen")));
            this._PanelIntercambio.BotonExtra1Visible = false;
            this._PanelIntercambio.BotonExtra2Enabled = true;
            this._PanelIntercambio.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelIntercambio.BotonExtra2Imagen")));
            this._PanelIntercambio.BotonExtra2Visible = false;
            this._PanelIntercambio.BotonNuevoEnabled = true;
            this._PanelIntercambio.BotonNuevoVisible = true;
            this._PanelIntercambio.BotonSubirEnabled = false;
            this._PanelIntercambio.BotonSubirVisible = false;
            this._PanelIntercambio.Controls.Add(this._DGVIntercambio);
            this._PanelIntercambio.Imagen = null;
            this._PanelIntercambio.Name = "_PanelIntercambio";
            this._PanelIntercambio.SoloLectura = false;
            this._PanelIntercambio.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelIntercambio_BotonEliminarPulsado);
            this._PanelIntercambio.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelIntercambio_BotonNuevoPulsado);
            // 
            // _DGVIntercambio
            // 
            this._DGVIntercambio.AllowUserToAddRows = false;
            this._DGVIntercambio.AllowUserToDeleteRows = false;
            this._DGVIntercambio.AllowUserToResizeRows = false;
            this._DGVIntercambio.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVIntercambio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Original,
            this.Col_Intercambiado});
            resources.ApplyResources(this._DGVIntercambio, "_DGVIntercambio");
            this._DGVIntercambio.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVIntercambio.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this._DGVIntercambio.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVIntercambio.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVIntercambio.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVIntercambio.MultiSelect = false;
            this._DGVIntercambio.Name = "_DGVIntercambio";
            this._DGVIntercambio.ReadOnly = true;
            this._DGVIntercambio.RowHeadersVisible = false;
            this._DGVIntercambio.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVIntercambio.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Col_Original
            // 
            resources.ApplyResources(this.Col_Original, "Col_Original");
            this.Col_Original.Name = "Col_Original";
            this.Col_Original.ReadOnly = true;
            // 
            // Col_Intercambiado
            // 
            this.Col_Intercambiado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Intercambiado, "Col_Intercambiado");
            this.Col_Intercambiado.Name = "Col_Intercambiado";
            this.Col_Intercambiado.ReadOnly = true;
            // 
            // pgFlowLayoutPanel1
            // 
            this.pgFlowLayoutPanel1.Controls.Add(this._GCAnyo);
            this.pgFlowLayoutPanel1.Controls.Add(this._PanelIntercambio);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // _GCAnyo
            // 
            this._GCAnyo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCAnyo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.AñoMesDia;
            campoFecha1.Nombre = "Anyo";
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this._GCAnyo.Configuracion.Add(campoFecha1);
            this._GCAnyo.ImagenCabecera = null;
            resources.ApplyResources(this._GCAnyo, "_GCAnyo");
            this._GCAnyo.MostrarCabecera = false;
            this._GCAnyo.MostrarColumnaChecks = false;
            this._GCAnyo.Name = "_GCAnyo";
            this._GCAnyo.OrigenDatos = null;
            this._GCAnyo.SeparacionCabecera = 13;
            this._GCAnyo.SeparacionVertical = 3;
            this._GCAnyo.SoloLectura = false;
            this._GCAnyo.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCAnyo_ValorCambiado);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pgFlowLayoutPanel1);
            this.Name = "FIntercambioTurnos";
            this.Load += new System.EventHandler(this.FIntercambioTurnos_Load);
            this._PanelIntercambio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVIntercambio)).EndInit();
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCAnyo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.PGControlPanelGestion _PanelIntercambio;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVIntercambio;
        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
        private PGNucleo.GestorClase _GCAnyo;
        private PGNucleo.PGDataGridViewColumn_Extra Col_Original;
        private PGNucleo.PGDataGridViewColumn_Extra Col_Intercambiado;
    }
}

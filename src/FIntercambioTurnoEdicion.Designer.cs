namespace Modulo_ControlPresencia
{
    partial class FIntercambioTurnoEdicion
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
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FIntercambioTurnoEdicion));
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta1 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta2 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoBoton campoBoton1 = new PGNucleo.GestorClase.CampoBoton();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta3 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta4 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta5 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoBoton campoBoton2 = new PGNucleo.GestorClase.CampoBoton();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            this._GCTurnoIntercambio = new PGNucleo.GestorClase();
            this._GCTurnoOriginal = new PGNucleo.GestorClase();
            this.pgFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCTurnoIntercambio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCTurnoOriginal)).BeginInit();
            this.SuspendLayout();
            // 
            // pgFlowLayoutPanel1
            // 
            this.pgFlowLayoutPanel1.Controls.Add(this._GCTurnoIntercambio);
            this.pgFlowLayoutPanel1.Controls.Add(this._GCTurnoOriginal);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // _GCTurnoIntercambio
            // 
            this._GCTurnoIntercambio.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCTurnoIntercambio.BackColor = System.Drawing.Color.Transparent;
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "Trabajador";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoEtiqueta1.MostrarCampoValor = true;
            resources.ApplyResources(campoEtiqueta1, "campoEtiqueta1");
            campoEtiqueta1.Nombre = "Fecha";
            campoEtiqueta1.SeparacionVertical = 3;
            campoEtiqueta1.Tag = null;
            campoEtiqueta1.ValorInicial = null;
            campoEtiqueta2.MostrarCampoValor = true;
            resources.ApplyResources(campoEtiqueta2, "campoEtiqueta2");
            campoEtiqueta2.Nombre = "TipoJornada";
            campoEtiqueta2.SeparacionVertical = 3;
            campoEtiqueta2.Tag = null;
            campoEtiqueta2.ValorInicial = null;
            campoBoton1.Nombre = "SeleccionarTurno";
            resources.ApplyResources(campoBoton1, "campoBoton1");
            campoBoton1.SeparacionVertical = 3;
            campoBoton1.Tag = null;
            this._GCTurnoIntercambio.Configuracion.Add(campoCombo1);
            this._GCTurnoIntercambio.Configuracion.Add(campoEtiqueta1);
            this._GCTurnoIntercambio.Configuracion.Add(campoEtiqueta2);
            this._GCTurnoIntercambio.Configuracion.Add(campoBoton1);
            this._GCTurnoIntercambio.ImagenCabecera = null;
            resources.ApplyResources(this._GCTurnoIntercambio, "_GCTurnoIntercambio");
            this._GCTurnoIntercambio.MostrarCabecera = true;
            this._GCTurnoIntercambio.MostrarColumnaChecks = false;
            this._GCTurnoIntercambio.Name = "_GCTurnoIntercambio";
            this._GCTurnoIntercambio.OrigenDatos = null;
            this._GCTurnoIntercambio.SeparacionCabecera = 13;
            this._GCTurnoIntercambio.SeparacionVertical = 3;
            this._GCTurnoIntercambio.SoloLectura = false;
            this._GCTurnoIntercambio.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCTurnoIntercambio_ValorCambiado);
            this._GCTurnoIntercambio.BotonClick += new PGNucleo.GestorClase.Delegate_BotonClick(this._GCTurnoIntercambio_BotonClick);
            // 
            // _GCTurnoOriginal
            // 
            this._GCTurnoOriginal.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCTurnoOriginal.BackColor = System.Drawing.Color.Transparent;
            campoEtiqueta3.MostrarCampoValor = true;
            resources.ApplyResources(campoEtiqueta3, "campoEtiqueta3");
            campoEtiqueta3.Nombre = "Fecha";
            campoEtiqueta3.SeparacionVertical = 3;
            campoEtiqueta3.Tag = null;
            campoEtiqueta3.ValorInicial = null;
            campoEtiqueta4.MostrarCampoValor = true;
            resources.ApplyResources(campoEtiqueta4, "campoEtiqueta4");
            campoEtiqueta4.Nombre = "TipoJornada";
            campoEtiqueta4.SeparacionVertical = 3;
            campoEtiqueta4.Tag = null;
            campoEtiqueta4.ValorInicial = null;
            campoEtiqueta5.MostrarCampoValor = true;
            resources.ApplyResources(campoEtiqueta5, "campoEtiqueta5");
            campoEtiqueta5.Nombre = "Trabajador";
            campoEtiqueta5.SeparacionVertical = 3;
            campoEtiqueta5.Tag = null;
            campoEtiqueta5.ValorInicial = null;
            campoBoton2.Nombre = "SeleccionarTurno";
            resources.ApplyResources(campoBoton2, "campoBoton2");
            campoBoton2.SeparacionVertical = 3;
            campoBoton2.Tag = null;
            this._GCTurnoOriginal.Configuracion.Add(campoEtiqueta3);
            this._GCTurnoOriginal.Configuracion.Add(campoEtiqueta4);
            this._GCTurnoOriginal.Configuracion.Add(campoEtiqueta5);
            this._GCTurnoOriginal.Configuracion.Add(campoBoton2);
            this._GCTurnoOriginal.ImagenCabecera = null;
            resources.ApplyResources(this._GCTurnoOriginal, "_GCTurnoOriginal");
            this._GCTurnoOriginal.MostrarCabecera = true;
            this._GCTurnoOriginal.MostrarColumnaChecks = false;
            this._GCTurnoOriginal.Name = "_GCTurnoOriginal";
            this._GCTurnoOriginal.OrigenDatos = null;
            this._GCTurnoOriginal.SeparacionCabecera = 13;
            this._GCTurnoOriginal.SeparacionVertical = 3;
            this._GCTurnoOriginal.SoloLectura = false;
            this._GCTurnoOriginal.BotonClick += new PGNucleo.GestorClase.Delegate_BotonClick(this._GCTurnoOriginal_BotonClick);
            // 
            // FIntercambioTurnoEdicion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pgFlowLayoutPanel1);
            this.Name = "FIntercambioTurnoEdicion";
            this.Load += new System.EventHandler(this.FIntercambioTurnoEdicion_Load);
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCTurnoIntercambio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCTurnoOriginal)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
        private PGNucleo.GestorClase _GCTurnoOriginal;
        private PGNucleo.GestorClase _GCTurnoIntercambio;
    }
}

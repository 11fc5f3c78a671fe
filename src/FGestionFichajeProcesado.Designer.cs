namespace Modulo_ControlPresencia
{
    partial class FGestionFichajeProcesado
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
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionFichajeProcesado));
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoCombo campoCombo2 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoBoton campoBoton1 = new PGNucleo.GestorClase.CampoBoton();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            this._GestorClase = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this._GestorClase)).BeginInit();
            this.SuspendLayout();
            // 
            // _GestorClase
            // 
            this._GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GestorClase.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "FechaReal";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SoloLectura = true;
            campoTexto1.Tag = null;
            campoTexto1.ValorInicial = null;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaHora;
            campoFecha1.Nombre = "FechaManual";
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new System.DateTime(2011, 8, 24, 0, 0, 0, 0);
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "TipoIncidencia";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoCombo2.DisplayMember = "";
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "AsociadoCon";
            campoCombo2.SeparacionVertical = 3;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.Nombre = "TipoAsociacion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SoloLectura = true;
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            campoBoton1.CentrarTexto = false;
            resources.ApplyResources(campoBoton1, "campoBoton1");
            campoBoton1.Nombre = "EliminarFichaje";
            campoBoton1.SeparacionVertical = 3;
            campoBoton1.Tag = null;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.Nombre = "Deshabilitado";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            this._GestorClase.Configuracion.Add(campoTexto1);
            this._GestorClase.Configuracion.Add(campoFecha1);
            this._GestorClase.Configuracion.Add(campoCombo1);
            this._GestorClase.Configuracion.Add(campoCombo2);
            this._GestorClase.Configuracion.Add(campoTexto2);
            this._GestorClase.Configuracion.Add(campoBoton1);
            this._GestorClase.Configuracion.Add(campoCheck1);
            resources.ApplyResources(this._GestorClase, "_GestorClase");
            this._GestorClase.ImagenCabecera = null;
            this._GestorClase.MostrarCabecera = false;
            this._GestorClase.MostrarColumnaChecks = false;
            this._GestorClase.Name = "_GestorClase";
            this._GestorClase.OrigenDatos = null;
            this._GestorClase.SeparacionCabecera = 13;
            this._GestorClase.SeparacionVertical = 3;
            this._GestorClase.SoloLectura = false;
            // 
            // FGestionFichajeProcesado
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._GestorClase);
            this.Name = "FGestionFichajeProcesado";
            ((System.ComponentModel.ISupportInitialize)(this._GestorClase)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

namespace Modulo_ControlPresencia
{
    partial class VisorImagenes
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VisorImagenes));
            this._VisorPlano = new PAComun.Zonas.PAVisorPlano();
            this.SuspendLayout();
            // 
            // _VisorPlano
            // 
            this._VisorPlano.AutoAjustar = true;
            this._VisorPlano.BackColor = System.Drawing.Color.White;
            this._VisorPlano.BDZonaSeleccionada = null;
            resources.ApplyResources(this._VisorPlano, "_VisorPlano");
            this._VisorPlano.MostrarBarraControles = true;
            this._VisorPlano.Name = "_VisorPlano";
            this._VisorPlano.TituloVisor = "(Sin título)";
            this._VisorPlano.Load += new System.EventHandler(this._VisorPlano_Load);
            // 
            // VisorImagenes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._VisorPlano);
            this.Name = "VisorImagenes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VisorImagenes_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VisorImagenes_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private PAComun.Zonas.PAVisorPlano _VisorPlano;
    }
}

namespace Modulo_ControlPresencia.VentanasAcciones
{
    partial class FSeleccionarPeriodo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FSeleccionarPeriodo));
            this.CtrlMes = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.CtrlAgno = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.lCtrlMes = new System.Windows.Forms.Label();
            this.lCtrlAgno = new System.Windows.Forms.Label();
            this.bCtrlCancelar = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.bCtrlAceptar = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlMes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlAgno)).BeginInit();
            this.SuspendLayout();
            // 
            // CtrlMes
            // 
            this.CtrlMes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CtrlMes.DropDownWidth = 220;
            this.CtrlMes.FormattingEnabled = true;
            resources.ApplyResources(this.CtrlMes, "CtrlMes");
            this.CtrlMes.Name = "CtrlMes";
            // 
            // CtrlAgno
            // 
            this.CtrlAgno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CtrlAgno.DropDownWidth = 220;
            this.CtrlAgno.FormattingEnabled = true;
            resources.ApplyResources(this.CtrlAgno, "CtrlAgno");
            this.CtrlAgno.Name = "CtrlAgno";
            // 
            // lCtrlMes
            // 
            resources.ApplyResources(this.lCtrlMes, "lCtrlMes");
            this.lCtrlMes.Name = "lCtrlMes";
            // 
            // lCtrlAgno
            // 
            resources.ApplyResources(this.lCtrlAgno, "lCtrlAgno");
            this.lCtrlAgno.Name = "lCtrlAgno";
            // 
            // bCtrlCancelar
            // 
            resources.ApplyResources(this.bCtrlCancelar, "bCtrlCancelar");
            this.bCtrlCancelar.Name = "bCtrlCancelar";
            this.bCtrlCancelar.Values.Text = resources.GetString("bCtrlCancelar.Values.Text");
            this.bCtrlCancelar.Click += new System.EventHandler(this.OnCancelar);
            // 
            // bCtrlAceptar
            // 
            resources.ApplyResources(this.bCtrlAceptar, "bCtrlAceptar");
            this.bCtrlAceptar.Name = "bCtrlAceptar";
            this.bCtrlAceptar.Values.Text = resources.GetString("bCtrlAceptar.Values.Text");
            this.bCtrlAceptar.Click += new System.EventHandler(this.OnAceptar);
            // 
            // FSeleccionarPeriodo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.bCtrlAceptar);
            this.Controls.Add(this.bCtrlCancelar);
            this.Controls.Add(this.lCtrlAgno);
            this.Controls.Add(this.lCtrlMes);
            this.Controls.Add(this.CtrlAgno);
            this.Controls.Add(this.CtrlMes);
            this.Name = "FSeleccionarPeriodo";
            ((System.ComponentModel.ISupportInitialize)(this.CtrlMes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlAgno)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CtrlMes;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox CtrlAgno;
        private System.Windows.Forms.Label lCtrlMes;
        private System.Windows.Forms.Label lCtrlAgno;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bCtrlCancelar;
        private ComponentFactory.Krypton.Toolkit.KryptonButton bCtrlAceptar;
    }
}

namespace Modulo_ControlPresencia.VentanasAcciones
{
    partial class FZKTecoRegistrandoHuella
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FZKTecoRegistrandoHuella));
            this._Panel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonWrapLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            ((System.ComponentModel.ISupportInitialize)(this._Panel)).BeginInit();
            this._Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _Panel
            // 
            resources.ApplyResources(this._Panel, "_Panel");
            this._Panel.Controls.Add(this.kryptonWrapLabel1);
            this._Panel.Name = "_Panel";
            // 
            // kryptonWrapLabel1
            // 
            resources.ApplyResources(this.kryptonWrapLabel1, "kryptonWrapLabel1");
            this.kryptonWrapLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.kryptonWrapLabel1.Name = "kryptonWrapLabel1";
            // 
            // FZKTecoRegistrandoHuella
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._Panel);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FZKTecoRegistrandoHuella";
            this.TextExtra = "";
            ((System.ComponentModel.ISupportInitialize)(this._Panel)).EndInit();
            this._Panel.ResumeLayout(false);
            this._Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal ComponentFactory.Krypton.Toolkit.KryptonPanel _Panel;
        private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel kryptonWrapLabel1;
    }
}

namespace Modulo_ControlPresencia
{
    partial class FGestionPeriodosTrabajados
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGestionPeriodosTrabajados));
            this._FlowBarra = new PGNucleo.PGFlowLayoutPanel();
            this._BAnterior = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._LCabecera = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._BSiguiente = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BPeriodo = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BComentario = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._CtrlHorasTrabajadas = new CtrlHorasTrabajadasLib.CtrlHorasTrabajadas();
            this._FlowBarra.SuspendLayout();
            this.SuspendLayout();
            // 
            // _FlowBarra
            // 
            this._FlowBarra.BackColor = System.Drawing.Color.Transparent;
            this._FlowBarra.Controls.Add(this._BAnterior);
            this._FlowBarra.Controls.Add(this._LCabecera);
            this._FlowBarra.Controls.Add(this._BSiguiente);
            this._FlowBarra.Controls.Add(this._BPeriodo);
            this._FlowBarra.Controls.Add(this._BComentario);
            resources.ApplyResources(this._FlowBarra, "_FlowBarra");
            this._FlowBarra.Name = "_FlowBarra";
            // 
            // _BAnterior
            // 
            resources.ApplyResources(this._BAnterior, "_BAnterior");
            this._BAnterior.Name = "_BAnterior";
            this._BAnterior.Values.Text = resources.GetString("_BAnterior.Values.Text");
            this._BAnterior.Click += new System.EventHandler(this._BAnterior_Click);
            // 
            // _LCabecera
            // 
            this._LCabecera.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            resources.ApplyResources(this._LCabecera, "_LCabecera");
            this._LCabecera.Name = "_LCabecera";
            // 
            // _BSiguiente
            // 
            resources.ApplyResources(this._BSiguiente, "_BSiguiente");
            this._BSiguiente.Name = "_BSiguiente";
            this._BSiguiente.Values.Text = resources.GetString("_BSiguiente.Values.Text");
            this._BSiguiente.Click += new System.EventHandler(this._BSiguiente_Click);
            // 
            // _BPeriodo
            // 
            resources.ApplyResources(this._BPeriodo, "_BPeriodo");
            this._BPeriodo.Name = "_BPeriodo";
            this._BPeriodo.Values.Text = resources.GetString("_BPeriodo.Values.Text");
            this._BPeriodo.Click += new System.EventHandler(this._BPeriodo_Click);
            // 
            // _BComentario
            // 
            resources.ApplyResources(this._BComentario, "_BComentario");
            this._BComentario.Name = "_BComentario";
            this._BComentario.Values.Text = resources.GetString("_BComentario.Values.Text");
            this._BComentario.Click += new System.EventHandler(this._BComentario_Click);
            // 
            // _CtrlHorasTrabajadas
            // 
            resources.ApplyResources(this._CtrlHorasTrabajadas, "_CtrlHorasTrabajadas");
            this._CtrlHorasTrabajadas.Name = "_CtrlHorasTrabajadas";
            this._CtrlHorasTrabajadas.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._CtrlHorasTrabajadas_CellDoubleClick);
            // 
            // FGestionPeriodosTrabajados
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._CtrlHorasTrabajadas);
            this.Controls.Add(this._FlowBarra);
            this.Name = "FGestionPeriodosTrabajados";
            this.Load += new System.EventHandler(this.FGestionPeriodosTrabajados_Load);
            this._FlowBarra.ResumeLayout(false);
            this._FlowBarra.PerformLayout();
            this.ResumeLayout(false);
        }

        private PGNucleo.PGFlowLayoutPanel _FlowBarra;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BAnterior;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel _LCabecera;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BSiguiente;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BPeriodo;
        private ComponentFactory.Krypton.Toolkit.KryptonButton _BComentario;
        private CtrlHorasTrabajadasLib.CtrlHorasTrabajadas _CtrlHorasTrabajadas;
    }
}

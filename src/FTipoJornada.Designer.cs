namespace Modulo_ControlPresencia
{
    partial class FTipoJornada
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTipoJornada));
            PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto3 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoColor campoColor1 = new PGNucleo.GestorClase.CampoColor();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoRotulo campoRotulo2 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck3 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck4 = new PGNucleo.GestorClase.CampoCheck();
            this._PanelMarcas = new PGNucleo.PGControlPanelGestion();
            this._CtrlListaMarcas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TJ_Grupo = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TJ_Marcas = new PGNucleo.PGDataGridViewColumn_Extra();
            this.GestorClase = new PGNucleo.GestorClase();
            this._PanelMarcas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._CtrlListaMarcas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).BeginInit();
            this.SuspendLayout();
            // 
            // _PanelMarcas
            // 
            this._PanelMarcas.BackColor = System.Drawing.Color.Transparent;
            this._PanelMarcas.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelMarcas, "_PanelMarcas");
            this._PanelMarcas.BotonBajarVisible = false;
            this._PanelMarcas.BotonEditarEnabled = false;
            this._PanelMarcas.BotonEditarVisible = true;
            this._PanelMarcas.BotonEliminarEnabled = false;
            this._PanelMarcas.BotonEliminarVisible = true;
            this._PanelMarcas.BotonExtra1Enabled = true;
            this._PanelMarcas.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelMarcas.BotonExtra1Imagen")));
            this._PanelMarcas.BotonExtra1Visible = true;
            this._PanelMarcas.BotonExtra2Enabled = true;
            this._PanelMarcas.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelMarcas.BotonExtra2Imagen")));
            this._PanelMarcas.BotonExtra2Visible = false;
            this._PanelMarcas.BotonNuevoEnabled = true;
            this._PanelMarcas.BotonNuevoVisible = true;
            this._PanelMarcas.BotonSubirEnabled = false;
            this._PanelMarcas.BotonSubirVisible = false;
            this._PanelMarcas.Controls.Add(this._CtrlListaMarcas);
            this._PanelMarcas.Imagen = null;
            this._PanelMarcas.Name = "_PanelMarcas";
            this._PanelMarcas.SoloLectura = false;
            this._PanelMarcas.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelMarcas_BotonExtra1Pulsado);
            this._PanelMarcas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEliminarGrupo);
            this._PanelMarcas.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEditarGrupo);
            this._PanelMarcas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoNuevoGrupo);
            // 
            // _CtrlListaMarcas
            // 
            this._CtrlListaMarcas.AllowUserToAddRows = false;
            this._CtrlListaMarcas.AllowUserToDeleteRows = false;
            this._CtrlListaMarcas.AllowUserToResizeRows = false;
            this._CtrlListaMarcas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._CtrlListaMarcas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_TJ_Grupo,
            this.Col_TJ_Marcas});
            resources.ApplyResources(this._CtrlListaMarcas, "_CtrlListaMarcas");
            this._CtrlListaMarcas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._CtrlListaMarcas.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._CtrlListaMarcas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlListaMarcas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlListaMarcas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._CtrlListaMarcas.MultiSelect = false;
            this._CtrlListaMarcas.Name = "_CtrlListaMarcas";
            this._CtrlListaMarcas.ReadOnly = true;
            this._CtrlListaMarcas.RowHeadersVisible = false;
            this._CtrlListaMarcas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._CtrlListaMarcas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._CtrlListaMarcas.SuspenderRepintado = false;
            // 
            // Col_TJ_Grupo
            // 
            resources.ApplyResources(this.Col_TJ_Grupo, "Col_TJ_Grupo");
            this.Col_TJ_Grupo.Name = "Col_TJ_Grupo";
            this.Col_TJ_Grupo.ReadOnly = true;
            // 
            // Col_TJ_Marcas
            // 
            this.Col_TJ_Marcas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TJ_Marcas, "Col_TJ_Marcas");
            this.Col_TJ_Marcas.Name = "Col_TJ_Marcas";
            this.Col_TJ_Marcas.ReadOnly = true;
            // 
            // GestorClase
            // 
            this.GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.GestorClase.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRotulo1, "campoRotulo1");
            campoRotulo1.Nombre = null;
            campoRotulo1.SeparacionVertical = 3;
            campoRotulo1.Tag = null;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.Tamano = 512;
            campoTexto2.ValorInicial = null;
            resources.ApplyResources(campoTexto3, "campoTexto3");
            campoTexto3.Nombre = "Codigo";
            campoTexto3.Obligatorio = true;
            campoTexto3.SeparacionVertical = 3;
            campoTexto3.SeparadorMAC = ':';
            campoTexto3.Tag = null;
            campoTexto3.Tamano = 5;
            campoTexto3.ValorInicial = null;
            resources.ApplyResources(campoColor1, "campoColor1");
            campoColor1.Nombre = "Color";
            campoColor1.Obligatorio = true;
            campoColor1.SeparacionVertical = 3;
            campoColor1.Tag = null;
            campoColor1.ValorInicial = System.Drawing.Color.FromArgb(31, 73, 125);
            campoCombo1.DisplayMember = "";
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "IDTipoHora";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            resources.ApplyResources(campoRotulo2, "campoRotulo2");
            campoRotulo2.Nombre = null;
            campoRotulo2.SeparacionVertical = 3;
            campoRotulo2.Tag = null;
            campoCheck1.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.Nombre = "DiaCompleto";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            campoCheck2.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck2, "campoCheck2");
            campoCheck2.Nombre = "JornadaLaboral";
            campoCheck2.Obligatorio = true;
            campoCheck2.SeparacionVertical = 3;
            campoCheck2.Tag = null;
            campoCheck2.ValorInicial = false;
            campoCheck3.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck3, "campoCheck3");
            campoCheck3.Nombre = "JornadaFlexible";
            campoCheck3.Obligatorio = true;
            campoCheck3.SeparacionVertical = 3;
            campoCheck3.Tag = null;
            campoCheck3.ValorInicial = false;
            campoCheck4.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck4, "campoCheck4");
            campoCheck4.Nombre = "IgnorarMarcasOptativas";
            campoCheck4.SeparacionVertical = 3;
            campoCheck4.Tag = null;
            campoCheck4.ValorInicial = false;
            this.GestorClase.Configuracion.Add(campoRotulo1);
            this.GestorClase.Configuracion.Add(campoTexto1);
            this.GestorClase.Configuracion.Add(campoTexto2);
            this.GestorClase.Configuracion.Add(campoTexto3);
            this.GestorClase.Configuracion.Add(campoColor1);
            this.GestorClase.Configuracion.Add(campoCombo1);
            this.GestorClase.Configuracion.Add(campoRotulo2);
            this.GestorClase.Configuracion.Add(campoCheck1);
            this.GestorClase.Configuracion.Add(campoCheck2);
            this.GestorClase.Configuracion.Add(campoCheck3);
            this.GestorClase.Configuracion.Add(campoCheck4);
            resources.ApplyResources(this.GestorClase, "GestorClase");
            this.GestorClase.ImagenCabecera = null;
            this.GestorClase.MostrarCabecera = false;
            this.GestorClase.MostrarColumnaChecks = false;
            this.GestorClase.Name = "GestorClase";
            this.GestorClase.OrigenDatos = null;
            this.GestorClase.SeparacionCabecera = 13;
            this.GestorClase.SeparacionVertical = 3;
            this.GestorClase.SoloLectura = false;
            // 
            // FTipoJornada
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this._PanelMarcas);
            this.Controls.Add(this.GestorClase);
            this.Name = "FTipoJornada";
            this.Load += new System.EventHandler(this.FTipoJornada_Load);
            this._PanelMarcas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._CtrlListaMarcas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GestorClase)).EndInit();
            this.ResumeLayout(false);
        }

        private PGNucleo.PGControlPanelGestion _PanelMarcas;
        private PGNucleo.Controles.PGDataGridEnPanel _CtrlListaMarcas;
        private PGNucleo.GestorClase GestorClase;
        private PGNucleo.PGDataGridViewColumn_Extra Col_TJ_Grupo;
        private PGNucleo.PGDataGridViewColumn_Extra Col_TJ_Marcas;
    }
}

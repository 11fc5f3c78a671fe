namespace Modulo_ControlPresencia
{
    partial class FConfigLectores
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfigLectores));
            PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoRotulo campoRotulo2 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta1 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoRotulo campoRotulo3 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck3 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck4 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck5 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck6 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta2 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta3 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoRotulo campoRotulo4 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck7 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoRotulo campoRotulo5 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta4 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta5 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoCheck campoCheck8 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck9 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoRotulo campoRotulo6 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck10 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoRotulo campoRotulo7 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck11 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta6 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoRotulo campoRotulo8 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck12 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck13 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck14 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck15 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta7 = new PGNucleo.GestorClase.CampoEtiqueta();
            PGNucleo.GestorClase.CampoEtiqueta campoEtiqueta8 = new PGNucleo.GestorClase.CampoEtiqueta();
            this._KNLectores = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._PaginaKimaldi = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._PaginaVirdi = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._PaginaZKTecoProfaceX = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._PaginaZKTeco = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._PaginaXPass2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCKimaldi = new PGNucleo.GestorClase();
            this._ListaHuellas = new PGNucleo.PGControlPanelGestion();
            this._DGVHuellas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Dedo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._GCVirdi = new PGNucleo.GestorClase();
            this._GCZKTecoProfaceX = new PGNucleo.GestorClase();
            this._ListaHuellas_ZK = new PGNucleo.PGControlPanelGestion();
            this._DGZKHuellas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._GCZKTeco = new PGNucleo.GestorClase();
            this._GCXPass2 = new PGNucleo.GestorClase();
            ((System.ComponentModel.ISupportInitialize)(this._KNLectores)).BeginInit();
            this._KNLectores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PaginaKimaldi)).BeginInit();
            this._PaginaKimaldi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PaginaVirdi)).BeginInit();
            this._PaginaVirdi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PaginaZKTecoProfaceX)).BeginInit();
            this._PaginaZKTecoProfaceX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PaginaZKTeco)).BeginInit();
            this._PaginaZKTeco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._PaginaXPass2)).BeginInit();
            this._PaginaXPass2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCKimaldi)).BeginInit();
            this._ListaHuellas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVHuellas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCVirdi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCZKTecoProfaceX)).BeginInit();
            this._ListaHuellas_ZK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGZKHuellas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCZKTeco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCXPass2)).BeginInit();
            this.SuspendLayout();
            // 
            // _KNLectores
            // 
            resources.ApplyResources(this._KNLectores, "_KNLectores");
            this._KNLectores.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this._KNLectores.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this._KNLectores.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this._KNLectores.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._KNLectores.Name = "_KNLectores";
            this._KNLectores.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._PaginaKimaldi,
            this._PaginaVirdi,
            this._PaginaZKTecoProfaceX,
            this._PaginaZKTeco,
            this._PaginaXPass2});
            this._KNLectores.Panel.PanelBackStyle = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)2;
            this._KNLectores.SelectedIndex = 4;
            // 
            // _PaginaKimaldi
            // 
            this._PaginaKimaldi.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PaginaKimaldi.Controls.Add(this._GCKimaldi);
            this._PaginaKimaldi.Flags = 65534;
            this._PaginaKimaldi.LastVisibleSet = true;
            resources.ApplyResources(this._PaginaKimaldi, "_PaginaKimaldi");
            this._PaginaKimaldi.Name = "_PaginaKimaldi";
            this._PaginaKimaldi.UniqueName = "5075F2B2ACF2491B1A9BEFF8F8DDBC7D";
            // 
            // _PaginaVirdi
            // 
            this._PaginaVirdi.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PaginaVirdi.Controls.Add(this._ListaHuellas);
            this._PaginaVirdi.Controls.Add(this._GCVirdi);
            this._PaginaVirdi.Flags = 65534;
            this._PaginaVirdi.LastVisibleSet = true;
            resources.ApplyResources(this._PaginaVirdi, "_PaginaVirdi");
            this._PaginaVirdi.Name = "_PaginaVirdi";
            this._PaginaVirdi.UniqueName = "66333E34B70B4DA45EB16D61B42122C1";
            // 
            // _PaginaZKTecoProfaceX
            // 
            this._PaginaZKTecoProfaceX.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PaginaZKTecoProfaceX.Controls.Add(this._GCZKTecoProfaceX);
            this._PaginaZKTecoProfaceX.Flags = 65534;
            this._PaginaZKTecoProfaceX.LastVisibleSet = true;
            resources.ApplyResources(this._PaginaZKTecoProfaceX, "_PaginaZKTecoProfaceX");
            this._PaginaZKTecoProfaceX.Name = "_PaginaZKTecoProfaceX";
            this._PaginaZKTecoProfaceX.UniqueName = "D8870996F11A442DFA92AC3DD2C9F3FC";
            // 
            // _PaginaZKTeco
            // 
            this._PaginaZKTeco.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PaginaZKTeco.Controls.Add(this._ListaHuellas_ZK);
            this._PaginaZKTeco.Controls.Add(this._GCZKTeco);
            this._PaginaZKTeco.Flags = 65534;
            this._PaginaZKTeco.LastVisibleSet = true;
            resources.ApplyResources(this._PaginaZKTeco, "_PaginaZKTeco");
            this._PaginaZKTeco.Name = "_PaginaZKTeco";
            this._PaginaZKTeco.UniqueName = "4891EEBDB7C646CCA08F2283961F1EF2";
            // 
            // _PaginaXPass2
            // 
            this._PaginaXPass2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._PaginaXPass2.Controls.Add(this._GCXPass2);
            this._PaginaXPass2.Flags = 65534;
            this._PaginaXPass2.LastVisibleSet = true;
            resources.ApplyResources(this._PaginaXPass2, "_PaginaXPass2");
            this._PaginaXPass2.Name = "_PaginaXPass2";
            this._PaginaXPass2.UniqueName = "C11EAE7310984AF6629D34C6B4807A7A";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._KNLectores);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.Transparent;
            // 
            // _GCKimaldi
            // 
            this._GCKimaldi.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCKimaldi.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._GCKimaldi, "_GCKimaldi");
            this._GCKimaldi.ImagenCabecera = null;
            this._GCKimaldi.MostrarCabecera = false;
            this._GCKimaldi.MostrarColumnaChecks = false;
            this._GCKimaldi.Name = "_GCKimaldi";
            this._GCKimaldi.OrigenDatos = null;
            this._GCKimaldi.SeparacionCabecera = 16;
            this._GCKimaldi.SeparacionVertical = 3;
            this._GCKimaldi.SoloLectura = false;
            // 
            // _ListaHuellas
            // 
            resources.ApplyResources(this._ListaHuellas, "_ListaHuellas");
            this._ListaHuellas.BackColor = System.Drawing.Color.Transparent;
            this._ListaHuellas.BotonBajarEnabled = false;
            this._ListaHuellas.BotonBajarVisible = false;
            this._ListaHuellas.BotonEditarEnabled = false;
            this._ListaHuellas.BotonEditarVisible = false;
            this._ListaHuellas.BotonEliminarEnabled = false;
            this._ListaHuellas.BotonEliminarVisible = true;
            this._ListaHuellas.BotonExtra1Enabled = true;
            this._ListaHuellas.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_ListaHuellas.BotonExtra1Imagen")));
            this._ListaHuellas.BotonExtra1Visible = false;
            this._ListaHuellas.BotonExtra2Enabled = true;
            this._ListaHuellas.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_ListaHuellas.BotonExtra2Imagen")));
            this._ListaHuellas.BotonExtra2Visible = false;
            this._ListaHuellas.BotonNuevoEnabled = true;
            this._ListaHuellas.BotonNuevoVisible = true;
            this._ListaHuellas.BotonSubirEnabled = false;
            this._ListaHuellas.BotonSubirVisible = false;
            this._ListaHuellas.Controls.Add(this._DGVHuellas);
            this._ListaHuellas.Imagen = null;
            this._ListaHuellas.Name = "_ListaHuellas";
            this._ListaHuellas.SoloLectura = false;
            this._ListaHuellas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._ListaHuellas_BotonNuevoPulsado);
            this._ListaHuellas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._ListaHuellas_BotonEliminarPulsado);
            // 
            // _DGVHuellas
            // 
            this._DGVHuellas.AllowUserToAddRows = false;
            this._DGVHuellas.AllowUserToDeleteRows = false;
            this._DGVHuellas.AllowUserToResizeRows = false;
            this._DGVHuellas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVHuellas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Dedo,
            this.Mano});
            resources.ApplyResources(this._DGVHuellas, "_DGVHuellas");
            this._DGVHuellas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVHuellas.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47;
            this._DGVHuellas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHuellas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHuellas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVHuellas.MultiSelect = false;
            this._DGVHuellas.Name = "_DGVHuellas";
            this._DGVHuellas.ReadOnly = true;
            this._DGVHuellas.RowHeadersVisible = false;
            this._DGVHuellas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVHuellas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVHuellas.SuspenderRepintado = false;
            // 
            // Dedo
            // 
            this.Dedo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Dedo, "Dedo");
            this.Dedo.Name = "Dedo";
            this.Dedo.ReadOnly = true;
            // 
            // Mano
            // 
            resources.ApplyResources(this.Mano, "Mano");
            this.Mano.Name = "Mano";
            this.Mano.ReadOnly = true;
            // 
            // _GCVirdi
            // 
            resources.ApplyResources(this._GCVirdi, "_GCVirdi");
            this._GCVirdi.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCVirdi.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRotulo1, "campoRotulo1");
            campoRotulo1.Nombre = null;
            campoRotulo1.SeparacionVertical = 3;
            campoRotulo1.Tag = null;
            campoCheck1.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck1, "campoCheck1");
            campoCheck1.MostrarEtiqueta = false;
            campoCheck1.Nombre = "EsAdministradorVirdi";
            campoCheck1.Obligatorio = true;
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.ValorInicial = false;
            resources.ApplyResources(campoRotulo2, "campoRotulo2");
            campoRotulo2.Nombre = null;
            campoRotulo2.SeparacionVertical = 3;
            campoRotulo2.Tag = null;
            campoCheck2.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck2, "campoCheck2");
            campoCheck2.MostrarEtiqueta = false;
            campoCheck2.Nombre = "AltaDiferida";
            campoCheck2.Obligatorio = true;
            campoCheck2.SeparacionVertical = 3;
            campoCheck2.Tag = null;
            campoCheck2.ValorInicial = false;
            resources.ApplyResources(campoEtiqueta1, "campoEtiqueta1");
            campoEtiqueta1.MostrarCampoValor = true;
            campoEtiqueta1.Nombre = "CodigoAltaDiferida";
            campoEtiqueta1.SeparacionVertical = 3;
            campoEtiqueta1.Tag = null;
            campoEtiqueta1.ValorInicial = null;
            resources.ApplyResources(campoRotulo3, "campoRotulo3");
            campoRotulo3.Nombre = null;
            campoRotulo3.SeparacionVertical = 3;
            campoRotulo3.Tag = null;
            campoCheck3.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck3, "campoCheck3");
            campoCheck3.MostrarEtiqueta = false;
            campoCheck3.Nombre = "UsarTodosMecanismos";
            campoCheck3.SeparacionVertical = 3;
            campoCheck3.Tag = null;
            campoCheck3.ValorInicial = false;
            campoCheck4.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck4, "campoCheck4");
            campoCheck4.MostrarEtiqueta = false;
            campoCheck4.Nombre = "FichajeConHuella";
            campoCheck4.Obligatorio = true;
            campoCheck4.SeparacionVertical = 3;
            campoCheck4.Tag = null;
            campoCheck4.ValorInicial = false;
            campoCheck5.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck5, "campoCheck5");
            campoCheck5.MostrarEtiqueta = false;
            campoCheck5.Nombre = "FichajeConTarjeta";
            campoCheck5.Obligatorio = true;
            campoCheck5.SeparacionVertical = 3;
            campoCheck5.Tag = null;
            campoCheck5.ValorInicial = false;
            campoCheck6.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck6, "campoCheck6");
            campoCheck6.MostrarEtiqueta = false;
            campoCheck6.Nombre = "FichajeConPIN";
            campoCheck6.Obligatorio = true;
            campoCheck6.SeparacionVertical = 3;
            campoCheck6.Tag = null;
            campoCheck6.ValorInicial = false;
            resources.ApplyResources(campoEtiqueta2, "campoEtiqueta2");
            campoEtiqueta2.MostrarCampoValor = true;
            campoEtiqueta2.Nombre = "PIN_CodigoUsuario";
            campoEtiqueta2.SeparacionVertical = 3;
            campoEtiqueta2.Tag = null;
            campoEtiqueta2.ValorInicial = null;
            resources.ApplyResources(campoEtiqueta3, "campoEtiqueta3");
            campoEtiqueta3.MostrarCampoValor = true;
            campoEtiqueta3.Nombre = "PIN_PIN";
            campoEtiqueta3.SeparacionVertical = 3;
            campoEtiqueta3.Tag = null;
            campoEtiqueta3.ValorInicial = null;
            this._GCVirdi.Configuracion.Add(campoRotulo1);
            this._GCVirdi.Configuracion.Add(campoCheck1);
            this._GCVirdi.Configuracion.Add(campoRotulo2);
            this._GCVirdi.Configuracion.Add(campoCheck2);
            this._GCVirdi.Configuracion.Add(campoEtiqueta1);
            this._GCVirdi.Configuracion.Add(campoRotulo3);
            this._GCVirdi.Configuracion.Add(campoCheck3);
            this._GCVirdi.Configuracion.Add(campoCheck4);
            this._GCVirdi.Configuracion.Add(campoCheck5);
            this._GCVirdi.Configuracion.Add(campoCheck6);
            this._GCVirdi.Configuracion.Add(campoEtiqueta2);
            this._GCVirdi.Configuracion.Add(campoEtiqueta3);
            this._GCVirdi.ImagenCabecera = null;
            this._GCVirdi.MostrarCabecera = false;
            this._GCVirdi.MostrarColumnaChecks = false;
            this._GCVirdi.Name = "_GCVirdi";
            this._GCVirdi.OrigenDatos = null;
            this._GCVirdi.SeparacionCabecera = 16;
            this._GCVirdi.SeparacionVertical = 3;
            this._GCVirdi.SoloLectura = false;
            this._GCVirdi.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCVirdi_ValorCambiado);
            // 
            // _GCZKTecoProfaceX
            // 
            resources.ApplyResources(this._GCZKTecoProfaceX, "_GCZKTecoProfaceX");
            this._GCZKTecoProfaceX.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCZKTecoProfaceX.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRotulo4, "campoRotulo4");
            campoRotulo4.Nombre = null;
            campoRotulo4.SeparacionVertical = 3;
            campoRotulo4.Tag = null;
            campoCheck7.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck7, "campoCheck7");
            campoCheck7.MostrarEtiqueta = false;
            campoCheck7.Nombre = "EsAdministrador";
            campoCheck7.Obligatorio = true;
            campoCheck7.SeparacionVertical = 3;
            campoCheck7.Tag = null;
            campoCheck7.ValorInicial = false;
            resources.ApplyResources(campoRotulo5, "campoRotulo5");
            campoRotulo5.Nombre = null;
            campoRotulo5.SeparacionVertical = 3;
            campoRotulo5.Tag = null;
            resources.ApplyResources(campoEtiqueta4, "campoEtiqueta4");
            campoEtiqueta4.MostrarCampoValor = true;
            campoEtiqueta4.Nombre = "CodigoUsuario";
            campoEtiqueta4.SeparacionVertical = 3;
            campoEtiqueta4.Tag = null;
            campoEtiqueta4.ValorInicial = null;
            campoEtiqueta5.EnOrigenDatos = true;
            resources.ApplyResources(campoEtiqueta5, "campoEtiqueta5");
            campoEtiqueta5.MostrarCampoValor = true;
            campoEtiqueta5.Nombre = "Password";
            campoEtiqueta5.SeparacionVertical = 3;
            campoEtiqueta5.Tag = null;
            campoEtiqueta5.ValorInicial = null;
            campoCheck8.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck8, "campoCheck8");
            campoCheck8.MostrarEtiqueta = false;
            campoCheck8.Nombre = "UsaCara";
            campoCheck8.SeparacionVertical = 3;
            campoCheck8.Tag = null;
            campoCheck8.ValorInicial = true;
            campoCheck9.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck9, "campoCheck9");
            campoCheck9.MostrarEtiqueta = false;
            campoCheck9.Nombre = "UsaPalma";
            campoCheck9.SeparacionVertical = 3;
            campoCheck9.Tag = null;
            campoCheck9.ValorInicial = true;
            this._GCZKTecoProfaceX.Configuracion.Add(campoRotulo4);
            this._GCZKTecoProfaceX.Configuracion.Add(campoCheck7);
            this._GCZKTecoProfaceX.Configuracion.Add(campoRotulo5);
            this._GCZKTecoProfaceX.Configuracion.Add(campoEtiqueta4);
            this._GCZKTecoProfaceX.Configuracion.Add(campoEtiqueta5);
            this._GCZKTecoProfaceX.Configuracion.Add(campoCheck8);
            this._GCZKTecoProfaceX.Configuracion.Add(campoCheck9);
            this._GCZKTecoProfaceX.ImagenCabecera = null;
            this._GCZKTecoProfaceX.MostrarCabecera = false;
            this._GCZKTecoProfaceX.MostrarColumnaChecks = false;
            this._GCZKTecoProfaceX.Name = "_GCZKTecoProfaceX";
            this._GCZKTecoProfaceX.OrigenDatos = null;
            this._GCZKTecoProfaceX.SeparacionCabecera = 16;
            this._GCZKTecoProfaceX.SeparacionVertical = 3;
            this._GCZKTecoProfaceX.SoloLectura = false;
            // 
            // _ListaHuellas_ZK
            // 
            resources.ApplyResources(this._ListaHuellas_ZK, "_ListaHuellas_ZK");
            this._ListaHuellas_ZK.BackColor = System.Drawing.Color.Transparent;
            this._ListaHuellas_ZK.BotonBajarEnabled = false;
            this._ListaHuellas_ZK.BotonBajarVisible = false;
            this._ListaHuellas_ZK.BotonEditarEnabled = false;
            this._ListaHuellas_ZK.BotonEditarVisible = false;
            this._ListaHuellas_ZK.BotonEliminarEnabled = false;
            this._ListaHuellas_ZK.BotonEliminarVisible = true;
            this._ListaHuellas_ZK.BotonExtra1Enabled = true;
            this._ListaHuellas_ZK.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_ListaHuellas_ZK.BotonExtra1Imagen")));
            this._ListaHuellas_ZK.BotonExtra1Visible = false;
            this._ListaHuellas_ZK.BotonExtra2Enabled = true;
            this._ListaHuellas_ZK.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_ListaHuellas_ZK.BotonExtra2Imagen")));
            this._ListaHuellas_ZK.BotonExtra2Visible = false;
            this._ListaHuellas_ZK.BotonNuevoEnabled = true;
            this._ListaHuellas_ZK.BotonNuevoVisible = true;
            this._ListaHuellas_ZK.BotonSubirEnabled = false;
            this._ListaHuellas_ZK.BotonSubirVisible = false;
            this._ListaHuellas_ZK.Controls.Add(this._DGZKHuellas);
            this._ListaHuellas_ZK.Imagen = null;
            this._ListaHuellas_ZK.Name = "_ListaHuellas_ZK";
            this._ListaHuellas_ZK.SoloLectura = false;
            this._ListaHuellas_ZK.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._ListaHuellas_ZK_BotonNuevoPulsado);
            this._ListaHuellas_ZK.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._ListaHuellas_ZK_BotonEliminarPulsado);
            // 
            // _DGZKHuellas
            // 
            this._DGZKHuellas.AllowUserToAddRows = false;
            this._DGZKHuellas.AllowUserToDeleteRows = false;
            this._DGZKHuellas.AllowUserToResizeRows = false;
            this._DGZKHuellas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGZKHuellas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            resources.ApplyResources(this._DGZKHuellas, "_DGZKHuellas");
            this._DGZKHuellas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGZKHuellas.GridStyles.StyleBackground = (ComponentFactory.Krypton.Toolkit.PaletteBackStyle)47;
            this._DGZKHuellas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGZKHuellas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGZKHuellas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGZKHuellas.MultiSelect = false;
            this._DGZKHuellas.Name = "_DGZKHuellas";
            this._DGZKHuellas.ReadOnly = true;
            this._DGZKHuellas.RowHeadersVisible = false;
            this._DGZKHuellas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGZKHuellas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGZKHuellas.SuspenderRepintado = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // _GCZKTeco
            // 
            resources.ApplyResources(this._GCZKTeco, "_GCZKTeco");
            this._GCZKTeco.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCZKTeco.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRotulo6, "campoRotulo6");
            campoRotulo6.Nombre = null;
            campoRotulo6.SeparacionVertical = 3;
            campoRotulo6.Tag = null;
            campoCheck10.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck10, "campoCheck10");
            campoCheck10.MostrarEtiqueta = false;
            campoCheck10.Nombre = "EsAdministrador";
            campoCheck10.Obligatorio = true;
            campoCheck10.SeparacionVertical = 3;
            campoCheck10.Tag = null;
            campoCheck10.ValorInicial = false;
            resources.ApplyResources(campoRotulo7, "campoRotulo7");
            campoRotulo7.Nombre = null;
            campoRotulo7.SeparacionVertical = 3;
            campoRotulo7.Tag = null;
            campoCheck11.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck11, "campoCheck11");
            campoCheck11.MostrarEtiqueta = false;
            campoCheck11.Nombre = "AltaDiferida";
            campoCheck11.Obligatorio = true;
            campoCheck11.SeparacionVertical = 3;
            campoCheck11.Tag = null;
            campoCheck11.ValorInicial = false;
            resources.ApplyResources(campoEtiqueta6, "campoEtiqueta6");
            campoEtiqueta6.MostrarCampoValor = true;
            campoEtiqueta6.Nombre = "CodigoAltaDiferida";
            campoEtiqueta6.SeparacionVertical = 3;
            campoEtiqueta6.Tag = null;
            campoEtiqueta6.ValorInicial = null;
            resources.ApplyResources(campoRotulo8, "campoRotulo8");
            campoRotulo8.Nombre = null;
            campoRotulo8.SeparacionVertical = 3;
            campoRotulo8.Tag = null;
            campoCheck12.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck12, "campoCheck12");
            campoCheck12.MostrarEtiqueta = false;
            campoCheck12.Nombre = "UsarTodosMecanismos";
            campoCheck12.SeparacionVertical = 3;
            campoCheck12.Tag = null;
            campoCheck12.ValorInicial = false;
            campoCheck13.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck13, "campoCheck13");
            campoCheck13.MostrarEtiqueta = false;
            campoCheck13.Nombre = "FichajeConHuella";
            campoCheck13.Obligatorio = true;
            campoCheck13.SeparacionVertical = 3;
            campoCheck13.Tag = null;
            campoCheck13.ValorInicial = false;
            campoCheck14.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck14, "campoCheck14");
            campoCheck14.MostrarEtiqueta = false;
            campoCheck14.Nombre = "FichajeConTarjeta";
            campoCheck14.Obligatorio = true;
            campoCheck14.SeparacionVertical = 3;
            campoCheck14.Tag = null;
            campoCheck14.ValorInicial = false;
            campoCheck15.EnOrigenDatos = true;
            resources.ApplyResources(campoCheck15, "campoCheck15");
            campoCheck15.MostrarEtiqueta = false;
            campoCheck15.Nombre = "FichajeConPIN";
            campoCheck15.Obligatorio = true;
            campoCheck15.SeparacionVertical = 3;
            campoCheck15.Tag = null;
            campoCheck15.ValorInicial = false;
            resources.ApplyResources(campoEtiqueta7, "campoEtiqueta7");
            campoEtiqueta7.MostrarCampoValor = true;
            campoEtiqueta7.Nombre = "PIN_CodigoUsuario";
            campoEtiqueta7.SeparacionVertical = 3;
            campoEtiqueta7.Tag = null;
            campoEtiqueta7.ValorInicial = null;
            resources.ApplyResources(campoEtiqueta8, "campoEtiqueta8");
            campoEtiqueta8.MostrarCampoValor = true;
            campoEtiqueta8.Nombre = "PIN_PIN";
            campoEtiqueta8.SeparacionVertical = 3;
            campoEtiqueta8.Tag = null;
            campoEtiqueta8.ValorInicial = null;
            this._GCZKTeco.Configuracion.Add(campoRotulo6);
            this._GCZKTeco.Configuracion.Add(campoCheck10);
            this._GCZKTeco.Configuracion.Add(campoRotulo7);
            this._GCZKTeco.Configuracion.Add(campoCheck11);
            this._GCZKTeco.Configuracion.Add(campoEtiqueta6);
            this._GCZKTeco.Configuracion.Add(campoRotulo8);
            this._GCZKTeco.Configuracion.Add(campoCheck12);
            this._GCZKTeco.Configuracion.Add(campoCheck13);
            this._GCZKTeco.Configuracion.Add(campoCheck14);
            this._GCZKTeco.Configuracion.Add(campoCheck15);
            this._GCZKTeco.Configuracion.Add(campoEtiqueta7);
            this._GCZKTeco.Configuracion.Add(campoEtiqueta8);
            this._GCZKTeco.ImagenCabecera = null;
            this._GCZKTeco.MostrarCabecera = false;
            this._GCZKTeco.MostrarColumnaChecks = false;
            this._GCZKTeco.Name = "_GCZKTeco";
            this._GCZKTeco.OrigenDatos = null;
            this._GCZKTeco.SeparacionCabecera = 16;
            this._GCZKTeco.SeparacionVertical = 3;
            this._GCZKTeco.SoloLectura = false;
            this._GCZKTeco.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCZKTeco_ValorCambiado);
            // 
            // _GCXPass2
            // 
            this._GCXPass2.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCXPass2.BackColor = System.Drawing.Color.Transparent;
            this._GCXPass2.ImagenCabecera = null;
            resources.ApplyResources(this._GCXPass2, "_GCXPass2");
            this._GCXPass2.MostrarCabecera = false;
            this._GCXPass2.MostrarColumnaChecks = false;
            this._GCXPass2.Name = "_GCXPass2";
            this._GCXPass2.OrigenDatos = null;
            this._GCXPass2.SeparacionCabecera = 13;
            this._GCXPass2.SeparacionVertical = 3;
            this._GCXPass2.SoloLectura = false;
            // 
            // FConfigLectores
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FConfigLectores";
            this.Load += new System.EventHandler(this.FConfigLectores_Load);
            ((System.ComponentModel.ISupportInitialize)(this._KNLectores)).EndInit();
            this._KNLectores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PaginaKimaldi)).EndInit();
            this._PaginaKimaldi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PaginaVirdi)).EndInit();
            this._PaginaVirdi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PaginaZKTecoProfaceX)).EndInit();
            this._PaginaZKTecoProfaceX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PaginaZKTeco)).EndInit();
            this._PaginaZKTeco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._PaginaXPass2)).EndInit();
            this._PaginaXPass2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCKimaldi)).EndInit();
            this._ListaHuellas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVHuellas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCVirdi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCZKTecoProfaceX)).EndInit();
            this._ListaHuellas_ZK.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGZKHuellas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCZKTeco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCXPass2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator _KNLectores;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PaginaKimaldi;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PaginaVirdi;
        private PGNucleo.PGControlPanelGestion _ListaHuellas;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVHuellas;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dedo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mano;
        private PGNucleo.GestorClase _GCVirdi;
        private PGNucleo.GestorClase _GCKimaldi;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PaginaZKTeco;
        private PGNucleo.GestorClase _GCZKTeco;
        private PGNucleo.PGControlPanelGestion _ListaHuellas_ZK;
        private PGNucleo.Controles.PGDataGridEnPanel _DGZKHuellas;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PaginaZKTecoProfaceX;
        private PGNucleo.GestorClase _GCZKTecoProfaceX;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Navigator.KryptonPage _PaginaXPass2;
        private PGNucleo.GestorClase _GCXPass2;
    }
}

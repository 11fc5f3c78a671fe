namespace Modulo_ControlPresencia
{
    partial class FEntidad_SedePresencia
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

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidad_SedePresencia));
            PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._GCInfoBasica = new PGNucleo.GestorClase();
            this._Calendar = new ComponentFactory.Krypton.Toolkit.KryptonMonthCalendar();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.button1 = new System.Windows.Forms.Button();
            this.kryptonHeader1 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this._PanelVacaciones = new PGNucleo.PGControlPanelGestion();
            this._DGVVacaciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Year = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_TipoVac = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Dias = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Gastados = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._PACalendarioSede = new PAComun.Controles.PACalendarioPresencia();
            this._PanelTrabajadores = new PGNucleo.PGControlPanelGestion();
            this._DGVTrab = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Foto = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Perfil = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PanelPerfiles = new PGNucleo.PGControlPanelGestion();
            this._DGVPerfiles = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_NombrePerfil = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_DescripcionPerfil = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            this.PanelCategoria4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            this.PanelCategoria5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).BeginInit();
            this._PanelVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).BeginInit();
            this._PanelTrabajadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrab)).BeginInit();
            this._PanelPerfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPerfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._GCInfoBasica);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._PanelVacaciones);
            // 
            // PanelCategoria3
            // 
            this.PanelCategoria3.Controls.Add(this._PanelTrabajadores);
            // 
            // PanelCategoria4
            // 
            this.PanelCategoria4.Controls.Add(this._PACalendarioSede);
            // 
            // PanelCategoria5
            // 
            this.PanelCategoria5.Controls.Add(this._PanelPerfiles);
            // 
            // _GCInfoBasica
            // 
            resources.ApplyResources(this._GCInfoBasica, "_GCInfoBasica");
            this._GCInfoBasica.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInfoBasica.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoRotulo1, "campoRotulo1");
            campoRotulo1.Nombre = null;
            campoRotulo1.SeparacionVertical = 3;
            campoRotulo1.Tag = null;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoTexto2.Altura = 80;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.MultiLinea = true;
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.Tamano = 50;
            campoTexto2.ValorInicial = null;
            this._GCInfoBasica.Configuracion.Add(campoRotulo1);
            this._GCInfoBasica.Configuracion.Add(campoNumero1);
            this._GCInfoBasica.Configuracion.Add(campoTexto1);
            this._GCInfoBasica.Configuracion.Add(campoTexto2);
            this._GCInfoBasica.ImagenCabecera = null;
            this._GCInfoBasica.MostrarCabecera = true;
            this._GCInfoBasica.MostrarColumnaChecks = false;
            this._GCInfoBasica.Name = "_GCInfoBasica";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PREA_Sede,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCInfoBasica.OrigenDatos = origenDatos_Objeto1;
            this._GCInfoBasica.SeparacionCabecera = 13;
            this._GCInfoBasica.SeparacionVertical = 3;
            this._GCInfoBasica.SoloLectura = false;
            // 
            // _Calendar
            // 
            resources.ApplyResources(this._Calendar, "_Calendar");
            this._Calendar.Name = "_Calendar";
            this._Calendar.SelectionEnd = new System.DateTime(2012, 9, 26, 0, 0, 0, 0);
            this._Calendar.SelectionStart = new System.DateTime(2012, 9, 26, 0, 0, 0, 0);
            this._Calendar.TodayDate = new System.DateTime(2012, 9, 26, 0, 0, 0, 0);
            // 
            // monthCalendar1
            // 
            resources.ApplyResources(this.monthCalendar1, "monthCalendar1");
            this.monthCalendar1.Name = "monthCalendar1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // kryptonHeader1
            // 
            resources.ApplyResources(this.kryptonHeader1, "kryptonHeader1");
            this.kryptonHeader1.Name = "kryptonHeader1";
            this.kryptonHeader1.StateCommon.Back.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.kryptonHeader1.Values.Heading = resources.GetString("kryptonHeader1.Values.Heading");
            // 
            // _PanelVacaciones
            // 
            resources.ApplyResources(this._PanelVacaciones, "_PanelVacaciones");
            this._PanelVacaciones.BackColor = System.Drawing.Color.Transparent;
            this._PanelVacaciones.BotonBajarEnabled = true;
            this._PanelVacaciones.BotonBajarVisible = false;
            this._PanelVacaciones.BotonEditarEnabled = true;
            this._PanelVacaciones.BotonEditarVisible = true;
            this._PanelVacaciones.BotonEliminarEnabled = true;
            this._PanelVacaciones.BotonEliminarVisible = true;
            this._PanelVacaciones.BotonExtra1Enabled = true;
            this._PanelVacaciones.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra1Imagen")));
            this._PanelVacaciones.BotonExtra1Visible = false;
            this._PanelVacaciones.BotonExtra2Enabled = true;
            this._PanelVacaciones.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelVacaciones.BotonExtra2Imagen")));
            this._PanelVacaciones.BotonExtra2Visible = false;
            this._PanelVacaciones.BotonNuevoEnabled = true;
            this._PanelVacaciones.BotonNuevoVisible = true;
            this._PanelVacaciones.BotonSubirEnabled = true;
            this._PanelVacaciones.BotonSubirVisible = false;
            this._PanelVacaciones.Controls.Add(this._DGVVacaciones);
            this._PanelVacaciones.Imagen = null;
            this._PanelVacaciones.Name = "_PanelVacaciones";
            this._PanelVacaciones.SoloLectura = false;
            this._PanelVacaciones.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonNuevoPulsado);
            this._PanelVacaciones.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEliminarPulsado);
            this._PanelVacaciones.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelVacaciones_BotonEditarPulsado);
            // 
            // _DGVVacaciones
            // 
            this._DGVVacaciones.AllowUserToAddRows = false;
            this._DGVVacaciones.AllowUserToDeleteRows = false;
            this._DGVVacaciones.AllowUserToResizeRows = false;
            this._DGVVacaciones.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVVacaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Year,
            this.Col_TipoVac,
            this.Col_Dias,
            this.Col_Gastados});
            resources.ApplyResources(this._DGVVacaciones, "_DGVVacaciones");
            this._DGVVacaciones.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVVacaciones.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVVacaciones.MultiSelect = false;
            this._DGVVacaciones.Name = "_DGVVacaciones";
            this._DGVVacaciones.ReadOnly = true;
            this._DGVVacaciones.RowHeadersVisible = false;
            this._DGVVacaciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVVacaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVVacaciones.SuspenderRepintado = false;
            this._DGVVacaciones.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVVacaciones_CellDoubleClick);
            // 
            // Col_Year
            // 
            resources.ApplyResources(this.Col_Year, "Col_Year");
            this.Col_Year.Name = "Col_Year";
            this.Col_Year.ReadOnly = true;
            // 
            // Col_TipoVac
            // 
            resources.ApplyResources(this.Col_TipoVac, "Col_TipoVac");
            this.Col_TipoVac.Name = "Col_TipoVac";
            this.Col_TipoVac.ReadOnly = true;
            // 
            // Col_Dias
            // 
            this.Col_Dias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Dias.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Col_Dias, "Col_Dias");
            this.Col_Dias.Name = "Col_Dias";
            this.Col_Dias.ReadOnly = true;
            // 
            // Col_Gastados
            // 
            resources.ApplyResources(this.Col_Gastados, "Col_Gastados");
            this.Col_Gastados.Name = "Col_Gastados";
            this.Col_Gastados.ReadOnly = true;
            // 
            // _PACalendarioSede
            // 
            this._PACalendarioSede.BackColor = System.Drawing.Color.White;
            this._PACalendarioSede.CalendarioPerteneceA = PAComun.Clases.BD_Calendario.TipoCalendario.Trabajador;
            this._PACalendarioSede.FechaInicio = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this._PACalendarioSede.HorarioLibre = false;
            this._PACalendarioSede.ListaJornadas = null;
            this._PACalendarioSede.ListaJornadasNoSobreescribir = null;
            this._PACalendarioSede.ListaRuedaTurnos = null;
            this._PACalendarioSede.ListaTipoJornada = null;
            resources.ApplyResources(this._PACalendarioSede, "_PACalendarioSede");
            this._PACalendarioSede.MaxAñosAsignacionJornadas = 1;
            this._PACalendarioSede.Name = "_PACalendarioSede";
            this._PACalendarioSede.NombreCalendario = null;
            this._PACalendarioSede.PermitirVariosTiposJornadaDia = false;
            this._PACalendarioSede.PrimerDiaSemana = System.DayOfWeek.Wednesday;
            this._PACalendarioSede.SeleccionMultiple = true;
            this._PACalendarioSede.SoloLectura = false;
            this._PACalendarioSede.AsignacionJornadas += new PAComun.Controles.PACalendarioPresencia.Delegate_AsignacionJornadas(this._PACalendarioSede_AsignacionFechas);
            this._PACalendarioSede.RestaurarJornadas += new PAComun.Controles.PACalendarioPresencia.Delegate_RestaurarJornadas(this._PACalendarioSede_RestaurarJornadas);
            this._PACalendarioSede.AnyoAnterior += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoAnterior(this._PACalendarioSede_AnyoAnterior);
            this._PACalendarioSede.AnyoSiguiente += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoSiguiente(this._PACalendarioSede_AnyoSiguiente);
            this._PACalendarioSede.MostrarCalendarioCentroModificado += new PAComun.Controles.PACalendarioPresencia.Delegate_MostrarCalendarioCentroModificado(this._PACalendarioSede_MostrarCalendarioCentroModificado);
            this._PACalendarioSede.MostrarCalendarioSedeModificada += new PAComun.Controles.PACalendarioPresencia.Delegate_MostrarCalendarioSedeModificada(this._PACalendarioSede_MostrarCalendarioSedeModificada);
            this._PACalendarioSede.DarPrioridadJornada += new PAComun.Controles.PACalendarioPresencia.Delegate_DarPrioridadJornada(this._PACalendarioSede_DarPrioridadJornada);
            this._PACalendarioSede.QuitarPrioridadJornada += new PAComun.Controles.PACalendarioPresencia.Delegate_QuitarPrioridadJornada(this._PACalendarioSede_QuitarPrioridadJornada);
            // 
            // _PanelTrabajadores
            // 
            resources.ApplyResources(this._PanelTrabajadores, "_PanelTrabajadores");
            this._PanelTrabajadores.BackColor = System.Drawing.Color.Transparent;
            this._PanelTrabajadores.BotonBajarEnabled = false;
            this._PanelTrabajadores.BotonBajarVisible = false;
            this._PanelTrabajadores.BotonEditarEnabled = false;
            this._PanelTrabajadores.BotonEditarVisible = false;
            this._PanelTrabajadores.BotonEliminarEnabled = false;
            this._PanelTrabajadores.BotonEliminarVisible = false;
            this._PanelTrabajadores.BotonExtra1Enabled = true;
            this._PanelTrabajadores.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTrabajadores.BotonExtra1Imagen")));
            this._PanelTrabajadores.BotonExtra1Visible = false;
            this._PanelTrabajadores.BotonExtra2Enabled = true;
            this._PanelTrabajadores.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTrabajadores.BotonExtra2Imagen")));
            this._PanelTrabajadores.BotonExtra2Visible = false;
            this._PanelTrabajadores.BotonNuevoEnabled = true;
            this._PanelTrabajadores.BotonNuevoVisible = false;
            this._PanelTrabajadores.BotonSubirEnabled = false;
            this._PanelTrabajadores.BotonSubirVisible = false;
            this._PanelTrabajadores.Controls.Add(this._DGVTrab);
            this._PanelTrabajadores.Imagen = null;
            this._PanelTrabajadores.Name = "_PanelTrabajadores";
            this._PanelTrabajadores.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PanelTrabajadores, resources.GetString("_PanelTrabajadores.Titulo"));
            // 
            // _DGVTrab
            // 
            this._DGVTrab.AllowUserToAddRows = false;
            this._DGVTrab.AllowUserToDeleteRows = false;
            this._DGVTrab.AllowUserToResizeRows = false;
            this._DGVTrab.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTrab.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Foto,
            this.Col_Nombre,
            this.Col_Perfil});
            resources.ApplyResources(this._DGVTrab, "_DGVTrab");
            this._DGVTrab.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTrab.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVTrab.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrab.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrab.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrab.MultiSelect = false;
            this._DGVTrab.Name = "_DGVTrab";
            this._DGVTrab.ReadOnly = true;
            this._DGVTrab.RowHeadersVisible = false;
            this._DGVTrab.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTrab.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTrab.ShowEditingIcon = false;
            this._DGVTrab.SuspenderRepintado = false;
            // 
            // Col_Foto
            // 
            resources.ApplyResources(this.Col_Foto, "Col_Foto");
            this.Col_Foto.Name = "Col_Foto";
            this.Col_Foto.ReadOnly = true;
            // 
            // Col_Nombre
            // 
            this.Col_Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Nombre, "Col_Nombre");
            this.Col_Nombre.Name = "Col_Nombre";
            this.Col_Nombre.ReadOnly = true;
            this.Col_Nombre.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Col_Perfil
            // 
            resources.ApplyResources(this.Col_Perfil, "Col_Perfil");
            this.Col_Perfil.Name = "Col_Perfil";
            this.Col_Perfil.ReadOnly = true;
            this.Col_Perfil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_Perfil.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _PanelPerfiles
            // 
            resources.ApplyResources(this._PanelPerfiles, "_PanelPerfiles");
            this._PanelPerfiles.BackColor = System.Drawing.Color.Transparent;
            this._PanelPerfiles.BotonBajarEnabled = true;
            this._PanelPerfiles.BotonBajarVisible = false;
            this._PanelPerfiles.BotonEditarEnabled = true;
            this._PanelPerfiles.BotonEditarVisible = false;
            this._PanelPerfiles.BotonEliminarEnabled = true;
            this._PanelPerfiles.BotonEliminarVisible = false;
            this._PanelPerfiles.BotonExtra1Enabled = true;
            this._PanelPerfiles.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPerfiles.BotonExtra1Imagen")));
            this._PanelPerfiles.BotonExtra1Visible = false;
            this._PanelPerfiles.BotonExtra2Enabled = true;
            this._PanelPerfiles.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPerfiles.BotonExtra2Imagen")));
            this._PanelPerfiles.BotonExtra2Visible = false;
            this._PanelPerfiles.BotonNuevoEnabled = true;
            this._PanelPerfiles.BotonNuevoVisible = false;
            this._PanelPerfiles.BotonSubirEnabled = true;
            this._PanelPerfiles.BotonSubirVisible = false;
            this._PanelPerfiles.Controls.Add(this._DGVPerfiles);
            this._PanelPerfiles.Imagen = null;
            this._PanelPerfiles.Name = "_PanelPerfiles";
            this._PanelPerfiles.SoloLectura = false;
            // 
            // _DGVPerfiles
            // 
            this._DGVPerfiles.AllowUserToAddRows = false;
            this._DGVPerfiles.AllowUserToDeleteRows = false;
            this._DGVPerfiles.AllowUserToResizeRows = false;
            this._DGVPerfiles.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPerfiles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_NombrePerfil,
            this.Col_DescripcionPerfil});
            resources.ApplyResources(this._DGVPerfiles, "_DGVPerfiles");
            this._DGVPerfiles.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPerfiles.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPerfiles.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPerfiles.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPerfiles.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPerfiles.MultiSelect = false;
            this._DGVPerfiles.Name = "_DGVPerfiles";
            this._DGVPerfiles.ReadOnly = true;
            this._DGVPerfiles.RowHeadersVisible = false;
            this._DGVPerfiles.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVPerfiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPerfiles.ShowEditingIcon = false;
            this._DGVPerfiles.SuspenderRepintado = false;
            // 
            // Col_NombrePerfil
            // 
            resources.ApplyResources(this.Col_NombrePerfil, "Col_NombrePerfil");
            this.Col_NombrePerfil.Name = "Col_NombrePerfil";
            this.Col_NombrePerfil.ReadOnly = true;
            this.Col_NombrePerfil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Col_DescripcionPerfil
            // 
            this.Col_DescripcionPerfil.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_DescripcionPerfil, "Col_DescripcionPerfil");
            this.Col_DescripcionPerfil.Name = "Col_DescripcionPerfil";
            this.Col_DescripcionPerfil.ReadOnly = true;
            this.Col_DescripcionPerfil.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Col_DescripcionPerfil.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FEntidad_SedePresencia
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 3;
            pgCategoriaVentana3.Panel = this.PanelCategoria4;
            pgCategoriaVentana3.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 4;
            pgCategoriaVentana4.Panel = this.PanelCategoria5;
            pgCategoriaVentana4.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana5, "pgCategoriaVentana5");
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 2;
            pgCategoriaVentana5.Panel = this.PanelCategoria3;
            pgCategoriaVentana5.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.Name = "FEntidad_SedePresencia";
            this.Load += new System.EventHandler(this.FEntidad_SedePresencia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            this.PanelCategoria4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            this.PanelCategoria5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfoBasica)).EndInit();
            this._PanelVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).EndInit();
            this._PanelTrabajadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrab)).EndInit();
            this._PanelPerfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPerfiles)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.GestorClase _GCInfoBasica;
        private ComponentFactory.Krypton.Toolkit.KryptonMonthCalendar _Calendar;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.Windows.Forms.Button button1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader1;
        private PGNucleo.PGControlPanelGestion _PanelVacaciones;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVVacaciones;
        private PAComun.Controles.PACalendarioPresencia _PACalendarioSede;
        private PGNucleo.PGControlPanelGestion _PanelTrabajadores;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVTrab;
        private PGNucleo.PGControlPanelGestion _PanelPerfiles;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVPerfiles;
        private System.Windows.Forms.DataGridViewImageColumn Col_Foto;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Nombre;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Perfil;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_NombrePerfil;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_DescripcionPerfil;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Year;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_TipoVac;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Dias;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_Gastados;
    }
}

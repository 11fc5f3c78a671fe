using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Modulo_ControlPresencia.Properties;
using PAComun;
using PAComun.Controles;
using PGNucleo;
using PGNucleo.Controles;
using static PGNucleo.PGVentana;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGNucleo.PGIFormularioConfiguracion
    {
        /// <summary>
        /// Category order in the sidebar follows NumPanel, not the order categories are added;
        /// PanelCategoria11-20 stay empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfiguracion));
            var cellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            var cellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            var pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana6 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana7 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana8 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana9 = new PGNucleo.PGVentana.PGCategoriaVentana();
            var pgCategoriaVentana10 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._PanelVacaciones = new PGNucleo.PGControlPanelGestion();
            this._DGVVacaciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Year = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_TipoVac = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Dias = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Gastados = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PanelTiposIncidenciaMarcas = new PGNucleo.PGControlPanelGestion();
            this._DGVTiposIncidenciaMarcas = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Nombre = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Descripcion = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Entrada = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.Col_Acceso = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.Col_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PanelTiposIncidenciaDia = new PGNucleo.PGControlPanelGestion();
            this._DGVTiposIncidenciaDia = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_ColorDia = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_NombreDia = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_DescripcionDia = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PGPanelTipoHora = new PGNucleo.PGControlPanelGestion();
            this._DGVTipoHora = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TipoHora_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_TipoHora_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this._PanelTipoIncidencia_2 = new PGNucleo.PGControlPanelGestion();
            this._DGVTipoIncidencia_2 = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TipoIncidencia_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_TipoIncidencia_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TipoIncidencia_Regla = new PGNucleo.PGDataGridViewColumn_Extra();
            this._PanelIncidencia = new PGNucleo.PGControlPanelGestion();
            this._DGVTipoIncidencia = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TipoIncidencia1_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_TipoIncidencia1_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TipoIncidencia1_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_TipoIncidencia1_CodigoVirdi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_TipoIncidencia1_CodigoZKTeco = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._GCParametrosGlobales = new PGNucleo.GestorClase();
            this._MenuGrupos = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this._PanelNotificaciones = new PGNucleo.PGControlPanelGestion();
            this._DGVNotificaciones = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Regla_Evento = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Regla_Accion = new PGNucleo.PGDataGridViewColumn_Extra();
            this._PanelTurnos = new PGNucleo.PGControlPanelGestion();
            this._DGVTurnos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Turno_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Turno_Dias = new PGNucleo.PGDataGridViewColumn_Extra();
            this.listView1 = new System.Windows.Forms.ListView();
            this._CalendarioEmpresa = new PAComun.Controles.PACalendarioPresencia();
            this._PanelTipoJornada = new PGNucleo.PGControlPanelGestion();
            this._DGVTiposJornada = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_TJ_Color = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_TJ_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_TJ_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TJ_Config = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TJ_Rangos = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_TJ_TiposHoras = new PGNucleo.PGDataGridViewColumn_Extra();
            this._DGVMostrados = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Pres_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Pres_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Pres_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PMostrados = new PGNucleo.PGControlPanelGestion();
            this._PContadores = new PGNucleo.PGControlPanelGestion();
            this._DGVContadores = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Cont_Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.Col_Cont_Tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_Cont_Codigo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonButton1 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonButton2 = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.kryptonGroupBox2 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.cOrganigrama = new PAComun.Controles.ControlOrganigrama();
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
            this.PanelCategoria6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            this.PanelCategoria7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            this.PanelCategoria8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            this.PanelCategoria9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            this.PanelCategoria10.SuspendLayout();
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
            this._PanelVacaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).BeginInit();
            this._PanelTiposIncidenciaMarcas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposIncidenciaMarcas)).BeginInit();
            this._PanelTiposIncidenciaDia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposIncidenciaDia)).BeginInit();
            this._PGPanelTipoHora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoHora)).BeginInit();
            this._PanelTipoIncidencia_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoIncidencia_2)).BeginInit();
            this._PanelIncidencia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoIncidencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCParametrosGlobales)).BeginInit();
            this._PanelNotificaciones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVNotificaciones)).BeginInit();
            this._PanelTurnos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTurnos)).BeginInit();
            this._PanelTipoJornada.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposJornada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVMostrados)).BeginInit();
            this._PMostrados.SuspendLayout();
            this._PContadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVContadores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).BeginInit();
            this.kryptonGroupBox2.Panel.SuspendLayout();
            this.kryptonGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // PanelCategoria1
            this.PanelCategoria1.Controls.Add(this._PanelTurnos);
            // PanelCategoria2
            this.PanelCategoria2.Controls.Add(this._PanelVacaciones);
            // PanelCategoria3
            this.PanelCategoria3.Controls.Add(this._CalendarioEmpresa);
            // PanelCategoria4
            this.PanelCategoria4.Controls.Add(this._PGPanelTipoHora);
            // PanelCategoria5
            this.PanelCategoria5.Controls.Add(this._GCParametrosGlobales);
            // PanelCategoria6
            this.PanelCategoria6.Controls.Add(this._PanelIncidencia);
            // PanelCategoria7
            this.PanelCategoria7.Controls.Add(this._PanelTipoJornada);
            // PanelCategoria8
            this.PanelCategoria8.Controls.Add(this.cOrganigrama);
            // PanelCategoria9
            this.PanelCategoria9.Controls.Add(this._PanelNotificaciones);
            // PanelCategoria10
            this.PanelCategoria10.Controls.Add(this.kryptonGroupBox2);
            this.PanelCategoria10.Controls.Add(this.kryptonButton2);
            this.PanelCategoria10.Controls.Add(this.kryptonButton1);
            this.PanelCategoria10.Controls.Add(this.kryptonGroupBox1);
            // _PanelVacaciones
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
            // _DGVVacaciones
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
            this._DGVVacaciones.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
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
            // Col_Year
            resources.ApplyResources(this.Col_Year, "Col_Year");
            this.Col_Year.Name = "Col_Year";
            this.Col_Year.ReadOnly = true;
            // Col_TipoVac
            resources.ApplyResources(this.Col_TipoVac, "Col_TipoVac");
            this.Col_TipoVac.Name = "Col_TipoVac";
            this.Col_TipoVac.ReadOnly = true;
            // Col_Dias
            this.Col_Dias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_Dias.DefaultCellStyle = cellStyle;
            resources.ApplyResources(this.Col_Dias, "Col_Dias");
            this.Col_Dias.Name = "Col_Dias";
            this.Col_Dias.ReadOnly = true;
            // Col_Gastados
            this.Col_Gastados.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Gastados, "Col_Gastados");
            this.Col_Gastados.Name = "Col_Gastados";
            this.Col_Gastados.ReadOnly = true;
            // _PanelTiposIncidenciaMarcas
            this._PanelTiposIncidenciaMarcas.BackColor = System.Drawing.Color.Transparent;
            this._PanelTiposIncidenciaMarcas.BotonBajarEnabled = true;
            resources.ApplyResources(this._PanelTiposIncidenciaMarcas, "_PanelTiposIncidenciaMarcas");
            this._PanelTiposIncidenciaMarcas.BotonBajarVisible = false;
            this._PanelTiposIncidenciaMarcas.BotonEditarEnabled = true;
            this._PanelTiposIncidenciaMarcas.BotonEditarVisible = true;
            this._PanelTiposIncidenciaMarcas.BotonEliminarEnabled = true;
            this._PanelTiposIncidenciaMarcas.BotonEliminarVisible = true;
            this._PanelTiposIncidenciaMarcas.BotonExtra1Enabled = true;
            this._PanelTiposIncidenciaMarcas.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTiposIncidenciaMarcas.BotonExtra1Imagen")));
            this._PanelTiposIncidenciaMarcas.BotonExtra1Visible = false;
            this._PanelTiposIncidenciaMarcas.BotonExtra2Enabled = true;
            this._PanelTiposIncidenciaMarcas.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTiposIncidenciaMarcas.BotonExtra2Imagen")));
            this._PanelTiposIncidenciaMarcas.BotonExtra2Visible = false;
            this._PanelTiposIncidenciaMarcas.BotonNuevoEnabled = true;
            this._PanelTiposIncidenciaMarcas.BotonNuevoVisible = true;
            this._PanelTiposIncidenciaMarcas.BotonSubirEnabled = true;
            this._PanelTiposIncidenciaMarcas.BotonSubirVisible = false;
            this._PanelTiposIncidenciaMarcas.Controls.Add(this._DGVTiposIncidenciaMarcas);
            this._PanelTiposIncidenciaMarcas.Imagen = null;
            this._PanelTiposIncidenciaMarcas.Name = "_PanelTiposIncidenciaMarcas";
            this._PanelTiposIncidenciaMarcas.SoloLectura = false;
            // _DGVTiposIncidenciaMarcas
            this._DGVTiposIncidenciaMarcas.AllowUserToAddRows = false;
            this._DGVTiposIncidenciaMarcas.AllowUserToDeleteRows = false;
            this._DGVTiposIncidenciaMarcas.AllowUserToResizeRows = false;
            this._DGVTiposIncidenciaMarcas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTiposIncidenciaMarcas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_Color,
                    this.Col_Nombre,
                    this.Col_Descripcion,
                    this.Col_Entrada,
                    this.Col_Acceso,
                    this.Col_Codigo});
            resources.ApplyResources(this._DGVTiposIncidenciaMarcas, "_DGVTiposIncidenciaMarcas");
            this._DGVTiposIncidenciaMarcas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTiposIncidenciaMarcas.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTiposIncidenciaMarcas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaMarcas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaMarcas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaMarcas.MultiSelect = false;
            this._DGVTiposIncidenciaMarcas.Name = "_DGVTiposIncidenciaMarcas";
            this._DGVTiposIncidenciaMarcas.ReadOnly = true;
            this._DGVTiposIncidenciaMarcas.RowHeadersVisible = false;
            this._DGVTiposIncidenciaMarcas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTiposIncidenciaMarcas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTiposIncidenciaMarcas.SuspenderRepintado = false;
            // Col_Color
            resources.ApplyResources(this.Col_Color, "Col_Color");
            this.Col_Color.Name = "Col_Color";
            this.Col_Color.ReadOnly = true;
            // Col_Nombre
            resources.ApplyResources(this.Col_Nombre, "Col_Nombre");
            this.Col_Nombre.Name = "Col_Nombre";
            this.Col_Nombre.ReadOnly = true;
            // Col_Descripcion
            this.Col_Descripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Descripcion, "Col_Descripcion");
            this.Col_Descripcion.Name = "Col_Descripcion";
            this.Col_Descripcion.ReadOnly = true;
            // Col_Entrada
            cellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle2.NullValue = false;
            this.Col_Entrada.DefaultCellStyle = cellStyle2;
            this.Col_Entrada.FalseValue = null;
            resources.ApplyResources(this.Col_Entrada, "Col_Entrada");
            this.Col_Entrada.IndeterminateValue = null;
            this.Col_Entrada.Name = "Col_Entrada";
            this.Col_Entrada.ReadOnly = true;
            this.Col_Entrada.TrueValue = null;
            // Col_Acceso
            cellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle3.NullValue = false;
            this.Col_Acceso.DefaultCellStyle = cellStyle3;
            this.Col_Acceso.FalseValue = null;
            resources.ApplyResources(this.Col_Acceso, "Col_Acceso");
            this.Col_Acceso.IndeterminateValue = null;
            this.Col_Acceso.Name = "Col_Acceso";
            this.Col_Acceso.ReadOnly = true;
            this.Col_Acceso.TrueValue = null;
            // Col_Codigo
            resources.ApplyResources(this.Col_Codigo, "Col_Codigo");
            this.Col_Codigo.Name = "Col_Codigo";
            this.Col_Codigo.ReadOnly = true;
            // _PanelTiposIncidenciaDia
            this._PanelTiposIncidenciaDia.BackColor = System.Drawing.Color.Transparent;
            this._PanelTiposIncidenciaDia.BotonBajarEnabled = true;
            resources.ApplyResources(this._PanelTiposIncidenciaDia, "_PanelTiposIncidenciaDia");
            this._PanelTiposIncidenciaDia.BotonBajarVisible = false;
            this._PanelTiposIncidenciaDia.BotonEditarEnabled = true;
            this._PanelTiposIncidenciaDia.BotonEditarVisible = true;
            this._PanelTiposIncidenciaDia.BotonEliminarEnabled = true;
            this._PanelTiposIncidenciaDia.BotonEliminarVisible = true;
            this._PanelTiposIncidenciaDia.BotonExtra1Enabled = true;
            this._PanelTiposIncidenciaDia.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTiposIncidenciaDia.BotonExtra1Imagen")));
            this._PanelTiposIncidenciaDia.BotonExtra1Visible = false;
            this._PanelTiposIncidenciaDia.BotonExtra2Enabled = true;
            this._PanelTiposIncidenciaDia.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTiposIncidenciaDia.BotonExtra2Imagen")));
            this._PanelTiposIncidenciaDia.BotonExtra2Visible = false;
            this._PanelTiposIncidenciaDia.BotonNuevoEnabled = true;
            this._PanelTiposIncidenciaDia.BotonNuevoVisible = true;
            this._PanelTiposIncidenciaDia.BotonSubirEnabled = true;
            this._PanelTiposIncidenciaDia.BotonSubirVisible = false;
            this._PanelTiposIncidenciaDia.Controls.Add(this._DGVTiposIncidenciaDia);
            this._PanelTiposIncidenciaDia.Imagen = null;
            this._PanelTiposIncidenciaDia.Name = "_PanelTiposIncidenciaDia";
            this._PanelTiposIncidenciaDia.SoloLectura = false;
            // _DGVTiposIncidenciaDia
            this._DGVTiposIncidenciaDia.AllowUserToAddRows = false;
            this._DGVTiposIncidenciaDia.AllowUserToDeleteRows = false;
            this._DGVTiposIncidenciaDia.AllowUserToResizeRows = false;
            this._DGVTiposIncidenciaDia.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTiposIncidenciaDia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_ColorDia,
                    this.Col_NombreDia,
                    this.Col_DescripcionDia});
            resources.ApplyResources(this._DGVTiposIncidenciaDia, "_DGVTiposIncidenciaDia");
            this._DGVTiposIncidenciaDia.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTiposIncidenciaDia.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTiposIncidenciaDia.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaDia.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaDia.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposIncidenciaDia.MultiSelect = false;
            this._DGVTiposIncidenciaDia.Name = "_DGVTiposIncidenciaDia";
            this._DGVTiposIncidenciaDia.ReadOnly = true;
            this._DGVTiposIncidenciaDia.RowHeadersVisible = false;
            this._DGVTiposIncidenciaDia.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTiposIncidenciaDia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTiposIncidenciaDia.SuspenderRepintado = false;
            // Col_ColorDia
            resources.ApplyResources(this.Col_ColorDia, "Col_ColorDia");
            this.Col_ColorDia.Name = "Col_ColorDia";
            this.Col_ColorDia.ReadOnly = true;
            // Col_NombreDia
            resources.ApplyResources(this.Col_NombreDia, "Col_NombreDia");
            this.Col_NombreDia.Name = "Col_NombreDia";
            this.Col_NombreDia.ReadOnly = true;
            // Col_DescripcionDia
            this.Col_DescripcionDia.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_DescripcionDia, "Col_DescripcionDia");
            this.Col_DescripcionDia.Name = "Col_DescripcionDia";
            this.Col_DescripcionDia.ReadOnly = true;
            // _PGPanelTipoHora
            resources.ApplyResources(this._PGPanelTipoHora, "_PGPanelTipoHora");
            this._PGPanelTipoHora.BackColor = System.Drawing.Color.Transparent;
            this._PGPanelTipoHora.BotonBajarEnabled = true;
            this._PGPanelTipoHora.BotonBajarVisible = false;
            this._PGPanelTipoHora.BotonEditarEnabled = true;
            this._PGPanelTipoHora.BotonEditarVisible = true;
            this._PGPanelTipoHora.BotonEliminarEnabled = true;
            this._PGPanelTipoHora.BotonEliminarVisible = true;
            this._PGPanelTipoHora.BotonExtra1Enabled = true;
            this._PGPanelTipoHora.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGPanelTipoHora.BotonExtra1Imagen")));
            this._PGPanelTipoHora.BotonExtra1Visible = false;
            this._PGPanelTipoHora.BotonExtra2Enabled = true;
            this._PGPanelTipoHora.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGPanelTipoHora.BotonExtra2Imagen")));
            this._PGPanelTipoHora.BotonExtra2Visible = false;
            this._PGPanelTipoHora.BotonNuevoEnabled = true;
            this._PGPanelTipoHora.BotonNuevoVisible = true;
            this._PGPanelTipoHora.BotonSubirEnabled = true;
            this._PGPanelTipoHora.BotonSubirVisible = false;
            this._PGPanelTipoHora.Controls.Add(this._DGVTipoHora);
            this._PGPanelTipoHora.Imagen = null;
            this._PGPanelTipoHora.Name = "_PGPanelTipoHora";
            this._PGPanelTipoHora.SoloLectura = false;
            this._PGPanelTipoHora.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoHora_BotonNuevoPulsado);
            this._PGPanelTipoHora.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoHora_BotonEliminarPulsado);
            this._PGPanelTipoHora.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoHora_BotonEditarPulsado);
            // _DGVTipoHora
            this._DGVTipoHora.AllowUserToAddRows = false;
            this._DGVTipoHora.AllowUserToDeleteRows = false;
            this._DGVTipoHora.AllowUserToResizeRows = false;
            this._DGVTipoHora.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTipoHora.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_TipoHora_Color,
                    this.Col_TipoHora_Info});
            resources.ApplyResources(this._DGVTipoHora, "_DGVTipoHora");
            this._DGVTipoHora.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTipoHora.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTipoHora.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoHora.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoHora.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoHora.MultiSelect = false;
            this._DGVTipoHora.Name = "_DGVTipoHora";
            this._DGVTipoHora.ReadOnly = true;
            this._DGVTipoHora.RowHeadersVisible = false;
            this._DGVTipoHora.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTipoHora.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTipoHora.SuspenderRepintado = false;
            // Col_TipoHora_Color
            resources.ApplyResources(this.Col_TipoHora_Color, "Col_TipoHora_Color");
            this.Col_TipoHora_Color.Name = "Col_TipoHora_Color";
            this.Col_TipoHora_Color.ReadOnly = true;
            // Col_TipoHora_Info
            this.Col_TipoHora_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TipoHora_Info, "Col_TipoHora_Info");
            this.Col_TipoHora_Info.Name = "Col_TipoHora_Info";
            this.Col_TipoHora_Info.ReadOnly = true;
            // _PanelTipoIncidencia_2
            this._PanelTipoIncidencia_2.BackColor = System.Drawing.Color.Transparent;
            this._PanelTipoIncidencia_2.BotonBajarEnabled = true;
            resources.ApplyResources(this._PanelTipoIncidencia_2, "_PanelTipoIncidencia_2");
            this._PanelTipoIncidencia_2.BotonBajarVisible = false;
            this._PanelTipoIncidencia_2.BotonEditarEnabled = true;
            this._PanelTipoIncidencia_2.BotonEditarVisible = true;
            this._PanelTipoIncidencia_2.BotonEliminarEnabled = true;
            this._PanelTipoIncidencia_2.BotonEliminarVisible = true;
            this._PanelTipoIncidencia_2.BotonExtra1Enabled = true;
            this._PanelTipoIncidencia_2.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipoIncidencia_2.BotonExtra1Imagen")));
            this._PanelTipoIncidencia_2.BotonExtra1Visible = false;
            this._PanelTipoIncidencia_2.BotonExtra2Enabled = true;
            this._PanelTipoIncidencia_2.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipoIncidencia_2.BotonExtra2Imagen")));
            this._PanelTipoIncidencia_2.BotonExtra2Visible = false;
            this._PanelTipoIncidencia_2.BotonNuevoEnabled = true;
            this._PanelTipoIncidencia_2.BotonNuevoVisible = true;
            this._PanelTipoIncidencia_2.BotonSubirEnabled = true;
            this._PanelTipoIncidencia_2.BotonSubirVisible = false;
            this._PanelTipoIncidencia_2.Controls.Add(this._DGVTipoIncidencia_2);
            this._PanelTipoIncidencia_2.Imagen = null;
            this._PanelTipoIncidencia_2.Name = "_PanelTipoIncidencia_2";
            this._PanelTipoIncidencia_2.SoloLectura = false;
            // _DGVTipoIncidencia_2
            this._DGVTipoIncidencia_2.AllowUserToAddRows = false;
            this._DGVTipoIncidencia_2.AllowUserToDeleteRows = false;
            this._DGVTipoIncidencia_2.AllowUserToResizeRows = false;
            this._DGVTipoIncidencia_2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTipoIncidencia_2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_TipoIncidencia_Color,
                    this.Col_TipoIncidencia_Info,
                    this.Col_TipoIncidencia_Regla});
            resources.ApplyResources(this._DGVTipoIncidencia_2, "_DGVTipoIncidencia_2");
            this._DGVTipoIncidencia_2.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTipoIncidencia_2.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTipoIncidencia_2.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia_2.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia_2.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia_2.MultiSelect = false;
            this._DGVTipoIncidencia_2.Name = "_DGVTipoIncidencia_2";
            this._DGVTipoIncidencia_2.ReadOnly = true;
            this._DGVTipoIncidencia_2.RowHeadersVisible = false;
            this._DGVTipoIncidencia_2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTipoIncidencia_2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTipoIncidencia_2.SuspenderRepintado = false;
            // Col_TipoIncidencia_Color
            resources.ApplyResources(this.Col_TipoIncidencia_Color, "Col_TipoIncidencia_Color");
            this.Col_TipoIncidencia_Color.Name = "Col_TipoIncidencia_Color";
            this.Col_TipoIncidencia_Color.ReadOnly = true;
            // Col_TipoIncidencia_Info
            resources.ApplyResources(this.Col_TipoIncidencia_Info, "Col_TipoIncidencia_Info");
            this.Col_TipoIncidencia_Info.Name = "Col_TipoIncidencia_Info";
            this.Col_TipoIncidencia_Info.ReadOnly = true;
            this.Col_TipoIncidencia_Info.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // Col_TipoIncidencia_Regla
            this.Col_TipoIncidencia_Regla.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TipoIncidencia_Regla, "Col_TipoIncidencia_Regla");
            this.Col_TipoIncidencia_Regla.Name = "Col_TipoIncidencia_Regla";
            this.Col_TipoIncidencia_Regla.ReadOnly = true;
            this.Col_TipoIncidencia_Regla.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // _PanelIncidencia
            resources.ApplyResources(this._PanelIncidencia, "_PanelIncidencia");
            this._PanelIncidencia.BackColor = System.Drawing.Color.Transparent;
            this._PanelIncidencia.BotonBajarEnabled = true;
            this._PanelIncidencia.BotonBajarVisible = false;
            this._PanelIncidencia.BotonEditarEnabled = true;
            this._PanelIncidencia.BotonEditarVisible = true;
            this._PanelIncidencia.BotonEliminarEnabled = true;
            this._PanelIncidencia.BotonEliminarVisible = true;
            this._PanelIncidencia.BotonExtra1Enabled = true;
            this._PanelIncidencia.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelIncidencia.BotonExtra1Imagen")));
            this._PanelIncidencia.BotonExtra1Visible = false;
            this._PanelIncidencia.BotonExtra2Enabled = true;
            this._PanelIncidencia.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelIncidencia.BotonExtra2Imagen")));
            this._PanelIncidencia.BotonExtra2Visible = false;
            this._PanelIncidencia.BotonNuevoEnabled = true;
            this._PanelIncidencia.BotonNuevoVisible = true;
            this._PanelIncidencia.BotonSubirEnabled = true;
            this._PanelIncidencia.BotonSubirVisible = false;
            this._PanelIncidencia.Controls.Add(this._DGVTipoIncidencia);
            this._PanelIncidencia.Imagen = null;
            this._PanelIncidencia.Name = "_PanelIncidencia";
            this._PanelIncidencia.SoloLectura = false;
            this._PanelIncidencia.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoIncidencia_BotonNuevoPulsado);
            this._PanelIncidencia.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoIncidencia_BotonEliminarPulsado);
            this._PanelIncidencia.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoIncidencia_BotonEditarPulsado);
            // _DGVTipoIncidencia
            this._DGVTipoIncidencia.AllowUserToAddRows = false;
            this._DGVTipoIncidencia.AllowUserToDeleteRows = false;
            this._DGVTipoIncidencia.AllowUserToResizeRows = false;
            this._DGVTipoIncidencia.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTipoIncidencia.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_TipoIncidencia1_Color,
                    this.Col_TipoIncidencia1_Info,
                    this.Col_TipoIncidencia1_Codigo,
                    this.Col_TipoIncidencia1_CodigoVirdi,
                    this.Col_TipoIncidencia1_CodigoZKTeco});
            resources.ApplyResources(this._DGVTipoIncidencia, "_DGVTipoIncidencia");
            this._DGVTipoIncidencia.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTipoIncidencia.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTipoIncidencia.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTipoIncidencia.MultiSelect = false;
            this._DGVTipoIncidencia.Name = "_DGVTipoIncidencia";
            this._DGVTipoIncidencia.ReadOnly = true;
            this._DGVTipoIncidencia.RowHeadersVisible = false;
            this._DGVTipoIncidencia.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTipoIncidencia.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTipoIncidencia.SuspenderRepintado = false;
            // Col_TipoIncidencia1_Color
            resources.ApplyResources(this.Col_TipoIncidencia1_Color, "Col_TipoIncidencia1_Color");
            this.Col_TipoIncidencia1_Color.Name = "Col_TipoIncidencia1_Color";
            this.Col_TipoIncidencia1_Color.ReadOnly = true;
            // Col_TipoIncidencia1_Info
            this.Col_TipoIncidencia1_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TipoIncidencia1_Info, "Col_TipoIncidencia1_Info");
            this.Col_TipoIncidencia1_Info.Name = "Col_TipoIncidencia1_Info";
            this.Col_TipoIncidencia1_Info.ReadOnly = true;
            // Col_TipoIncidencia1_Codigo
            resources.ApplyResources(this.Col_TipoIncidencia1_Codigo, "Col_TipoIncidencia1_Codigo");
            this.Col_TipoIncidencia1_Codigo.Name = "Col_TipoIncidencia1_Codigo";
            this.Col_TipoIncidencia1_Codigo.ReadOnly = true;
            // Col_TipoIncidencia1_CodigoVirdi
            resources.ApplyResources(this.Col_TipoIncidencia1_CodigoVirdi, "Col_TipoIncidencia1_CodigoVirdi");
            this.Col_TipoIncidencia1_CodigoVirdi.Name = "Col_TipoIncidencia1_CodigoVirdi";
            this.Col_TipoIncidencia1_CodigoVirdi.ReadOnly = true;
            // Col_TipoIncidencia1_CodigoZKTeco
            resources.ApplyResources(this.Col_TipoIncidencia1_CodigoZKTeco, "Col_TipoIncidencia1_CodigoZKTeco");
            this.Col_TipoIncidencia1_CodigoZKTeco.Name = "Col_TipoIncidencia1_CodigoZKTeco";
            this.Col_TipoIncidencia1_CodigoZKTeco.ReadOnly = true;
            // _GCParametrosGlobales
            resources.ApplyResources(this._GCParametrosGlobales, "_GCParametrosGlobales");
            this._GCParametrosGlobales.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCParametrosGlobales.BackColor = System.Drawing.Color.Transparent;
            this._GCParametrosGlobales.ImagenCabecera = null;
            this._GCParametrosGlobales.MostrarCabecera = true;
            this._GCParametrosGlobales.MostrarColumnaChecks = false;
            this._GCParametrosGlobales.Name = "_GCParametrosGlobales";
            this._GCParametrosGlobales.OrigenDatos = null;
            this._GCParametrosGlobales.SeparacionCabecera = 13;
            this._GCParametrosGlobales.SeparacionVertical = 3;
            this._GCParametrosGlobales.SoloLectura = false;
            // _PanelNotificaciones
            resources.ApplyResources(this._PanelNotificaciones, "_PanelNotificaciones");
            this._PanelNotificaciones.BackColor = System.Drawing.Color.Transparent;
            this._PanelNotificaciones.BotonBajarEnabled = true;
            this._PanelNotificaciones.BotonBajarVisible = false;
            this._PanelNotificaciones.BotonEditarEnabled = true;
            this._PanelNotificaciones.BotonEditarVisible = true;
            this._PanelNotificaciones.BotonEliminarEnabled = true;
            this._PanelNotificaciones.BotonEliminarVisible = true;
            this._PanelNotificaciones.BotonExtra1Enabled = true;
            this._PanelNotificaciones.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelNotificaciones.BotonExtra1Imagen")));
            this._PanelNotificaciones.BotonExtra1Visible = false;
            this._PanelNotificaciones.BotonExtra2Enabled = true;
            this._PanelNotificaciones.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelNotificaciones.BotonExtra2Imagen")));
            this._PanelNotificaciones.BotonExtra2Visible = false;
            this._PanelNotificaciones.BotonNuevoEnabled = true;
            this._PanelNotificaciones.BotonNuevoVisible = true;
            this._PanelNotificaciones.BotonSubirEnabled = true;
            this._PanelNotificaciones.BotonSubirVisible = false;
            this._PanelNotificaciones.Controls.Add(this._DGVNotificaciones);
            this._PanelNotificaciones.Imagen = null;
            this._PanelNotificaciones.Name = "_PanelNotificaciones";
            this._PanelNotificaciones.SoloLectura = false;
            this._PanelNotificaciones.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelNotificaciones_BotonNuevoPulsado);
            this._PanelNotificaciones.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelNotificaciones_BotonEliminarPulsado);
            this._PanelNotificaciones.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelNotificaciones_BotonEditarPulsado);
            // _DGVNotificaciones
            this._DGVNotificaciones.AllowUserToAddRows = false;
            this._DGVNotificaciones.AllowUserToDeleteRows = false;
            this._DGVNotificaciones.AllowUserToResizeRows = false;
            this._DGVNotificaciones.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVNotificaciones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_Regla_Evento,
                    this.Col_Regla_Accion});
            resources.ApplyResources(this._DGVNotificaciones, "_DGVNotificaciones");
            this._DGVNotificaciones.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVNotificaciones.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVNotificaciones.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVNotificaciones.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVNotificaciones.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVNotificaciones.MultiSelect = false;
            this._DGVNotificaciones.Name = "_DGVNotificaciones";
            this._DGVNotificaciones.ReadOnly = true;
            this._DGVNotificaciones.RowHeadersVisible = false;
            this._DGVNotificaciones.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVNotificaciones.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVNotificaciones.SuspenderRepintado = false;
            // Col_Regla_Evento
            resources.ApplyResources(this.Col_Regla_Evento, "Col_Regla_Evento");
            this.Col_Regla_Evento.Name = "Col_Regla_Evento";
            this.Col_Regla_Evento.ReadOnly = true;
            this.Col_Regla_Evento.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // Col_Regla_Accion
            this.Col_Regla_Accion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Regla_Accion, "Col_Regla_Accion");
            this.Col_Regla_Accion.Name = "Col_Regla_Accion";
            this.Col_Regla_Accion.ReadOnly = true;
            // _PanelTurnos
            resources.ApplyResources(this._PanelTurnos, "_PanelTurnos");
            this._PanelTurnos.BackColor = System.Drawing.Color.Transparent;
            this._PanelTurnos.BotonBajarEnabled = true;
            this._PanelTurnos.BotonBajarVisible = false;
            this._PanelTurnos.BotonEditarEnabled = true;
            this._PanelTurnos.BotonEditarVisible = true;
            this._PanelTurnos.BotonEliminarEnabled = true;
            this._PanelTurnos.BotonEliminarVisible = true;
            this._PanelTurnos.BotonExtra1Enabled = true;
            this._PanelTurnos.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTurnos.BotonExtra1Imagen")));
            this._PanelTurnos.BotonExtra1Visible = false;
            this._PanelTurnos.BotonExtra2Enabled = true;
            this._PanelTurnos.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTurnos.BotonExtra2Imagen")));
            this._PanelTurnos.BotonExtra2Visible = false;
            this._PanelTurnos.BotonNuevoEnabled = true;
            this._PanelTurnos.BotonNuevoVisible = true;
            this._PanelTurnos.BotonSubirEnabled = true;
            this._PanelTurnos.BotonSubirVisible = false;
            this._PanelTurnos.Controls.Add(this._DGVTurnos);
            this._PanelTurnos.Imagen = null;
            this._PanelTurnos.Name = "_PanelTurnos";
            this._PanelTurnos.SoloLectura = false;
            this._PanelTurnos.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTurnos_BotonNuevoPulsado);
            this._PanelTurnos.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTurnos_BotonEliminarPulsado);
            this._PanelTurnos.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTurnos_BotonEditarPulsado);
            // _DGVTurnos
            this._DGVTurnos.AllowUserToAddRows = false;
            this._DGVTurnos.AllowUserToDeleteRows = false;
            this._DGVTurnos.AllowUserToResizeRows = false;
            this._DGVTurnos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTurnos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_Turno_Info,
                    this.Col_Turno_Dias});
            resources.ApplyResources(this._DGVTurnos, "_DGVTurnos");
            this._DGVTurnos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTurnos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTurnos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTurnos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTurnos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTurnos.MultiSelect = false;
            this._DGVTurnos.Name = "_DGVTurnos";
            this._DGVTurnos.ReadOnly = true;
            this._DGVTurnos.RowHeadersVisible = false;
            this._DGVTurnos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTurnos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTurnos.SuspenderRepintado = false;
            // Col_Turno_Info
            resources.ApplyResources(this.Col_Turno_Info, "Col_Turno_Info");
            this.Col_Turno_Info.Name = "Col_Turno_Info";
            this.Col_Turno_Info.ReadOnly = true;
            // Col_Turno_Dias
            this.Col_Turno_Dias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Turno_Dias, "Col_Turno_Dias");
            this.Col_Turno_Dias.Name = "Col_Turno_Dias";
            this.Col_Turno_Dias.ReadOnly = true;
            // listView1
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.HoverSelection = true;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowGroups = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.SmallIcon;
            // _CalendarioEmpresa
            this._CalendarioEmpresa.BackColor = System.Drawing.Color.White;
            this._CalendarioEmpresa.CalendarioPerteneceA = PAComun.Clases.BD_Calendario.TipoCalendario.Empresa;
            this._CalendarioEmpresa.FechaInicio = new System.DateTime(2011, 1, 1, 0, 0, 0, 0);
            this._CalendarioEmpresa.HorarioLibre = false;
            this._CalendarioEmpresa.ListaJornadas = null;
            this._CalendarioEmpresa.ListaJornadasNoSobreescribir = null;
            this._CalendarioEmpresa.ListaRuedaTurnos = null;
            this._CalendarioEmpresa.ListaTipoJornada = null;
            resources.ApplyResources(this._CalendarioEmpresa, "_CalendarioEmpresa");
            this._CalendarioEmpresa.MaxAñosAsignacionJornadas = 1;
            this._CalendarioEmpresa.Name = "_CalendarioEmpresa";
            this._CalendarioEmpresa.NombreCalendario = null;
            this._CalendarioEmpresa.PermitirVariosTiposJornadaDia = false;
            this._CalendarioEmpresa.PrimerDiaSemana = System.DayOfWeek.Monday;
            this._CalendarioEmpresa.SeleccionMultiple = true;
            this._CalendarioEmpresa.SoloLectura = false;
            this._CalendarioEmpresa.AsignacionJornadas += new PAComun.Controles.PACalendarioPresencia.Delegate_AsignacionJornadas(this._CalendarioEmpresa_AsignacionFechas);
            this._CalendarioEmpresa.AnyoAnterior += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoAnterior(this._CalendarioEmpresa_AnyoAnterior);
            this._CalendarioEmpresa.AnyoSiguiente += new PAComun.Controles.PACalendarioPresencia.Delegate_AnyoSiguiente(this._CalendarioEmpresa_AnyoSiguiente);
            this._CalendarioEmpresa.DarPrioridadJornada += new PAComun.Controles.PACalendarioPresencia.Delegate_DarPrioridadJornada(this._CalendarioEmpresa_DarPrioridadJornada);
            this._CalendarioEmpresa.QuitarPrioridadJornada += new PAComun.Controles.PACalendarioPresencia.Delegate_QuitarPrioridadJornada(this._CalendarioEmpresa_QuitarPrioridadJornada);
            // _PanelTipoJornada
            resources.ApplyResources(this._PanelTipoJornada, "_PanelTipoJornada");
            this._PanelTipoJornada.BackColor = System.Drawing.Color.Transparent;
            this._PanelTipoJornada.BotonBajarEnabled = true;
            this._PanelTipoJornada.BotonBajarVisible = false;
            this._PanelTipoJornada.BotonEditarEnabled = true;
            this._PanelTipoJornada.BotonEditarVisible = true;
            this._PanelTipoJornada.BotonEliminarEnabled = true;
            this._PanelTipoJornada.BotonEliminarVisible = true;
            this._PanelTipoJornada.BotonExtra1Enabled = true;
            this._PanelTipoJornada.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipoJornada.BotonExtra1Imagen")));
            this._PanelTipoJornada.BotonExtra1Visible = true;
            this._PanelTipoJornada.BotonExtra2Enabled = true;
            this._PanelTipoJornada.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTipoJornada.BotonExtra2Imagen")));
            this._PanelTipoJornada.BotonExtra2Visible = false;
            this._PanelTipoJornada.BotonNuevoEnabled = true;
            this._PanelTipoJornada.BotonNuevoVisible = true;
            this._PanelTipoJornada.BotonSubirEnabled = true;
            this._PanelTipoJornada.BotonSubirVisible = false;
            this._PanelTipoJornada.Controls.Add(this._DGVTiposJornada);
            this._PanelTipoJornada.Imagen = null;
            this._PanelTipoJornada.Name = "_PanelTipoJornada";
            this._PanelTipoJornada.SoloLectura = false;
            this._PanelTipoJornada.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoJornada_BotonNuevoPulsado);
            this._PanelTipoJornada.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoJornada_BotonEliminarPulsado);
            this._PanelTipoJornada.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoJornada_BotonEditarPulsado);
            this._PanelTipoJornada.BotonExtra1Pulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTipoJornada_BotonExtra1Pulsado);
            // _DGVTiposJornada
            this._DGVTiposJornada.AllowUserToAddRows = false;
            this._DGVTiposJornada.AllowUserToDeleteRows = false;
            this._DGVTiposJornada.AllowUserToResizeRows = false;
            this._DGVTiposJornada.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTiposJornada.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_TJ_Color,
                    this.Col_TJ_Codigo,
                    this.Col_TJ_Info,
                    this.Col_TJ_Config,
                    this.Col_TJ_Rangos,
                    this.Col_TJ_TiposHoras});
            resources.ApplyResources(this._DGVTiposJornada, "_DGVTiposJornada");
            this._DGVTiposJornada.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTiposJornada.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVTiposJornada.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposJornada.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposJornada.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTiposJornada.MultiSelect = false;
            this._DGVTiposJornada.Name = "_DGVTiposJornada";
            this._DGVTiposJornada.ReadOnly = true;
            this._DGVTiposJornada.RowHeadersVisible = false;
            this._DGVTiposJornada.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTiposJornada.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTiposJornada.SuspenderRepintado = false;
            // Col_TJ_Color
            resources.ApplyResources(this.Col_TJ_Color, "Col_TJ_Color");
            this.Col_TJ_Color.Name = "Col_TJ_Color";
            this.Col_TJ_Color.ReadOnly = true;
            // Col_TJ_Codigo
            cellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_TJ_Codigo.DefaultCellStyle = cellStyle4;
            resources.ApplyResources(this.Col_TJ_Codigo, "Col_TJ_Codigo");
            this.Col_TJ_Codigo.Name = "Col_TJ_Codigo";
            this.Col_TJ_Codigo.ReadOnly = true;
            this.Col_TJ_Codigo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // Col_TJ_Info
            this.Col_TJ_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_TJ_Info, "Col_TJ_Info");
            this.Col_TJ_Info.Name = "Col_TJ_Info";
            this.Col_TJ_Info.ReadOnly = true;
            // Col_TJ_Config
            resources.ApplyResources(this.Col_TJ_Config, "Col_TJ_Config");
            this.Col_TJ_Config.Name = "Col_TJ_Config";
            this.Col_TJ_Config.ReadOnly = true;
            // Col_TJ_Rangos
            cellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_TJ_Rangos.DefaultCellStyle = cellStyle5;
            resources.ApplyResources(this.Col_TJ_Rangos, "Col_TJ_Rangos");
            this.Col_TJ_Rangos.Name = "Col_TJ_Rangos";
            this.Col_TJ_Rangos.ReadOnly = true;
            this.Col_TJ_Rangos.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // Col_TJ_TiposHoras
            cellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Col_TJ_TiposHoras.DefaultCellStyle = cellStyle6;
            resources.ApplyResources(this.Col_TJ_TiposHoras, "Col_TJ_TiposHoras");
            this.Col_TJ_TiposHoras.Name = "Col_TJ_TiposHoras";
            this.Col_TJ_TiposHoras.ReadOnly = true;
            // _DGVMostrados
            this._DGVMostrados.AllowUserToAddRows = false;
            this._DGVMostrados.AllowUserToDeleteRows = false;
            this._DGVMostrados.AllowUserToResizeRows = false;
            this._DGVMostrados.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._DGVMostrados.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVMostrados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_Pres_Info,
                    this.Col_Pres_Tipo,
                    this.Col_Pres_Codigo});
            resources.ApplyResources(this._DGVMostrados, "_DGVMostrados");
            this._DGVMostrados.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._DGVMostrados.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVMostrados.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVMostrados.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMostrados.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMostrados.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMostrados.MultiSelect = false;
            this._DGVMostrados.Name = "_DGVMostrados";
            this._DGVMostrados.ReadOnly = true;
            this._DGVMostrados.RowHeadersVisible = false;
            this._DGVMostrados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVMostrados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVMostrados.SuspenderRepintado = false;
            // Col_Pres_Info
            this.Col_Pres_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Pres_Info, "Col_Pres_Info");
            this.Col_Pres_Info.Name = "Col_Pres_Info";
            this.Col_Pres_Info.ReadOnly = true;
            this.Col_Pres_Info.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Col_Pres_Tipo
            resources.ApplyResources(this.Col_Pres_Tipo, "Col_Pres_Tipo");
            this.Col_Pres_Tipo.Name = "Col_Pres_Tipo";
            this.Col_Pres_Tipo.ReadOnly = true;
            this.Col_Pres_Tipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Col_Pres_Codigo
            cellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Pres_Codigo.DefaultCellStyle = cellStyle7;
            resources.ApplyResources(this.Col_Pres_Codigo, "Col_Pres_Codigo");
            this.Col_Pres_Codigo.Name = "Col_Pres_Codigo";
            this.Col_Pres_Codigo.ReadOnly = true;
            this.Col_Pres_Codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // _PMostrados
            this._PMostrados.BackColor = System.Drawing.Color.Transparent;
            this._PMostrados.BotonBajarEnabled = true;
            resources.ApplyResources(this._PMostrados, "_PMostrados");
            this._PMostrados.BotonBajarVisible = true;
            this._PMostrados.BotonEditarEnabled = true;
            this._PMostrados.BotonEditarVisible = true;
            this._PMostrados.BotonEliminarEnabled = true;
            this._PMostrados.BotonEliminarVisible = false;
            this._PMostrados.BotonExtra1Enabled = true;
            this._PMostrados.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PMostrados.BotonExtra1Imagen")));
            this._PMostrados.BotonExtra1Visible = false;
            this._PMostrados.BotonExtra2Enabled = true;
            this._PMostrados.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PMostrados.BotonExtra2Imagen")));
            this._PMostrados.BotonExtra2Visible = false;
            this._PMostrados.BotonNuevoEnabled = true;
            this._PMostrados.BotonNuevoVisible = false;
            this._PMostrados.BotonSubirEnabled = true;
            this._PMostrados.BotonSubirVisible = true;
            this._PMostrados.Controls.Add(this._DGVMostrados);
            this._PMostrados.Imagen = null;
            this._PMostrados.Name = "_PMostrados";
            this._PMostrados.SoloLectura = false;
            this._PMostrados.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PMostrados_BotonEditarPulsado);
            this._PMostrados.BotonSubirPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PMostrados_BotonSubirPulsado);
            this._PMostrados.BotonBajarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PMostrados_BotonBajarPulsado);
            // _PContadores
            this._PContadores.BackColor = System.Drawing.Color.Transparent;
            this._PContadores.BotonBajarEnabled = true;
            resources.ApplyResources(this._PContadores, "_PContadores");
            this._PContadores.BotonBajarVisible = false;
            this._PContadores.BotonEditarEnabled = true;
            this._PContadores.BotonEditarVisible = true;
            this._PContadores.BotonEliminarEnabled = true;
            this._PContadores.BotonEliminarVisible = false;
            this._PContadores.BotonExtra1Enabled = true;
            this._PContadores.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PContadores.BotonExtra1Imagen")));
            this._PContadores.BotonExtra1Visible = false;
            this._PContadores.BotonExtra2Enabled = true;
            this._PContadores.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PContadores.BotonExtra2Imagen")));
            this._PContadores.BotonExtra2Visible = false;
            this._PContadores.BotonNuevoEnabled = true;
            this._PContadores.BotonNuevoVisible = false;
            this._PContadores.BotonSubirEnabled = true;
            this._PContadores.BotonSubirVisible = false;
            this._PContadores.Controls.Add(this._DGVContadores);
            this._PContadores.Imagen = null;
            this._PContadores.Name = "_PContadores";
            this._PContadores.SoloLectura = false;
            this._PContadores.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PContadores_BotonEditarPulsado);
            // _DGVContadores
            this._DGVContadores.AllowUserToAddRows = false;
            this._DGVContadores.AllowUserToDeleteRows = false;
            this._DGVContadores.AllowUserToResizeRows = false;
            this._DGVContadores.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this._DGVContadores.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVContadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                    this.Col_Cont_Info,
                    this.Col_Cont_Tipo,
                    this.Col_Cont_Codigo});
            resources.ApplyResources(this._DGVContadores, "_DGVContadores");
            this._DGVContadores.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this._DGVContadores.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVContadores.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVContadores.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContadores.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContadores.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVContadores.MultiSelect = false;
            this._DGVContadores.Name = "_DGVContadores";
            this._DGVContadores.ReadOnly = true;
            this._DGVContadores.RowHeadersVisible = false;
            this._DGVContadores.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVContadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVContadores.SuspenderRepintado = false;
            // Col_Cont_Info
            this.Col_Cont_Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Cont_Info, "Col_Cont_Info");
            this.Col_Cont_Info.Name = "Col_Cont_Info";
            this.Col_Cont_Info.ReadOnly = true;
            this.Col_Cont_Info.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Col_Cont_Tipo
            resources.ApplyResources(this.Col_Cont_Tipo, "Col_Cont_Tipo");
            this.Col_Cont_Tipo.Name = "Col_Cont_Tipo";
            this.Col_Cont_Tipo.ReadOnly = true;
            this.Col_Cont_Tipo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // Col_Cont_Codigo
            cellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_Cont_Codigo.DefaultCellStyle = cellStyle8;
            resources.ApplyResources(this.Col_Cont_Codigo, "Col_Cont_Codigo");
            this.Col_Cont_Codigo.Name = "Col_Cont_Codigo";
            this.Col_Cont_Codigo.ReadOnly = true;
            this.Col_Cont_Codigo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // kryptonButton1
            resources.ApplyResources(this.kryptonButton1, "kryptonButton1");
            this.kryptonButton1.Name = "kryptonButton1";
            this.kryptonButton1.Values.Image = global::Modulo_ControlPresencia.Properties.Resources.derecha;
            this.kryptonButton1.Values.Text = resources.GetString("kryptonButton1.Values.Text");
            this.kryptonButton1.Click += new System.EventHandler(this.kryptonButton1_Click);
            // kryptonButton2
            resources.ApplyResources(this.kryptonButton2, "kryptonButton2");
            this.kryptonButton2.Name = "kryptonButton2";
            this.kryptonButton2.Values.Image = global::Modulo_ControlPresencia.Properties.Resources.izquierda;
            this.kryptonButton2.Values.Text = resources.GetString("kryptonButton2.Values.Text");
            this.kryptonButton2.Click += new System.EventHandler(this.kryptonButton2_Click);
            // kryptonGroupBox1
            this.kryptonGroupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonGroupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            resources.ApplyResources(this.kryptonGroupBox1, "kryptonGroupBox1");
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // kryptonGroupBox1.Panel
            this.kryptonGroupBox1.Panel.Controls.Add(this._PMostrados);
            this.kryptonGroupBox1.Values.Heading = resources.GetString("kryptonGroupBox1.Values.Heading");
            // kryptonGroupBox2
            this.kryptonGroupBox2.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.kryptonGroupBox2.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            resources.ApplyResources(this.kryptonGroupBox2, "kryptonGroupBox2");
            this.kryptonGroupBox2.Name = "kryptonGroupBox2";
            // kryptonGroupBox2.Panel
            this.kryptonGroupBox2.Panel.Controls.Add(this._PContadores);
            this.kryptonGroupBox2.Values.Heading = resources.GetString("kryptonGroupBox2.Values.Heading");
            // cOrganigrama
            resources.ApplyResources(this.cOrganigrama, "cOrganigrama");
            this.cOrganigrama.BackColor = System.Drawing.Color.Transparent;
            this.cOrganigrama.ContenedorCliente = null;
            this.cOrganigrama.InformacionExtendida = false;
            this.cOrganigrama.Name = "cOrganigrama";
            // FConfiguracion
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 4;
            pgCategoriaVentana1.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria5));
            pgCategoriaVentana1.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 3;
            pgCategoriaVentana2.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria4));
            pgCategoriaVentana2.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 5;
            pgCategoriaVentana3.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria6));
            pgCategoriaVentana3.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 6;
            pgCategoriaVentana4.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria7));
            pgCategoriaVentana4.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana5, "pgCategoriaVentana5");
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 0;
            pgCategoriaVentana5.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria1));
            pgCategoriaVentana5.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana6, "pgCategoriaVentana6");
            pgCategoriaVentana6.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana6.NumPanel = 1;
            pgCategoriaVentana6.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria2));
            pgCategoriaVentana6.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana7, "pgCategoriaVentana7");
            pgCategoriaVentana7.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana7.NumPanel = 9;
            pgCategoriaVentana7.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria10));
            pgCategoriaVentana7.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana8, "pgCategoriaVentana8");
            pgCategoriaVentana8.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana8.NumPanel = 2;
            pgCategoriaVentana8.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria3));
            pgCategoriaVentana8.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana9, "pgCategoriaVentana9");
            pgCategoriaVentana9.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana9.NumPanel = 7;
            pgCategoriaVentana9.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria8));
            pgCategoriaVentana9.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana10, "pgCategoriaVentana10");
            pgCategoriaVentana10.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana10.NumPanel = 8;
            pgCategoriaVentana10.Panel = ((ComponentFactory.Krypton.Toolkit.KryptonPanel)(this.PanelCategoria9));
            pgCategoriaVentana10.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.Categorias.Add(pgCategoriaVentana6);
            this.Categorias.Add(pgCategoriaVentana7);
            this.Categorias.Add(pgCategoriaVentana8);
            this.Categorias.Add(pgCategoriaVentana9);
            this.Categorias.Add(pgCategoriaVentana10);
            this.Name = "FConfiguracion";
            this.Load += new System.EventHandler(this.FConfiguracion_Load);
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
            this.PanelCategoria6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            this.PanelCategoria7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            this.PanelCategoria8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            this.PanelCategoria9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            this.PanelCategoria10.ResumeLayout(false);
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
            this._PanelVacaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVVacaciones)).EndInit();
            this._PanelTiposIncidenciaMarcas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposIncidenciaMarcas)).EndInit();
            this._PanelTiposIncidenciaDia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposIncidenciaDia)).EndInit();
            this._PGPanelTipoHora.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoHora)).EndInit();
            this._PanelTipoIncidencia_2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoIncidencia_2)).EndInit();
            this._PanelIncidencia.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTipoIncidencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCParametrosGlobales)).EndInit();
            this._PanelNotificaciones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVNotificaciones)).EndInit();
            this._PanelTurnos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTurnos)).EndInit();
            this._PanelTipoJornada.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTiposJornada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVMostrados)).EndInit();
            this._PMostrados.ResumeLayout(false);
            this._PContadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVContadores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1.Panel)).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2.Panel)).EndInit();
            this.kryptonGroupBox2.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox2)).EndInit();
            this.kryptonGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

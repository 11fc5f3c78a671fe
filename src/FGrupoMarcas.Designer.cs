using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
	partial class FGrupoMarcas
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
			PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGrupoMarcas));
			PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
			PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
			this.GestorClase = new PGNucleo.GestorClase();
			this._PanelMarcas = new PGNucleo.PGControlPanelGestion();
			this._CtrlListaMarcas = new PGNucleo.Controles.PGDataGridEnPanel();
			this.Hora = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TipoIncidencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.TipoHora = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.MinutosAsignacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pgFlowLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.GestorClase)).BeginInit();
			this._PanelMarcas.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._CtrlListaMarcas)).BeginInit();
			this.SuspendLayout();
			// 
			// pgFlowLayoutPanel1
			// 
			this.pgFlowLayoutPanel1.Controls.Add(this.GestorClase);
			this.pgFlowLayoutPanel1.Controls.Add(this._PanelMarcas);
			resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
			this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
			// 
			// GestorClase
			// 
			this.GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.GestorClase.BackColor = System.Drawing.Color.Transparent;
			campoNumero1.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero1, "campoNumero1");
			campoNumero1.Nombre = "ID";
			campoNumero1.SeparacionVertical = 3;
			campoNumero1.Tag = null;
			campoNumero1.ValorInicial = null;
			campoNumero1.Visible = false;
			campoTexto1.EnOrigenDatos = true;
			resources.ApplyResources(campoTexto1, "campoTexto1");
			campoTexto1.Nombre = "Nombre";
			campoTexto1.Obligatorio = true;
			campoTexto1.SeparacionVertical = 3;
			campoTexto1.Tag = null;
			campoTexto1.Tamano = 50;
			campoTexto1.ValorInicial = null;
			campoNumero2.EnOrigenDatos = true;
			resources.ApplyResources(campoNumero2, "campoNumero2");
			campoNumero2.Nombre = "IDTipoJornada";
			campoNumero2.SeparacionVertical = 3;
			campoNumero2.Tag = null;
			campoNumero2.ValorInicial = null;
			campoNumero2.Visible = false;
			campoCheck1.EnOrigenDatos = true;
			resources.ApplyResources(campoCheck1, "campoCheck1");
			campoCheck1.Nombre = "Principal";
			campoCheck1.SeparacionVertical = 3;
			campoCheck1.SoloLectura = true;
			campoCheck1.Tag = null;
			campoCheck1.ValorInicial = false;
			campoCheck2.EnOrigenDatos = true;
			resources.ApplyResources(campoCheck2, "campoCheck2");
			campoCheck2.Nombre = "Eliminado";
			campoCheck2.SeparacionVertical = 3;
			campoCheck2.Tag = null;
			campoCheck2.ValorInicial = false;
			campoCheck2.Visible = false;
			this.GestorClase.Configuracion.Add(campoNumero1);
			this.GestorClase.Configuracion.Add(campoTexto1);
			this.GestorClase.Configuracion.Add(campoNumero2);
			this.GestorClase.Configuracion.Add(campoCheck1);
			this.GestorClase.Configuracion.Add(campoCheck2);
			this.GestorClase.ImagenCabecera = null;
			resources.ApplyResources(this.GestorClase, "GestorClase");
			this.GestorClase.MostrarCabecera = true;
			this.GestorClase.MostrarColumnaChecks = false;
			this.GestorClase.Name = "GestorClase";
			origenDatos_Objeto1.ClaseOrigenString = "BD.PREA_GrupoMarcaPeriodoTipoJornada,BD";
			origenDatos_Objeto1.Objeto = null;
			this.GestorClase.OrigenDatos = origenDatos_Objeto1;
			this.GestorClase.SeparacionCabecera = 13;
			this.GestorClase.SeparacionVertical = 3;
			this.GestorClase.SoloLectura = false;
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
			this._PanelMarcas.BotonExtra1Visible = false;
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
			this._PanelMarcas.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEliminarMarca);
			this._PanelMarcas.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoEditarMarca);
			this._PanelMarcas.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.OnPulsadoNuevaMarca);
			// 
			// _CtrlListaMarcas
			// 
			this._CtrlListaMarcas.AllowUserToAddRows = false;
			this._CtrlListaMarcas.AllowUserToDeleteRows = false;
			this._CtrlListaMarcas.AllowUserToResizeRows = false;
			this._CtrlListaMarcas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
			this._CtrlListaMarcas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Hora,
            this.TipoIncidencia,
            this.TipoHora,
            this.MinutosAsignacion});
			resources.ApplyResources(this._CtrlListaMarcas, "_CtrlListaMarcas");
			this._CtrlListaMarcas.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
			this._CtrlListaMarcas.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
			this._CtrlListaMarcas.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._CtrlListaMarcas.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._CtrlListaMarcas.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
			this._CtrlListaMarcas.MultiSelect = false;
			this._CtrlListaMarcas.Name = "_CtrlListaMarcas";
			this._CtrlListaMarcas.ReadOnly = true;
			this._CtrlListaMarcas.RowHeadersVisible = false;
			this._CtrlListaMarcas.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this._CtrlListaMarcas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			// 
			// Hora
			// 
			this.Hora.Frozen = true;
			resources.ApplyResources(this.Hora, "Hora");
			this.Hora.Name = "Hora";
			this.Hora.ReadOnly = true;
			// 
			// TipoIncidencia
			// 
			this.TipoIncidencia.Frozen = true;
			resources.ApplyResources(this.TipoIncidencia, "TipoIncidencia");
			this.TipoIncidencia.Name = "TipoIncidencia";
			this.TipoIncidencia.ReadOnly = true;
			// 
			// TipoHora
			// 
			this.TipoHora.Frozen = true;
			resources.ApplyResources(this.TipoHora, "TipoHora");
			this.TipoHora.Name = "TipoHora";
			this.TipoHora.ReadOnly = true;
			// 
			// MinutosAsignacion
			// 
			this.MinutosAsignacion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.MinutosAsignacion.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.MinutosAsignacion, "MinutosAsignacion");
			this.MinutosAsignacion.Name = "MinutosAsignacion";
			this.MinutosAsignacion.ReadOnly = true;
			// 
			// FGrupoMarcas
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.pgFlowLayoutPanel1);
			this.Name = "FGrupoMarcas";
			this.Load += new System.EventHandler(this.FGrupoMarcas_Load);
			this.pgFlowLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.GestorClase)).EndInit();
			this._PanelMarcas.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._CtrlListaMarcas)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;
		private PGNucleo.PGControlPanelGestion _PanelMarcas;
		private PGNucleo.Controles.PGDataGridEnPanel _CtrlListaMarcas;
		private DataGridViewTextBoxColumn Hora;
		private DataGridViewTextBoxColumn TipoIncidencia;
		private DataGridViewTextBoxColumn TipoHora;
		private DataGridViewTextBoxColumn MinutosAsignacion;
		private PGNucleo.GestorClase GestorClase;
	}
}

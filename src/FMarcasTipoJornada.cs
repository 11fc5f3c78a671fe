/*
 * Edits one CambiosMarca in a dialog. On Load, the object's values go into named GestorClase
 * fields, and reading the CambiosMarca property writes the edited values back into that same
 * object. Desplazamiento is a minute offset that is split on Load into a time of day and a count
 * of following days, and combined again when read. Before the form loads, callers must set
 * CambiosMarca and ListaTiposHora, because Load reads both; ListaTiposIncidencias fills the
 * incidence combo. Every combo is fed a copy of its list sorted by Nombre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PAComun;
using BD;
using System.Drawing;

namespace Modulo_ControlPresencia
{
	public class FMarcasTipoJornada : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		#region Propiedades
		private CambiosMarca _CambiosMarca;
		
		/// <summary>
		/// The getter is not side-effect free: each read overwrites the stored instance with the
		/// current field values and returns that same instance.
		/// </summary>
		public CambiosMarca CambiosMarca
		{
			get
			{
				DateTime Fecha = (DateTime)GestorClase["Hora"].Valor;
				// The Hora field supplies only hour and minute, and each following day adds 1440.
				// Example: 07:30 with DiasSiguientes 1 gives 450 + 1440 = 1890.
				_CambiosMarca.Desplazamiento = (Fecha.Hour * 60) + (Fecha.Minute) + int.Parse(GestorClase["DiasSiguientes"].Valor.ToString()) * 1440;
				_CambiosMarca.TipoIncidencia = (BD.PREA_TipoIncidencia)GestorClase["tipoIncidencia"].Valor;
				_CambiosMarca.TipoHora = (BD.PREA_TipoHora)GestorClase["tipoHora"].Valor;
				_CambiosMarca.MinutosAsignacionPRE = MinutosAsignacionPRE;
				_CambiosMarca.MinutosAsignacionPOST = MinutosAsignacionPOST;
				_CambiosMarca.TipoHoraPrevioJornada = (BD.PREA_TipoHora)GestorClase["tipoHoraPrevioJornada"].Valor;
				_CambiosMarca.TipoHoraFueraJornada = (BD.PREA_TipoHora)GestorClase["tipoHoraFueraJornada"].Valor;
				_CambiosMarca.Automatico = (bool)GestorClase["Automatico"].Valor;
				return _CambiosMarca;
			}
			set
			{
				_CambiosMarca = value;
			}
		}

		public BD.PREA_TipoIncidencia TipoIncidencia
		{
			get
			{
				return (BD.PREA_TipoIncidencia)GestorClase["tipoIncidencia"].Valor;
			}
		}

		public BD.PREA_TipoHora TipoHora
		{
			get
			{
				return (BD.PREA_TipoHora)GestorClase["tipoHora"].Valor;
			}
		}

		public int MinutosAsignacionPRE
		{
			get
			{
				// An empty field counts as 0 minutes; any other text goes to int.Parse and throws
				// if it is not numeric.
				string Minutos = GestorClase["AsignacionPRE"].Valor.ToString();
				if (string.IsNullOrEmpty(Minutos))
				{
					return 0;
				}
				return int.Parse(Minutos);
			}
		}

		public int MinutosAsignacionPOST
		{
			get
			{
				string Minutos = GestorClase["AsignacionPOST"].Valor.ToString();
				if (string.IsNullOrEmpty(Minutos))
				{
					return 0;
				}
				return int.Parse(Minutos);
			}
		}

		public bool Automatico
		{
			get
			{
				return (bool)GestorClase["Automatico"].Valor;
			}
		}

		
		private List<PREA_TipoIncidencia> _ListaTiposIncidencias;

		public List<PREA_TipoIncidencia> ListaTiposIncidencias
		{
			set
			{
				// GestorClase exists only after the constructor has run InitializeComponent, so
				// set this afterwards.
				_ListaTiposIncidencias = value;
				//Lo enlazamos a sus respectivas listas de valores.
				((PGNucleo.GestorClase.CampoCombo)GestorClase["tipoIncidencia"]).SetDataSource(_ListaTiposIncidencias.OrderBy(x => x.Nombre).ToList(), "Nombre", "");
			}
		}

		private List<PREA_TipoHora> _ListaTiposHora;

		public List<PREA_TipoHora> ListaTiposHora
		{
			set
			{
				// The list is also kept because Load binds it again to the two extra hour-type
				// combos.
				_ListaTiposHora = value;
				((PGNucleo.GestorClase.CampoCombo)GestorClase["tipoHora"]).SetDataSource(_ListaTiposHora.OrderBy(x => x.Nombre).ToList(), "Nombre", "");
			}
		}

		#endregion

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The fields are looked up by the Nombre strings assigned in InitializeComponent, so those
		/// keys must match exactly.
		/// </summary>
		private PGNucleo.GestorClase GestorClase;
		
		/// <summary>
		/// ValorCambiado is wired here but does nothing, so edits take effect only when
		/// CambiosMarca is read.
		/// </summary>
		private void OnCambioSeleccion(object sender, PGNucleo.GestorClase.Campo campo, EventArgs e)
		{
		}

		public FMarcasTipoJornada()
		{
			InitializeComponent();
		}

		private void FMarcasTipoJornada_Load(object sender, EventArgs e)
		{
			((PGNucleo.GestorClase.CampoCombo)GestorClase["tipoHoraPrevioJornada"]).SetDataSource(_ListaTiposHora.OrderBy(x => x.Nombre).ToList(), "Nombre", "");
			((PGNucleo.GestorClase.CampoCombo)GestorClase["tipoHoraFueraJornada"]).SetDataSource(_ListaTiposHora.OrderBy(x => x.Nombre).ToList(), "Nombre", "");
			// Only hour and minute are shown and read back. Example: 1890 lands on 07:30 of the
			// next day, and the getter uses just 07:30.
			GestorClase["Hora"].Valor = DateTime.Today.Date.AddMinutes(_CambiosMarca.Desplazamiento);
			// Integer division recovers the whole days: 1890 / 1440 = 1, which the getter adds
			// back as 1440.
			GestorClase["DiasSiguientes"].Valor = _CambiosMarca.Desplazamiento / 1440;
			GestorClase["tipoIncidencia"].Valor = _CambiosMarca.TipoIncidencia;
			GestorClase["tipoHora"].Valor = _CambiosMarca.TipoHora;
			// Stored as text to match the string parsing in MinutosAsignacionPRE and
			// MinutosAsignacionPOST.
			GestorClase["AsignacionPRE"].Valor = _CambiosMarca.MinutosAsignacionPRE.ToString();
			GestorClase["AsignacionPOST"].Valor = _CambiosMarca.MinutosAsignacionPOST.ToString();
			GestorClase["tipoHoraPrevioJornada"].Valor = _CambiosMarca.TipoHoraPrevioJornada;
			GestorClase["tipoHoraFueraJornada"].Valor = _CambiosMarca.TipoHoraFueraJornada;
			GestorClase["Automatico"].Valor = _CambiosMarca.Automatico;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds twelve GestorClase fields in display order, with labels, one time field, numeric
		/// fields, combos and a check.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMarcasTipoJornada));
			PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
			PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
			PGNucleo.GestorClase.CampoCombo campoCombo2 = new PGNucleo.GestorClase.CampoCombo();
			PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
			PGNucleo.GestorClase.CampoRotulo campoRotulo2 = new PGNucleo.GestorClase.CampoRotulo();
			PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoNumero campoNumero3 = new PGNucleo.GestorClase.CampoNumero();
			PGNucleo.GestorClase.CampoRotulo campoRotulo3 = new PGNucleo.GestorClase.CampoRotulo();
			PGNucleo.GestorClase.CampoCombo campoCombo3 = new PGNucleo.GestorClase.CampoCombo();
			PGNucleo.GestorClase.CampoCombo campoCombo4 = new PGNucleo.GestorClase.CampoCombo();
			this.GestorClase = new PGNucleo.GestorClase();
			((System.ComponentModel.ISupportInitialize)(this.GestorClase)).BeginInit();
			this.SuspendLayout();
			// 
			// GestorClase
			// 
			this.GestorClase.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.GestorClase.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(campoRotulo1, "campoRotulo1");
			campoRotulo1.Nombre = null;
			campoRotulo1.SeparacionVertical = 3;
			campoRotulo1.Tag = null;
			resources.ApplyResources(campoFecha1, "campoFecha1");
			campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.HoraMinutos;
			campoFecha1.Nombre = "Hora";
			campoFecha1.Obligatorio = true;
			campoFecha1.SeparacionVertical = 3;
			campoFecha1.Tag = null;
			campoFecha1.ValorInicial = new System.DateTime(2013, 5, 14, 0, 0, 0, 0);
			resources.ApplyResources(campoNumero1, "campoNumero1");
			campoNumero1.Maximo = null;
			campoNumero1.Minimo = null;
			campoNumero1.Nombre = "DiasSiguientes";
			campoNumero1.Obligatorio = true;
			campoNumero1.PermitirNegativos = false;
			campoNumero1.SeparacionVertical = 3;
			campoNumero1.SeparadorMAC = ':';
			campoNumero1.Tag = null;
			campoNumero1.Tamano = 1;
			campoNumero1.ValorInicial = null;
			campoCombo1.DisplayMember = "";
			resources.ApplyResources(campoCombo1, "campoCombo1");
			campoCombo1.Nombre = "tipoIncidencia";
			campoCombo1.Obligatorio = true;
			campoCombo1.SeparacionVertical = 3;
			campoCombo1.Tag = null;
			campoCombo1.ValueMember = "";
			campoCombo2.DisplayMember = "";
			resources.ApplyResources(campoCombo2, "campoCombo2");
			campoCombo2.Nombre = "tipoHora";
			campoCombo2.SeparacionVertical = 3;
			campoCombo2.Tag = null;
			campoCombo2.ValueMember = "";
			resources.ApplyResources(campoCheck1, "campoCheck1");
			campoCheck1.Nombre = "Automatico";
			campoCheck1.SeparacionVertical = 3;
			campoCheck1.Tag = null;
			campoCheck1.ValorInicial = false;
			resources.ApplyResources(campoRotulo2, "campoRotulo2");
			campoRotulo2.Nombre = null;
			campoRotulo2.SeparacionVertical = 3;
			campoRotulo2.Tag = null;
			resources.ApplyResources(campoNumero2, "campoNumero2");
			campoNumero2.Maximo = null;
			campoNumero2.Minimo = null;
			campoNumero2.Nombre = "AsignacionPRE";
			campoNumero2.Obligatorio = true;
			campoNumero2.PermitirNegativos = false;
			campoNumero2.SeparacionVertical = 3;
			campoNumero2.SeparadorMAC = ':';
			campoNumero2.Tag = null;
			campoNumero2.ValorInicial = null;
			resources.ApplyResources(campoNumero3, "campoNumero3");
			campoNumero3.Maximo = null;
			campoNumero3.Minimo = null;
			campoNumero3.Nombre = "AsignacionPOST";
			campoNumero3.Obligatorio = true;
			campoNumero3.PermitirNegativos = false;
			campoNumero3.SeparacionVertical = 3;
			campoNumero3.SeparadorMAC = ':';
			campoNumero3.Tag = null;
			campoNumero3.ValorInicial = null;
			resources.ApplyResources(campoRotulo3, "campoRotulo3");
			campoRotulo3.Nombre = null;
			campoRotulo3.SeparacionVertical = 3;
			campoRotulo3.Tag = null;
			campoCombo3.DisplayMember = "";
			resources.ApplyResources(campoCombo3, "campoCombo3");
			campoCombo3.Nombre = "tipoHoraPrevioJornada";
			campoCombo3.SeparacionVertical = 3;
			campoCombo3.Tag = null;
			campoCombo3.ValueMember = "";
			campoCombo4.DisplayMember = "";
			resources.ApplyResources(campoCombo4, "campoCombo4");
			campoCombo4.Nombre = "tipoHoraFueraJornada";
			campoCombo4.SeparacionVertical = 3;
			campoCombo4.Tag = null;
			campoCombo4.ValueMember = "";
			this.GestorClase.Configuracion.Add(campoRotulo1);
			this.GestorClase.Configuracion.Add(campoFecha1);
			this.GestorClase.Configuracion.Add(campoNumero1);
			this.GestorClase.Configuracion.Add(campoCombo1);
			this.GestorClase.Configuracion.Add(campoCombo2);
			this.GestorClase.Configuracion.Add(campoCheck1);
			this.GestorClase.Configuracion.Add(campoRotulo2);
			this.GestorClase.Configuracion.Add(campoNumero2);
			this.GestorClase.Configuracion.Add(campoNumero3);
			this.GestorClase.Configuracion.Add(campoRotulo3);
			this.GestorClase.Configuracion.Add(campoCombo3);
			this.GestorClase.Configuracion.Add(campoCombo4);
			resources.ApplyResources(this.GestorClase, "GestorClase");
			this.GestorClase.ImagenCabecera = null;
			this.GestorClase.MostrarCabecera = false;
			this.GestorClase.MostrarColumnaChecks = false;
			this.GestorClase.Name = "GestorClase";
			this.GestorClase.OrigenDatos = null;
			this.GestorClase.SeparacionCabecera = 13;
			this.GestorClase.SeparacionVertical = 3;
			this.GestorClase.SoloLectura = false;
			this.GestorClase.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this.OnCambioSeleccion);
			// 
			// FMarcasTipoJornada
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.GestorClase);
			this.Name = "FMarcasTipoJornada";
			this.Load += new System.EventHandler(this.FMarcasTipoJornada_Load);
			((System.ComponentModel.ISupportInitialize)(this.GestorClase)).EndInit();
			this.ResumeLayout(false);
		}
	}
}

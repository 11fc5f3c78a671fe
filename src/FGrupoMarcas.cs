using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ProcesadorFichajesLib;
using BD;
using PGNucleo;
using PGNucleo.Controles;


namespace Modulo_ControlPresencia
{
	public partial class FGrupoMarcas : global::ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		/// <summary>
		/// Obtiene/establece el grupo de marca para editar
		/// </summary>
		public CambiosGrupo GrupoMarcas
		{
			get
			{
				if (_GrupoMarcas == null)
				{
					_GrupoMarcas = new CambiosGrupo();
				}
				// Each read copies the current name and main flag from the form fields into the
				// group, so callers always get what is on screen, not the value that was assigned.
				_GrupoMarcas.Nombre = GestorClase["Nombre"].Valor.ToString();
				_GrupoMarcas.Principal = (bool)GestorClase["Principal"].Valor;
				return _GrupoMarcas;
			}
			set
			{
				_GrupoMarcas = value;
			}
		}
		private CambiosGrupo _GrupoMarcas;

		/// <summary>
		/// Obtiene o establece la lista de cambios de la clase
		/// </summary>
		public List<CambiosMarca> ListaCambiosMarcas { get; set; }

		/// <summary>
		/// Obtiene la lista de cambios de las jornadas solo del grupo que se está editando
		/// </summary>
		private List<CambiosMarca> _ListaCambiosMarcasGrupo
		{
			get
			{
				// Filters on _GrupoMarcas, so the group must be assigned before this is read; a
				// null group throws here.
				return ListaCambiosMarcas.Where(x => x.IdGrupo == _GrupoMarcas.Identificador).ToList();
			}
		}

		/// <summary>
		/// Obtiene o establece la lista de tipos de hora.
		/// </summary>
		public List<PREA_TipoHora> ListaTiposHora { get; set; }

		/// <summary>
		/// Obtiene/establece la lista de tipos de incidencias.
		/// </summary>
		public List<PREA_TipoIncidencia> ListaTiposIncidencias { get; set; }

		/// <summary>
		/// Obtiene o establece la conexión con la base de datos.
		/// </summary>
		public BDDataContext ConexionDatos { get; set; }

		/// <summary>
		/// Actualiza el contenido de la pantalla.
		/// </summary>
		private void ActualizarContenido()
		{
			_CtrlListaMarcas.Rows.Clear();
			// With no group there is nothing to show; the grid stays empty and the fields keep
			// their previous values.
			if (_GrupoMarcas == null) return;
			GestorClase["Nombre"].Valor = _GrupoMarcas.Nombre;
			GestorClase["Principal"].Valor = _GrupoMarcas.Principal;
			ActualizarContenidoLista();
		}

		/// <summary>
		/// Actualiza el contenido de la lista deslizante (sólo de las marcas).
		/// </summary>
		private void ActualizarContenidoLista()
		{
			// Primero: limpiamos la lista:
			_CtrlListaMarcas.Rows.Clear();

			// Segundo: insertamos los datos
			foreach (CambiosMarca cambiosMarca in _ListaCambiosMarcasGrupo.OrderBy(x => x.Desplazamiento))
			{
				// The list source is already filtered to this group, so the real filter here is
				// skipping marks flagged for deletion; deleted marks stay in ListaCambiosMarcas so
				// the caller still sees the removal.
				if (_GrupoMarcas.Identificador == cambiosMarca.IdGrupo && cambiosMarca.Accion != CambiosMarca.TipoAccion.Eliminar)
				{
					int indice = _CtrlListaMarcas.Rows.Add();
					string textoExtra = "";
					int desplazamiento = cambiosMarca.Desplazamiento;
					// Desplazamiento is minutes from the start of the day; values of a day or more
					// show a day suffix, e.g. 1530 shows as "01:30 (+1)".
					if (desplazamiento >= 60 * 24)
					{
						textoExtra = "(+" + (desplazamiento / (60 * 24)).ToString() + ")";
						desplazamiento %= 60 * 24;
					}
					_CtrlListaMarcas.Rows[indice].Tag = cambiosMarca;
					_CtrlListaMarcas.Rows[indice].Cells[0].Value = string.Format("{0:D2}:{1:D2} {2}", desplazamiento / 60, desplazamiento % 60, textoExtra);
					_CtrlListaMarcas.Rows[indice].Cells[1].Value = cambiosMarca.TipoIncidencia.Nombre;
					if (cambiosMarca.TipoHora != null)
					{
						_CtrlListaMarcas.Rows[indice].Cells[2].Value = cambiosMarca.TipoHora.Nombre;
					}
					// The window is computed from the full offset, so PRE and POST can cross
					// midnight; HH:mm drops the day, e.g. offset 30 with PRE 60 shows "23:30 -
					// ...".
					DateTime fechaBase = DateTime.Today.Date.AddMinutes(cambiosMarca.Desplazamiento);
					_CtrlListaMarcas.Rows[indice].Cells[3].Value = string.Format("{0} - {1}",
						fechaBase.AddMinutes(-1 * cambiosMarca.MinutosAsignacionPRE).ToString("HH:mm"),
						fechaBase.AddMinutes(cambiosMarca.MinutosAsignacionPOST).ToString("HH:mm"));
				}
			}
		}

		/// <summary>
		/// Constructor de la clase.
		/// </summary>
		public FGrupoMarcas()
		{
			InitializeComponent();
			_GrupoMarcas = null;
			ListaCambiosMarcas = new List<CambiosMarca>();
		}

		/// <summary>
		/// Elimina la marca seleccionada del grupo de marcas.
		/// </summary>
		/// <param name="sender">Objeto que ha lanzado el evento.</param>
		private void OnPulsadoEliminarMarca(object sender)
		{
			if (_CtrlListaMarcas.CurrentRow == null)
			{
				PGMessageBox.Error(Properties.Resources.FTipoJornada_SeleccionaLaMarcaAEliminar);
				return;
			}
			if (PGMessageBox.Preguntar(Properties.Resources.FTipoJornada_QuieresEliminarLaMarcaSeleccionada) == false)
			{
				return;
			}
			// Marcamos la marca seleccionada como eliminada:
			((CambiosMarca)_CtrlListaMarcas.CurrentRow.Tag).Accion = CambiosMarca.TipoAccion.Eliminar;
			// Actualizamos contenido:
			ActualizarContenidoLista();
		}

		/// <summary>
		/// Ventana de edición de una marca de grupo de marcas.
		/// </summary>
		/// <param name="sender">Objeto que ha lanzado el evento.</param>
		private void OnPulsadoEditarMarca(object sender)
		{
			if (_CtrlListaMarcas.CurrentRow == null)
			{
				PGMessageBox.Error(Properties.Resources.FTipoJornada_SeleccionaLaMarcaAEditar);
				return;
			}
			CambiosMarca cambiosMarca = (CambiosMarca)_CtrlListaMarcas.CurrentRow.Tag;
			FMarcasTipoJornada fMarcaTipoJornada = new FMarcasTipoJornada
			{
				ListaTiposIncidencias = this.ListaTiposIncidencias,
				ListaTiposHora = this.ListaTiposHora,
				CambiosMarca = cambiosMarca
			};
			using (PGDialogoModal dialogo = new PGDialogoModal())
			{
				dialogo.OnAceptar += OnPulsadoAceptarGestionandoMarcaTipoJornada;
				if (dialogo.Mostrar(Properties.Resources.FTipoJornada_GestionandoMarcas, "", fMarcaTipoJornada))
				{
					// The edit dialog receives the same object, so the list entry already holds
					// the edits; only the action flag has to be set.
					cambiosMarca = fMarcaTipoJornada.CambiosMarca;
					// An edit sets Modificar; a mark added in this session stays Insertar, since
					// the Accion setter only lets Insertar turn into Eliminar.
					cambiosMarca.Accion = CambiosMarca.TipoAccion.Modificar;
					ActualizarContenidoLista();
				}
			}
		}

		/// <summary>
		/// Ventana de edición de una nueva marca.
		/// </summary>
		/// <param name="sender"></param>
		private void OnPulsadoNuevaMarca(object sender)
		{
			
			FMarcasTipoJornada fMarcaTipoJornada = new FMarcasTipoJornada
			{
				ListaTiposIncidencias = this.ListaTiposIncidencias,
				ListaTiposHora = this.ListaTiposHora
			};
			CambiosMarca cambiosMarca = new CambiosMarca();
			// A form opened without a group creates it here, as the GrupoMarcas property does.
			_GrupoMarcas ??= new CambiosGrupo();
			// A new mark takes the current group's id so that it passes the group filter once it
			// is added to the shared list.
			cambiosMarca.IdGrupo = _GrupoMarcas.Identificador;
			fMarcaTipoJornada.CambiosMarca = cambiosMarca;
			using (PGDialogoModal dialogo = new PGDialogoModal())
			{
				dialogo.OnAceptar += OnPulsadoAceptarGestionandoMarcaTipoJornada;
				if (dialogo.Mostrar(Properties.Resources.FTipoJornada_NuevaMarca, "", fMarcaTipoJornada))
				{
					cambiosMarca = fMarcaTipoJornada.CambiosMarca;
					cambiosMarca.Accion = CambiosMarca.TipoAccion.Insertar;
					// Only accepted marks are added; cancelling the dialog leaves the shared list
					// untouched.
					ListaCambiosMarcas.Add(cambiosMarca);
					ActualizarContenidoLista();
				}
			}
		}

		/// <summary>
		/// Realiza la validación del formulario.
		/// </summary>
		private bool OnPulsadoAceptarGestionandoMarcaTipoJornada(object sender)
		{
			// Validation for both the new-mark and edit dialogs; returning false keeps the dialog
			// open.
			FMarcasTipoJornada fMarcaTipoJornada = (sender as PGDialogoModal).Control as FMarcasTipoJornada;
			PREA_TipoIncidencia incidencia = fMarcaTipoJornada.TipoIncidencia;
			// Validamos:
			if (incidencia == null)
			{
				PGMessageBox.Error(Properties.Resources.Clases_SeleccioneUnTipoDeIncidencia);
				return false;
			}
			// Incidents whose action id is 4 may have no hour type; every other incident needs
			// one.
			if (incidencia.PREA_TipoAccion.ID != 4 && fMarcaTipoJornada.TipoHora == null)
			{
				PGMessageBox.Error(Properties.Resources.FTipoJornada_SeleccionaUnTipoDeHora);
				return false;
			}
			if (fMarcaTipoJornada.MinutosAsignacionPRE < 0 || fMarcaTipoJornada.MinutosAsignacionPOST < 0)
			{
				PGMessageBox.Error(Properties.Resources.FTipoJornada_LosMinutosDeAsignacionDebenSerPositivos);
				return false;
			}
			// Together with the check above, both assignment windows must be at least one minute.
			if (fMarcaTipoJornada.MinutosAsignacionPRE == 0 || fMarcaTipoJornada.MinutosAsignacionPOST == 0)
			{
				PGMessageBox.Error(Properties.Resources.FTipoJornada_LosMinutosDeAsignacionNoPuedeSerCero);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Carga del formulario.
		/// </summary>
		/// <param name="sender">Objeto que ha lanzado el evento.</param>
		/// <param name="e">Parámetros del evento.</param>
		private void FGrupoMarcas_Load(object sender, EventArgs e)
		{
			ActualizarContenido();
		}

		public bool Validar()
		{
			if (!GestorClase.ValidarCampos())
				return false;
			try
			{
				// Uses the GrupoMarcas getter so the check sees the name and flag entered on
				// screen, and passes every group's changes, not only this group's; a validation
				// failure is shown through its exception message.
				VerificacionTipoJornada.ValidarMarcasTipoJornada(GrupoMarcas, ListaCambiosMarcas);
				return true;
			}
			catch (Exception ex)
			{
				PGMessageBox.Error(ex.Message);
				return false;
			}
		}
	}
}

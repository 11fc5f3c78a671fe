/*
 * Edits one processed punch of a worker and writes the edits back to the LINQ data context. The
 * Procesado setter fills the fields and rebuilds the "AsociadoCon" list of candidate expected
 * punches, so Trabajador and FichajesTeoricos must be set before it, and TiposIncidencias before
 * the incident combo is used. Inicializar only enables the incident-type handler. Validar and the
 * delete button only queue inserts and deletes on ConexionDatos; nothing here calls SubmitChanges,
 * and the container dialog is closed with OK after a delete.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo;
using ProcesadorFichajesLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PAComun;
using static PGNucleo.GestorClase;

namespace Modulo_ControlPresencia
{
    public partial class FGestionFichajeProcesado : KryptonForm
    {
        /// <summary>
        /// Holds the seven fields configured in the designer; every field here is looked up by its
        /// Nombre string, so renaming one there breaks these lookups at run time.
        /// </summary>
        public GestorClase _GestorClase;

        #region Propiedades

        private TRA_Trabajador _Trabajador;
        public TRA_Trabajador Trabajador
        {
            get { return _Trabajador; }
            set { _Trabajador = value; }
        }

        private FichajeProcesado _Procesado;
        public FichajeProcesado Procesado
        {
            get { return _Procesado; }
            // Assigning does more than store: it fills the fields and rebuilds the candidate list.
            // The value must not be null and must have a Real punch, since both are dereferenced.
            // Zero stands for "no incident type" and "no linked expected punch".
            set 
            {
                _Procesado = value;
                int idTipoIncidencia = 0;
                
                if (_Procesado.TipoIncidencia != null)
                {
                    idTipoIncidencia = _Procesado.TipoIncidencia.Identificador;
                }

                int idFichajeTeorico = 0;

                if (_Procesado.Teorico != null)
                {
                    idFichajeTeorico = _Procesado.Teorico.Identificador;
                }

                MostrarInfoFichajeProcesado(_Procesado);
                // Candidates are searched around the recorded time Real.Fecha, not around an
                // edited manual time.
                ActualizarListaFichajesTeoricos(idFichajeTeorico, _Procesado.Real.Fecha, idTipoIncidencia);

            }
        }

        private BDDataContext _ConexionDatos;
        public BDDataContext ConexionDatos
        {
            get { return _ConexionDatos; }
            set { _ConexionDatos = value; }
        }

        private PGDialogoModal _VentanaContenedor;
        public PGDialogoModal VentanaContenedor
        {
            get { return _VentanaContenedor; }
            set { _VentanaContenedor = value; }
        }

        /// <summary>
        /// Pool searched for candidates; when Trabajador is set it must not be null before
        /// Procesado is assigned, or the Where call throws.
        /// </summary>
        private List<FichajeTeorico> _FichajesTeoricos;
        public List<FichajeTeorico> FichajesTeoricos
        {
            get { return _FichajesTeoricos; }
            set { _FichajesTeoricos = value; }
        }

        /// <summary>
        /// While false, OnValorCambiadoTipoIncidencia returns at once; set only by Inicializar.
        /// </summary>
        private bool _FInicializado;


        private List<PREA_TipoIncidencia> _TiposIncidencias;
        public List<PREA_TipoIncidencia> TiposIncidencias
        {
            get { return _TiposIncidencias; }
            // Binds the combo to show Nombre and store ID, so the combo's Valor is an incident ID
            // that the rest of the form casts to int.
            set 
            { 
                _TiposIncidencias = value;

                ((CampoCombo)_GestorClase["TipoIncidencia"]).DataSource = _TiposIncidencias;
                ((CampoCombo)_GestorClase["TipoIncidencia"]).DisplayMember = "Nombre";
                ((CampoCombo)_GestorClase["TipoIncidencia"]).ValueMember = "ID";
            }
        }

        #endregion

        public FGestionFichajeProcesado()
        {
            InitializeComponent();

            // Both field handlers and the delete button are wired once here, before any data is
            // assigned.
            _GestorClase["TipoIncidencia"].ValorCambiado += OnValorCambiadoTipoIncidencia;
            _GestorClase["Deshabilitado"].ValorCambiado += OnCambiarEstadoDeshabilitado;
            ((CampoBoton)_GestorClase["EliminarFichaje"]).Click += OnPulsadoEliminar;
        }

        /// <summary>
        /// Offers at most two candidates: the nearest expected punch at or before the date and the
        /// nearest at or after it. Example: a punch at 08:05 of a type with expected punches of
        /// that type at 08:00 and 14:00 lists both, 08:00 first.
        /// </summary>
        private void ActualizarListaFichajesTeoricos(int idFichajeTeorico, DateTime fecha, int idTipoIncidencia)
        {
            // Without a worker the candidate list is left as it was.
            if (Trabajador == null)
            {
                return;
            }

            // Nearest expected punch of the same incident type (of any type with 0) at or before
            // the date, and nearest at or after. A punch at exactly the same time matches both, so
            // it can be listed twice.
            FichajeTeorico teoricoAnterior = _FichajesTeoricos.Where(x => x.Fecha <= fecha && (idTipoIncidencia == 0 || x.TipoIncidencia?.Identificador == idTipoIncidencia)).OrderByDescending(x => x.Fecha).FirstOrDefault();
            FichajeTeorico teoricoPosterior = _FichajesTeoricos.Where(x => x.Fecha >= fecha && (idTipoIncidencia == 0 || x.TipoIncidencia?.Identificador == idTipoIncidencia)).OrderBy(x => x.Fecha).FirstOrDefault();

            if (idTipoIncidencia != 0)
            {
                if (teoricoAnterior != null && teoricoAnterior.TipoIncidencia.Identificador != idTipoIncidencia)
                {
                    teoricoAnterior = null;
                }
                if (teoricoPosterior != null && teoricoPosterior.TipoIncidencia.Identificador != idTipoIncidencia)
                {
                    teoricoPosterior = null;
                }
            }

            List<FichajeTeorico> teoricos = new List<FichajeTeorico>();

            if (teoricoAnterior != null)
            {
                teoricos.Add(teoricoAnterior);
            }
            if (teoricoPosterior != null)
            {
                teoricos.Add(teoricoPosterior);
            }


            // Entry text is the incident name, the localized "at" word and the date as dd/MM/yyyy
            // HH:mm; the value is the expected punch's Identificador, which Validar looks up by
            // ID.
            List<ParCombo> listaValores = teoricos.Select(x => new ParCombo(x.TipoIncidencia?.Nombre + " " + Properties.Resources.FGestionFichajeProcesado_ALas + " " + x.Fecha.ToString("dd/MM/yyyy HH:mm"), x.Identificador)).ToList();
            
            ((CampoCombo)_GestorClase["AsociadoCon"]).DataSource = listaValores;
            ((CampoCombo)_GestorClase["AsociadoCon"]).DisplayMember = "Texto";
            ((CampoCombo)_GestorClase["AsociadoCon"]).ValueMember = "Valor";

            // With 0 nothing is selected, so an unlinked punch shows no candidate as chosen.
            if (idFichajeTeorico != 0)
            {
                _GestorClase["AsociadoCon"].Valor = idFichajeTeorico;
            }
            else
            {
                _GestorClase["AsociadoCon"].Valor = null;
            }
        }

        #region Interfaz


        /// <summary>
        /// A null punch leaves every field as it was.
        /// </summary>
        private void MostrarInfoFichajeProcesado(FichajeProcesado fichaje)
        {
            if (fichaje != null)
            {
                // With no stored PREA_Fichaje behind the real punch, both date fields and the
                // delete button are hidden.
                if (fichaje.Real.Parametro == null)
                {
                    _GestorClase["FechaReal"].Visible = false;
                    _GestorClase["FechaManual"].Visible = false;
                    _GestorClase["EliminarFichaje"].Visible = false;
                }
                else
                {
                    // A manual punch shows the editable date and the delete button; any other
                    // shows the read-only date only.
                    _GestorClase["FechaReal"].Visible = !((PREA_Fichaje)fichaje.Real.Parametro).EsFichajeManual;
                    _GestorClase["FechaManual"].Visible = ((PREA_Fichaje)fichaje.Real.Parametro).EsFichajeManual;
                    _GestorClase["EliminarFichaje"].Visible = ((PREA_Fichaje)fichaje.Real.Parametro).EsFichajeManual;
                }

                _GestorClase["FechaReal"].Valor = fichaje.Fecha;
                // Both date fields get the same value because Validar always reads FechaManual, so
                // for a non-manual punch it writes back the date shown here.
                _GestorClase["FechaManual"].Valor = fichaje.Fecha;

                if (fichaje.TipoIncidencia == null)
                {
                    _GestorClase["TipoIncidencia"].Valor = null;
                }
                else
                {
                    _GestorClase["TipoIncidencia"].Valor = fichaje.TipoIncidencia.Identificador;
                }

                _GestorClase["Deshabilitado"].Valor = fichaje.Real.Deshabilitado;

                // No manual relation means the link was made automatically.
                if (fichaje.RelacionManual == null)
                {
                    _GestorClase["TipoAsociacion"].Valor = Properties.Resources.FGestionPeriodosTrabajados_AsociadoAutomaticamente;
                }
                else
                {
                    _GestorClase["TipoAsociacion"].Valor = Properties.Resources.FGestionPeriodosTrabajados_AsociadoManualmente;
                }
            }
        }


        #endregion

        #region Metodos Publicos

        /// <summary>
        /// Succeeds only when both the worker and the incident types are set; otherwise the
        /// incident handler stays inactive.
        /// </summary>
        public void Inicializar()
        {

            if (_Trabajador == null || _TiposIncidencias == null){
                _FInicializado = false;
                return;
            }
            _FInicializado = true;

        }

        #endregion

        #region Controles

        /// <summary>
        /// Rebuilds the candidates for the newly chosen incident type and passes the current
        /// AsociadoCon value back so the selection is kept. For a manual punch the edited
        /// FechaManual time is used as the search point instead of the recorded time.
        /// </summary>
        public void OnValorCambiadoTipoIncidencia(object sender, Campo campo, EventArgs e)
        {
            if (!_FInicializado)
            {
                return;
            }

            DateTime fecha = _Procesado.Real.Fecha;

            if (_Procesado.EsManual)
            {
                fecha = (DateTime)((CampoFecha)_GestorClase["FechaManual"]).Valor;
            }

            int idTipoIncidencia = 0;

            if (((CampoCombo)_GestorClase["TipoIncidencia"]).Valor != null)
            {
                idTipoIncidencia = (int)((CampoCombo)_GestorClase["TipoIncidencia"]).Valor;
            }

            int idFichajeTeorico = 0;
            if (((CampoCombo)_GestorClase["AsociadoCon"]).Valor != null)
            {
                idFichajeTeorico = (int)((CampoCombo)_GestorClase["AsociadoCon"]).Valor;
            }

            ActualizarListaFichajesTeoricos(idFichajeTeorico, fecha, idTipoIncidencia);
        }

        /// <summary>
        /// Hides the association fields while the punch is disabled; Valor is cast to bool, so the
        /// check field must hold a value.
        /// </summary>
        private void OnCambiarEstadoDeshabilitado(object sender, Campo campo, EventArgs e)
        {
            bool deshabilitado = (bool)campo.Valor;

            _GestorClase["AsociadoCon"].Visible = !deshabilitado;
            _GestorClase["TipoAsociacion"].Visible = !deshabilitado;
        }

        /// <summary>
        /// Deletes the stored punch after the user confirms.
        /// </summary>
        private void OnPulsadoEliminar(object sender, CampoBoton campo, EventArgs e)
        {

            if (_Procesado.Real == null)
            {
                return;
            }

            // Reloads the punch from the data context by the ID of the entity stored in Parametro,
            // so the delete acts on a tracked row.
            PREA_Fichaje fichaje = _ConexionDatos.PREA_Fichajes.FirstOrDefault(x => x.ID == ((PREA_Fichaje)_Procesado.Real.Parametro).ID);

            if (fichaje == null)
            {
                return;
            }

            bool eliminar = PGMessageBox.Preguntar(Properties.Resources.FGestionFichajeProcesado_QuieresEliminarElFichajeSeleccionado);

            if (!eliminar)
            {
                return;
            }


            // The link rows are queued with the punch so no link is left pointing at the deleted
            // punch.
            if (fichaje.PREA_Fichaje_FichajeTeoricos.Count > 0)
            {
                _ConexionDatos.PREA_Fichaje_FichajeTeoricos.DeleteAllOnSubmit(fichaje.PREA_Fichaje_FichajeTeoricos);
            }

            _ConexionDatos.PREA_Fichajes.DeleteOnSubmit(fichaje);

            // The container closes with OK after the deletes are only queued.
            _VentanaContenedor.DialogResult = DialogResult.OK;
            _VentanaContenedor.Close();

            this.Close();
        }

        #endregion


        /// <summary>
        /// Copies the edited date, incident type, disabled flag and link into the PREA_Fichaje
        /// entity. It returns true in every case, including when no punch is loaded.
        /// </summary>
        public bool Validar()
        {

            FichajeProcesado procesado = _Procesado;

            if (procesado == null)
            {
                return true;
            }

            PREA_Fichaje fichajeReal = (PREA_Fichaje)procesado.Real.Parametro;

            int idFichajeTeorico = 0;
            if (((CampoCombo)_GestorClase["AsociadoCon"]).Valor != null)
            {
                idFichajeTeorico = (int)((CampoCombo)_GestorClase["AsociadoCon"]).Valor;
            }

            // The manual date is written even for a non-manual punch, which holds the date shown
            // by MostrarInfoFichajeProcesado.
            DateTime nuevaFecha = (DateTime)((CampoFecha)_GestorClase["FechaManual"]).Valor;
            fichajeReal.Fecha = nuevaFecha;

            PREA_FichajeTeorico fichajeTeorico = null;
            if (idFichajeTeorico != 0)
            {
                fichajeTeorico = _ConexionDatos.PREA_FichajeTeoricos.FirstOrDefault(x => x.ID == idFichajeTeorico);
            }


            int idIncidencia = 0;
            if (((CampoCombo)_GestorClase["TipoIncidencia"]).Valor != null)
            {
                idIncidencia = (int)((CampoCombo)_GestorClase["TipoIncidencia"]).Valor;
            }

            // FirstOrDefault gives null when no type has that ID, which clears the incident on the
            // punch.
            fichajeReal.PREA_TipoIncidencia = _TiposIncidencias.FirstOrDefault(x => x.ID == idIncidencia);

            // The existing links of this real punch to theoretical punches; they are dropped below
            // when the association changes, is cleared or the punch is disabled.
            List<PREA_Fichaje_FichajeTeorico> relacionesActuales = _ConexionDatos.PREA_Fichaje_FichajeTeoricos.Where(x => x.IDFichajeReal == fichajeReal.ID).ToList();

            // True only when a candidate is chosen and it differs from the current link, or there
            // was no link before.
            bool hayCambios = false;

            if (procesado.Teorico == null)
            {
                if (fichajeTeorico != null)
                {
                    hayCambios = true;
                }
            }
            else
            {
                // Clearing the association (fichajeTeorico null) never counts as a change, so in
                // that case no new link is inserted and the existing links are dropped below.
                if (fichajeTeorico != null && ((PREA_FichajeTeorico)procesado.Teorico.Parametro).ID != fichajeTeorico.ID)
                {
                    hayCambios = true;
                }
            }

            // Read before the deletions because a disabled punch loses all its links.
            fichajeReal.Deshabilitado = (bool)((CampoCheck)_GestorClase["Deshabilitado"]).Valor;

            // Example: linked to A, user picks B: links removed and B inserted below. User keeps
            // A: links kept. Selection cleared: links removed, none added.
            if (hayCambios || fichajeTeorico == null || fichajeReal.Deshabilitado)
                _ConexionDatos.PREA_Fichaje_FichajeTeoricos.DeleteAllOnSubmit(relacionesActuales);

            if (hayCambios)
            {
                // A disabled punch gets no new link, even when the choice changed.
                if (fichajeReal.Deshabilitado == false)
                {
                    PREA_Fichaje_FichajeTeorico relacion = new PREA_Fichaje_FichajeTeorico();

                    relacion.EsFichajeManual = true;
                    relacion.PREA_Fichaje = fichajeReal;
                    relacion.PREA_FichajeTeorico = fichajeTeorico;

                    // Marked as manual so MostrarInfoFichajeProcesado can show the association as
                    // made by hand.
                    _ConexionDatos.PREA_Fichaje_FichajeTeoricos.InsertOnSubmit(relacion);

                }
            }

            return true;
        }
    }
}

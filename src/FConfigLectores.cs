/*
 * Edits, for one PAC_Persona, the settings of five reader kinds, each shown on its own navigator
 * page through a GestorClase panel bound to a per-person record reached from Persona. On Load,
 * each Load* method finds or creates its record, queuing an insert on DC when it is new, then
 * binds it as the panel's data source and writes it into the controls. The host then calls
 * Validar, which runs four Validar* checks in turn and stops at the first failure. After that it
 * calls LeerDatosDeControles, which copies the controls back into the records and queues deletes
 * for records left with no identification method. Nothing is submitted here: inserts and deletes
 * are only queued on DC, so Persona and DC must be set before the form loads, and the caller
 * decides whether to call SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_ControlPresencia.VentanasAcciones;

namespace Modulo_ControlPresencia
{
    public partial class FConfigLectores : KryptonForm
    {
        /// <summary>
        /// Person being configured. Most methods dereference it without a null check, so it must be
        /// assigned before the form is shown; only the Mostrar* helpers guard against null.
        /// </summary>
        public BD.PAC_Persona Persona { get; set; }
        /// <summary>
        /// Data context on which new reader records and fingerprints are queued with InsertOnSubmit
        /// and DeleteOnSubmit. The form never submits, so the caller keeps or discards the queued
        /// changes.
        /// </summary>
        public BD.BDDataContext DC { get; set; }

        /// <summary>
        /// Only builds the controls. Binding to Persona waits until the Load event, so both
        /// properties may be set after construction as long as that happens before Show or
        /// ShowDialog.
        /// </summary>
        public FConfigLectores()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides or shows the _PaginaVirdi page only. LoadVirdi, ValidarVirdi and
        /// LeerDatosDeControlesVirdi still run on the hidden panel's values.
        /// </summary>
        public bool MostrarConfigLectoresVirdi
        {
            get { return _PaginaVirdi.Visible; }
            set { _PaginaVirdi.Visible = value; }
        }

        /// <summary>
        /// Runs the checks in the order _GCVirdi, _GCZKTeco, _GCKimaldi, _GCXPass2. Each failing
        /// check shows its own message and returns false, so at most one message appears per call;
        /// the _GCZKTecoProfaceX panel has no check. The checks read the panels' current control
        /// values, so this can run before LeerDatosDeControles copies them into the records.
        /// </summary>
        public bool Validar()
        {
            if (!ValidarVirdi())
                return false;

            if (!ValidarZKTeco())
                return false;

            if (!ValidarKimaldi())
                return false;

            if (!ValidarXPass2())
                return false;

            return true;
        }

        /// <summary>
        /// Each block runs only if its record exists. The Load methods create any missing record,
        /// so after a normal Load all five run. Call this only after Validar has returned true.
        /// </summary>
        public void LeerDatosDeControles()
        {
            if (Persona.VIR_Persona != null)
                this.LeerDatosDeControlesVirdi();

            if (Persona.ZK_Persona != null)
                this.LeerDatosDeControlesZKTeco();

            if (Persona.KIM_Persona != null)
                this.LeerDatosDeControlesKimaldi();

            if (Persona.ZK_ProfaceX_Personas != null)
                this.LeerDatosDeControlesProfaceX();

            if (Persona.SUP_Persona != null)
                LeerDatosDeControlesXPass2();
        }

        /// <summary>
        /// Each loader binds its own panel and record, and no loader reads another's result. This
        /// handler is also the point where missing records are created and queued for insert.
        /// </summary>
        private void FConfigLectores_Load(object sender, EventArgs e)
        {
            this.LoadVirdi();
            this.LoadZKTeco();
            this.LoadKimaldi();
            this.LoadZKTecoProfaceX();
            this.LoadSupremaXPass2();
        }

        #region Config Virdi

        /// <summary>
        /// A missing VIR_Persona is created with every flag false and attached to Persona before
        /// InsertOnSubmit, so the binding below always has a record to show.
        /// </summary>
        private void LoadVirdi()
        {
            if (Persona.VIR_Persona == null)
            {

                BD.VIR_Persona persona = new BD.VIR_Persona();
                persona.AltaDiferida = false;
                persona.EsAdministradorVirdi = false;
                persona.FichajeConHuella = false;
                persona.FichajeConPIN = false;
                persona.FichajeConTarjeta = false;
                persona.UsarTodosMecanismos = false;

                Persona.VIR_Persona = persona;

                this.DC.VIR_Personas.InsertOnSubmit(persona);

            }

            // Prepends ten spaces to the existing label text, shifting it right under the PIN
            // option. This runs once per Load, so the label is not padded twice.
            _GCVirdi["PIN_CodigoUsuario"].Etiqueta = "          " + _GCVirdi["PIN_CodigoUsuario"].Etiqueta;

            (_GCVirdi["UsarTodosMecanismos"] as PGNucleo.GestorClase.CampoCheck).TextoCheck = "En cada identificación usar todos los mecanismos seleccionados";
            (_GCVirdi["FichajeConHuella"] as PGNucleo.GestorClase.CampoCheck).TextoCheck = "Identificación mediante huella";
            (_GCVirdi["FichajeConTarjeta"] as PGNucleo.GestorClase.CampoCheck).TextoCheck = "Identificación mediante Tarjeta RFID";
            (_GCVirdi["FichajeConPIN"] as PGNucleo.GestorClase.CampoCheck).TextoCheck = "Identificación mediante PIN";

            // Binding must follow the record creation above. EscribirDatosEnControles then pushes
            // the record's flags into the checkboxes declared in the designer.
            _GCVirdi.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.VIR_Persona), Persona.VIR_Persona);
            _GCVirdi.EscribirDatosEnControles();

            // Fills the grid from Persona.VIR_Huellas, which is separate from the VIR_Persona
            // record.
            this.RellenarListaHuellas();

            // CodigoAltaDiferida and the two PIN_ fields are display-only labels computed from
            // Persona. They are filled here from the loaded flags and are later kept in step by
            // _GCVirdi_ValorCambiado.
            this.MostrarCodigoAlta(Persona.VIR_Persona.AltaDiferida);
            this.MostrarInfoAccesoPIN(Persona.VIR_Persona.FichajeConPIN);
        }

        /// <summary>
        /// Copies the checkbox values into Persona.VIR_Persona. The record is detached and queued
        /// for delete when huella, PIN and tarjeta are all off, so a person with no method keeps no
        /// VIR_Persona row.
        /// </summary>
        private void LeerDatosDeControlesVirdi()
        {
            _GCVirdi.LeerDatosDeControles();

            if ((!Persona.VIR_Persona.FichajeConHuella) && (!Persona.VIR_Persona.FichajeConPIN) && (!Persona.VIR_Persona.FichajeConTarjeta))
            {
                VIR_Persona persona = Persona.VIR_Persona;

                persona.PAC_Persona = null;

                this.DC.VIR_Personas.DeleteOnSubmit(persona);
            }


            // Si se seleccionó el alta diferido las huellas no las usara para el fichaje (en el caso de que
            // las quisiera usar también para el fichaje comentar estas lineas de codigo).
            if ((bool)_GCVirdi["AltaDiferida"].Valor)
            {
                // The loop always takes First() and relies on EliminarHuella detaching the
                // fingerprint so that it leaves Persona.VIR_Huellas; otherwise Count would never
                // drop and the loop would not end.
                while (this.Persona.VIR_Huellas.Count > 0)
                    this.EliminarHuella(this.Persona.VIR_Huellas.First());
            }
        }

        /// <summary>
        /// Checks are tried in order and the first failure returns false. Example: AltaDiferida on
        /// with FichajeConHuella off stops at the first check, before any question is asked.
        /// </summary>
        private bool ValidarVirdi()
        {
            if (((bool)_GCVirdi["AltaDiferida"].Valor) && (!(bool)_GCVirdi["FichajeConHuella"].Valor))
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_SiQuiereRealizarUnAltaDiferidaTieneQueSeleccio_Etc);
                return false;
            }

            // When deferred enrollment is chosen and fingerprints already exist, the user must
            // confirm their removal. Answering no cancels the whole validation, and the actual
            // removal happens later in LeerDatosDeControlesVirdi.
            if (((bool)_GCVirdi["AltaDiferida"].Valor) && (this.Persona.VIR_Huellas.Count > 0) && (!PGMessageBox.Preguntar(Properties.Resources.FVirdiConfig_AntesDeRealizarElAltaDiferidaSeEliminaranLasHu_Etc)))
                return false;

            // Fingerprint identification needs at least one registered fingerprint unless deferred
            // enrollment is on, in which case fingerprints are expected to be captured later.
            if (((bool)_GCVirdi["FichajeConHuella"].Valor) && (!(bool)_GCVirdi["AltaDiferida"].Valor) && (this.Persona.VIR_Huellas.Count == 0))
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConHuellaPorqueNoH_Etc);
                return false;
            }

            // PIN identification needs a non-empty Persona.PIN; both null and "" are rejected.
            if ((bool)_GCVirdi["FichajeConPIN"].Valor && (string.IsNullOrEmpty(Persona.PIN)))
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConPINPorqueElTrab_Etc);
                return false;
            }


            // Card identification accepts any resource of type TarjetaRFID or TarjetaVirdi. The
            // _GCZKTeco and Kimaldi checks accept only TarjetaRFID.
            if ((bool)_GCVirdi["FichajeConTarjeta"].Valor)
            {
                if (this.Persona.REC_Recursos.Where((x => x.IDTipoRecurso == (int)PGA.EnumREC_TipoRecurso.TarjetaRFID || x.IDTipoRecurso == (int)PGA.EnumREC_TipoRecurso.TarjetaVirdi)).Count() == 0)
                {
                    PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConTarjetaRFIDPorq_Etc);
                    return false;
                }
            }

            // All three methods together are rejected, while any one or two pass. With none
            // selected, validation succeeds and LeerDatosDeControlesVirdi deletes the record.
            if (((bool)_GCVirdi["FichajeConPIN"].Valor)
                && ((bool)_GCVirdi["FichajeConTarjeta"].Valor)
                && ((bool)_GCVirdi["FichajeConHuella"].Valor))
            {
                PGMessageBox.Avisar("Solo se puede seleccionar dos mecanismos de identificación");
                return false;
            }

            return true;
        }

        /// <summary>
        /// The code is Persona.ID zero-padded to eight digits, for example ID 42 gives "00000042".
        /// It is cleared to "" when deferred enrollment is off.
        /// </summary>
        private void MostrarCodigoAlta(bool mostrar)
        {
            if (Persona == null) return;

            if (mostrar)
                _GCVirdi["CodigoAltaDiferida"].Valor = String.Format("{0:D8}", Persona.ID);
            else
                _GCVirdi["CodigoAltaDiferida"].Valor = "";
        }

        /// <summary>
        /// The user code is the same eight-digit ID as the enrollment code. The PIN label shows
        /// Persona.PIN, or a resource message when the person has none; both are cleared when PIN
        /// identification is off.
        /// </summary>
        private void MostrarInfoAccesoPIN(bool mostrar)
        {
            if (Persona == null) return;

            if (mostrar)
            {
                _GCVirdi["PIN_CodigoUsuario"].Valor = String.Format("{0:D8}", Persona.ID);
                if (string.IsNullOrEmpty(Persona.PIN))
                    _GCVirdi["PIN_PIN"].Valor = Properties.Resources.FConfigLectores_ElTrabajadorNoTienePIN;
                else
                    _GCVirdi["PIN_PIN"].Valor = Persona.PIN;
            }
            else
            {
                _GCVirdi["PIN_CodigoUsuario"].Valor = "";
                _GCVirdi["PIN_PIN"].Valor = "";
            }
        }

        /// <summary>
        /// In this numbering, 1 to 5 and 6 to 10 name the same five fingers in the same order; for
        /// example, 2 and 7 both give the index finger. Any other value, including 0, gives the
        /// unidentified text.
        /// </summary>
        private string DarNombreDedo(int fingerID)
        {
            string result;

            switch (fingerID)
            {
                case 1:
                case 6: result = Properties.Resources.FVirdiConfig_Pulgar; break;
                case 2:
                case 7: result = Properties.Resources.FVirdiConfig_Indice; break;
                case 3:
                case 8: result = Properties.Resources.FVirdiConfig_Corazon; break;
                case 4:
                case 9: result = Properties.Resources.FVirdiConfig_Anular; break;
                case 5:
                case 10: result = Properties.Resources.FVirdiConfig_Menique; break;
                default: result = Properties.Resources.FVirdiConfig_DedoNoIdentificado; break;
            }

            return result;
        }

        /// <summary>
        /// Values 1 to 5 map to the right hand and 6 to 10 to the left. With DarNombreDedo, 7 reads
        /// as index finger, left hand.
        /// </summary>
        private string DarNombreManoDedo(int fingerID)
        {
            switch (fingerID)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5: return Properties.Resources.FVirdiConfig_ManoDerecha;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10: return Properties.Resources.FVirdiConfig_ManoIzquierda;

                default: return Properties.Resources.FVirdiConfig_ManoNoIdentificada;
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call. Each row's Tag holds its VIR_Huella, which
        /// is what the delete handler reads back.
        /// </summary>
        private void RellenarListaHuellas()
        {
            _DGVHuellas.VaciarLista();
            foreach (VIR_Huella h in Persona.VIR_Huellas)
            {
                DataGridViewRow f = _DGVHuellas.NuevaFila();
                f.Tag = h;
                f.Cells[0].Value = DarNombreDedo(h.FingerID);
                f.Cells[1].Value = DarNombreManoDedo(h.FingerID);

            }
        }

        /// <summary>
        /// Keeps the computed labels in step with the checkboxes as the user clicks, without
        /// waiting for LeerDatosDeControles.
        /// </summary>
        private void _GCVirdi_ValorCambiado(object sender, PGNucleo.GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "AltaDiferida")
            {
                this.MostrarCodigoAlta((Boolean)campo.Valor);
            }

            if (campo.Nombre == "FichajeConPIN")
            {
                this.MostrarInfoAccesoPIN((Boolean)campo.Valor);
            }
        }

        /// <summary>
        /// Set while a capture is in progress, so a second click on the new-fingerprint button
        /// returns at once instead of starting another capture; each return path below clears it
        /// again.
        /// </summary>
        private Boolean _Cerrojo;

        /// <summary>
        /// Initializes the reader library, picks a device, captures one fingerprint, then replaces
        /// or adds the VIR_Huella record and refreshes the grid.
        /// </summary>
        private void _ListaHuellas_BotonNuevoPulsado(object sender)
        {
            int fingerID;

            if (_Cerrojo) return;

            _Cerrojo = true;

            Lector_Virdi_FOH02 lector = new Lector_Virdi_FOH02();
            try
            {
                lector.InicializarLibreriaLector();
            }
            catch (Exception ex)
            {
                _Cerrojo = false;

                // A failure to initialize shows the exception text appended to the resource
                // message and returns without calling FinalizarLibreriaLector.
                PGMessageBox.Error(Properties.Resources.FConfigLectores_NoTieneInstaladosLosDriversParaUnLectorDeSobre_Etc + ex.Message);
                return;
            }

            // A device list that comes back empty is treated as no reader connected; the library
            // is finalized before returning.
            Dictionary<short, string> dispositivos = lector.ListaDispositivos;

            if (dispositivos.Count == 0)
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoSeHaDetectadoNingunLectorDeHuellaConectadoAl_Etc);
                _Cerrojo = false;
                lector.FinalizarLibreriaLector();
                return;
            }

            // When several readers are connected, the first dictionary entry is used.
            lector.DispositivoSeleccionado = dispositivos.First().Key;

            try
            {
                // LeerHuella reports the captured finger through fingerID; a null result skips all
                // record changes and the grid refresh.
                Huella_Virdi huella = lector.LeerHuella(out fingerID);
                if (huella != null)
                {
                    // A person keeps at most one fingerprint per finger. If the user confirms, the
                    // old record is detached and queued for delete; otherwise huella is set to
                    // null so no new record is added.
                    VIR_Huella h = this.Persona.VIR_Huellas.FirstOrDefault(x => x.FingerID == fingerID);
                    if (h != null)
                    {
                        if (PGMessageBox.Preguntar(Properties.Resources.FVirdiConfig_ElTrabajadorYaTieneRegistradaLaHuellaDeEseDedo_Etc))
                        {
                            h.PAC_Persona = null;
                            this.DC.VIR_Huellas.DeleteOnSubmit(h);
                        }
                        else
                            huella = null;
                    }

                    if (huella != null)
                    {
                        // The new record stores the serialized capture and is linked to Persona
                        // before the insert is queued.
                        h = new VIR_Huella();
                        h.FingerID = fingerID;
                        h.DatosHuella = huella.Serializar();
                        h.PAC_Persona = Persona;

                        this.DC.VIR_Huellas.InsertOnSubmit(h);
                    }

                    this.RellenarListaHuellas();
                }
            }
            catch
            {
                // A read error shows a warning and then falls through to FinalizarLibreriaLector,
                // so the library is released on this path too.
                _Cerrojo = false;

                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_ErrorLeyendoLaHuellaDelTrabajador);
            }

            lector.FinalizarLibreriaLector();

            _Cerrojo = false;
        }

        /// <summary>
        /// Returns quietly when no row is current or selected, and does nothing unless the user
        /// confirms the deletion.
        /// </summary>
        private void _ListaHuellas_BotonEliminarPulsado(object sender)
        {
            if (this._DGVHuellas.CurrentRow.Index < 0)
            {
                return;
            }

            if (this._DGVHuellas.SelectedRows.Count == 0)
            {
                return;
            }

            if (!PGMessageBox.Preguntar(Properties.Resources.FVirdiConfig_EstaAccionEliminaraElRegistroDeLaHuellaDeseaCo_Etc))
            {
                return;
            }

            // The row's Tag holds the VIR_Huella that RellenarListaHuellas stored there.
            this.EliminarHuella(this._DGVHuellas.CurrentRow.Tag as VIR_Huella);
        }

        /// <summary>
        /// Detaches the fingerprint from the person, queues its delete, and redraws the grid. The
        /// argument must not be null.
        /// </summary>
        private void EliminarHuella(VIR_Huella huella)
        {
            huella.PAC_Persona = null;

            this.DC.VIR_Huellas.DeleteOnSubmit(huella);

            this.RellenarListaHuellas();
        }

        #endregion

        #region Config ZK

        /// <summary>
        /// A missing ZK_Persona is created with IDPersona set from Persona.ID and AltaDiferida
        /// false, attached to Persona, and queued for insert.
        /// </summary>
        private void LoadZKTeco()
        {
            if (Persona.ZK_Persona == null)
            {

                BD.ZK_Persona persona = new BD.ZK_Persona()
                {
                    IDPersona = Persona.ID,
                    AltaDiferida = false
                };


                Persona.ZK_Persona = persona;

                DC.ZK_Personas.InsertOnSubmit(persona);
            }

            // Same ten-space shift of the PIN user-code label as on the _GCVirdi panel.
            _GCZKTeco["PIN_CodigoUsuario"].Etiqueta = "          " + _GCZKTeco["PIN_CodigoUsuario"].Etiqueta;

            _GCZKTeco.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.ZK_Persona), Persona.ZK_Persona);
            _GCZKTeco.EscribirDatosEnControles();

            this.RellenarListaHuellasZK();

            // Fills the PIN labels from the stored FichajeConPIN flag, as on the _GCVirdi panel.
            MostrarInfoAccesoPINZK(Persona.ZK_Persona.FichajeConPIN);

            // UsarTodosMecanismos is derived from EstiloVerificacion instead of being bound. It is
            // checked exactly when the stored value is one of the non-zero codes that the
            // all-mechanisms branch of LeerDatosDeControlesZKTeco writes.
            _GCZKTeco["UsarTodosMecanismos"].Valor = Persona.ZK_Persona.EstiloVerificacion == 140 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 138 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 139 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 137 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 129 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 132 ||
                                    Persona.ZK_Persona.EstiloVerificacion == 131;

        }

        /// <summary>
        /// Copies the _GCZKTeco controls into Persona.ZK_Persona and then encodes the selected
        /// methods into EstiloVerificacion.
        /// </summary>
        private void LeerDatosDeControlesZKTeco()
        {
            _GCZKTeco.LeerDatosDeControles();
            Boolean borrarLectoresAdicionales = false;

            BD.ZK_Persona persona = Persona.ZK_Persona;
            // With huella, PIN and tarjeta all off, the record is detached, queued for delete, and
            // its fingerprints are queued for delete as well.
            if ((!persona.FichajeConHuella) && (!persona.FichajeConPIN) && (!persona.FichajeConTarjeta))
            {
                persona.PAC_Persona = null;

                this.DC.ZK_Personas.DeleteOnSubmit(persona);

                borrarLectoresAdicionales = true;
            }

            if (borrarLectoresAdicionales)
            {
                // Iterates a copy made by ToList, because detaching each fingerprint can change
                // persona.ZK_Huellas while the loop is running.
                foreach (BD.ZK_Huella huella in persona.ZK_Huellas.ToList())
                {
                    huella.ZK_Persona = null;
                    this.DC.ZK_Huellas.DeleteOnSubmit(huella);
                }
            }



            // The flags are read from the panel, not from the record. EstiloVerificacion is set
            // below even when the record was just queued for delete.
            bool fichajeConHuella = ((bool)_GCZKTeco["FichajeConHuella"].Valor);
            bool fichajeConTarjeta = ((bool)_GCZKTeco["FichajeConTarjeta"].Valor);
            bool fichajeConPIN = ((bool)_GCZKTeco["FichajeConPIN"].Valor);
            bool usarTodosMecanismos = ((bool)_GCZKTeco["UsarTodosMecanismos"].Valor);

            // All-mechanisms table: huella+tarjeta+PIN 140, huella+tarjeta 138, huella+PIN 137,
            // huella 129, tarjeta+PIN 139, tarjeta 132, PIN 131, none 0.
            if (usarTodosMecanismos == true)
            {
                if (fichajeConHuella)
                {
                    if (fichajeConTarjeta)
                    {
                        if (fichajeConPIN)
                        {
                            persona.EstiloVerificacion = 140;
                            return;
                        }

                        persona.EstiloVerificacion = 138;
                        return;
                    }

                    if (fichajeConPIN)
                    {
                        persona.EstiloVerificacion = 137;
                        return;
                    }

                    persona.EstiloVerificacion = 129;
                    return;
                }

                if (fichajeConTarjeta)
                {
                    if (fichajeConPIN)
                    {
                        persona.EstiloVerificacion = 139;
                        return;
                    }

                    persona.EstiloVerificacion = 132;
                    return;
                }

                if (fichajeConPIN)
                {
                    persona.EstiloVerificacion = 131;
                    return;
                }

                persona.EstiloVerificacion = 0;
                return;
            }


            // Without all-mechanisms: huella+tarjeta+PIN 128, huella+tarjeta 134, huella+PIN 133,
            // huella 129, tarjeta+PIN 135, tarjeta 132, PIN 131, none 0. For example, huella and
            // PIN with the box unchecked gives 133, and any single method gives the same code in
            // both tables.
            if (fichajeConHuella)
            {
                if (fichajeConTarjeta)
                {
                    if (fichajeConPIN)
                    {
                        persona.EstiloVerificacion = 128;
                        return;
                    }

                    persona.EstiloVerificacion = 134;
                    return;
                }

                if (fichajeConPIN)
                {
                    persona.EstiloVerificacion = 133;
                    return;
                }

                persona.EstiloVerificacion = 129;
                return;
            }

            if (fichajeConTarjeta)
            {
                if (fichajeConPIN)
                {
                    persona.EstiloVerificacion = 135;
                    return;
                }

                persona.EstiloVerificacion = 132;
                return;
            }

            if (fichajeConPIN)
            {
                persona.EstiloVerificacion = 131;
                return;
            }

            persona.EstiloVerificacion = 0;
        }

        /// <summary>
        /// Unlike ValidarVirdi, there is no deferred-enrollment exemption, no limit on how many
        /// methods are chosen, and a card must be a TarjetaRFID resource. This relies on LoadZKTeco
        /// having created Persona.ZK_Persona.
        /// </summary>
        private Boolean ValidarZKTeco()
        {
            if ((bool)_GCZKTeco["FichajeConHuella"].Valor && (Persona.ZK_Persona.ZK_Huellas.Count == 0))
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConHuellaPorqueNoH_Etc);
                return false;
            }

            if ((bool)_GCZKTeco["FichajeConPIN"].Valor && (string.IsNullOrEmpty(Persona.PIN)))
            {
                PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConPINPorqueElTrab_Etc);
                return false;
            }


            if ((bool)_GCZKTeco["FichajeConTarjeta"].Valor)
            {
                if (this.Persona.REC_Recursos.Where((x => x.IDTipoRecurso == (int)PGA.EnumREC_TipoRecurso.TarjetaRFID)).Count() == 0)
                {
                    PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConTarjetaRFIDPorq_Etc);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The user code here is Persona.ID without padding, for example 42 gives "42", whereas the
        /// _GCVirdi panel shows eight digits.
        /// </summary>
        private void MostrarInfoAccesoPINZK(bool mostrar)
        {
            if (Persona == null) return;

            if (mostrar)
            {
                _GCZKTeco["PIN_CodigoUsuario"].Valor = String.Format("{0}", Persona.ID);
                if (string.IsNullOrEmpty(Persona.PIN))
                    _GCZKTeco["PIN_PIN"].Valor =Properties.Resources.FConfigLectores_ElTrabajadorNoTienePIN;
                else
                    _GCZKTeco["PIN_PIN"].Valor = Persona.PIN;
            }
            else
            {
                _GCZKTeco["PIN_CodigoUsuario"].Valor = "";
                _GCZKTeco["PIN_PIN"].Valor = "";
            }
        }

        /// <summary>
        /// This numbering runs 0 to 9, with each finger pair mirrored around the middle: 4 and 5
        /// give thumb, 0 and 9 give little finger. Any other value gives the unidentified text.
        /// </summary>
        internal static string DarNombreDedoZK(int fingerID)
        {
            string result;

            switch (fingerID)
            {
                case 4:
                case 5: result = Properties.Resources.FVirdiConfig_Pulgar; break;
                case 3:
                case 6: result = Properties.Resources.FVirdiConfig_Indice; break;
                case 2:
                case 7: result = Properties.Resources.FVirdiConfig_Corazon; break;
                case 1:
                case 8: result = Properties.Resources.FVirdiConfig_Anular; break;
                case 0:
                case 9: result = Properties.Resources.FVirdiConfig_Menique; break;
                default: result = Properties.Resources.FVirdiConfig_DedoNoIdentificado; break;
            }

            return result;
        }

        /// <summary>
        /// Values 0 to 4 map to the left hand and 5 to 9 to the right, the reverse of the _GCVirdi
        /// numbering. For example, 3 reads as index finger, left hand.
        /// </summary>
        internal static string DarNombreManoDedoZK(int fingerID)
        {
            switch (fingerID)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4: return Properties.Resources.FVirdiConfig_ManoIzquierda;
                case 5:
                case 6:
                case 7:
                case 8:
                case 9: return Properties.Resources.FVirdiConfig_ManoDerecha;

                default: return Properties.Resources.FVirdiConfig_ManoNoIdentificada;
            }
        }

        /// <summary>
        /// Rebuilds the grid from Persona.ZK_Persona.ZK_Huellas. Each row's Tag holds the ZK_Huella
        /// for the delete handler.
        /// </summary>
        private void RellenarListaHuellasZK()
        {
            _DGZKHuellas.VaciarLista();
            foreach (BD.ZK_Huella h in Persona.ZK_Persona.ZK_Huellas)
            {
                DataGridViewRow f = _DGZKHuellas.NuevaFila();
                f.Tag = h;
                f.Cells[0].Value = DarNombreDedoZK(h.FingerID);
                f.Cells[1].Value = DarNombreManoDedoZK(h.FingerID);
            }
        }

        /// <summary>
        /// Only the PIN labels are derived on this panel, so only FichajeConPIN triggers an update.
        /// </summary>
        private void _GCZKTeco_ValorCambiado(object sender, PGNucleo.GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "FichajeConPIN")
            {
                this.MostrarInfoAccesoPINZK((Boolean)campo.Valor);
            }
        }

        /// <summary>
        /// Same guards and confirmation as the _DGVHuellas delete handler, applied to the
        /// _DGZKHuellas grid.
        /// </summary>
        private void _ListaHuellas_ZK_BotonEliminarPulsado(object sender)
        {
            if (this._DGZKHuellas.CurrentRow.Index < 0)
            {
                return;
            }

            if (this._DGZKHuellas.SelectedRows.Count == 0)
            {
                return;
            }

            if (!PGMessageBox.Preguntar(Properties.Resources.FVirdiConfig_EstaAccionEliminaraElRegistroDeLaHuellaDeseaCo_Etc))
            {
                return;
            }

            this.EliminarHuellaZK(this._DGZKHuellas.CurrentRow.Tag as BD.ZK_Huella);
        }

        /// <summary>
        /// Capture happens in the FZKTecoLeerHuella dialog, which receives Persona.ZK_Persona; only
        /// an OK result changes anything here.
        /// </summary>
        private void _ListaHuellas_ZK_BotonNuevoPulsado(object sender)
        {
            using (FZKTecoLeerHuella f = new FZKTecoLeerHuella(Persona.ZK_Persona))
            {
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ZK_Huella huellaNueva = f.HuellaRegistrada;

                    // At most one fingerprint per FingerID is kept. Declining the replacement
                    // drops the new capture, because it is then never added to the collection.
                    ZK_Huella huellaAntigua = this.Persona.ZK_Persona.ZK_Huellas.Where(h => h.FingerID == huellaNueva.FingerID).FirstOrDefault();

                    if (huellaAntigua != null)
                    {
                        if (PGMessageBox.Preguntar(Properties.Resources.FZKTecoConfig_ElTrabajadorYaTieneRegistradaLaHuellaDeEseDedo_Etc))
                        {
                            huellaAntigua.ZK_Persona = null;
                            this.Persona.ZK_Persona.ZK_Huellas.Remove(huellaAntigua);

                            DC.ZK_Huellas.DeleteOnSubmit(huellaAntigua);

                            // New fingerprints are attached through the ZK_Huellas collection
                            // rather than with InsertOnSubmit, unlike the _GCVirdi path.
                            this.Persona.ZK_Persona.ZK_Huellas.Add(huellaNueva);
                        }
                    }
                    else
                    {
                        this.Persona.ZK_Persona.ZK_Huellas.Add(huellaNueva);
                    }

                    this.RellenarListaHuellasZK();
                }
            }
        }

        /// <summary>
        /// Detaches the fingerprint from its ZK_Persona, queues the delete, and redraws the grid.
        /// The argument must not be null.
        /// </summary>
        private void EliminarHuellaZK(BD.ZK_Huella huella)
        {
            huella.ZK_Persona = null;

            this.DC.ZK_Huellas.DeleteOnSubmit(huella);

            this.RellenarListaHuellasZK();
        }

        #endregion

        #region Config Kimaldi

        /// <summary>
        /// A missing KIM_Persona is linked to Persona, starts with FichaConHuella -1, receives a
        /// code derived from the ID, and is queued for insert.
        /// </summary>
        void LoadKimaldi()
        {
            BD.KIM_Persona KIMPersona = Persona.KIM_Persona;
            if (KIMPersona == null)
            {
                KIMPersona = new BD.KIM_Persona();
                KIMPersona.PAC_Persona = Persona;
                KIMPersona.FichaConHuella = -1;
                // The ID is padded to eight digits and cut to the first eight: 42 gives
                // "00000042", and 123456789 gives "12345678".
                KIMPersona.CodigoAlta = Persona.ID.ToString().PadLeft(8, '0').Substring(0, 8);

                this.DC.KIM_Personas.InsertOnSubmit(KIMPersona);
            }

            _GCKimaldi.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.KIM_Persona), KIMPersona);

            // Option values stored in FichaConHuella: 1 fingerprint, 0 card, 2 either, -1 no
            // clock-ins. ValidarKimaldi and LeerDatosDeControlesKimaldi switch on these same
            // values.
            List<PGNucleo.ParCombo> comboMetodosFichaje = new List<PGNucleo.ParCombo>();
            comboMetodosFichaje.Add(new PGNucleo.ParCombo(Properties.Resources.Acciones_Apartado_FichajeMedianteHuella, 1));
            comboMetodosFichaje.Add(new PGNucleo.ParCombo(Properties.Resources.Acciones_Apartado_FichajeMedianteTarjeta, 0));
            comboMetodosFichaje.Add(new PGNucleo.ParCombo(Properties.Resources.IdentificacionMedianteHuellaOTarjeta, 2));
            comboMetodosFichaje.Add(new PGNucleo.ParCombo(Properties.Resources.Acciones_Apartado_NoRealizaFichajes, -1));

            // A radio field bound to FichaConHuella through EnOrigenDatos, with the options above
            // as its data source.
            PGNucleo.GestorClase.CampoRadioButtons radio = new PGNucleo.GestorClase.CampoRadioButtons();
            radio.Etiqueta = Properties.Resources.Acciones_Apartado_ModoDeFichaje;
            radio.Nombre = "FichaConHuella";
            radio.TextoAyuda = Properties.Resources.Acciones_Apartado_SeleccioneElModoDeFichaje;
            radio.EnOrigenDatos = true;
            radio.SetDataSource(comboMetodosFichaje, "Texto", "Valor");

            // The designer adds no fields to _GCKimaldi, so these fields are appended at runtime.
            // Running LoadKimaldi again would add them a second time.
            _GCKimaldi.Configuracion.Add(radio);

            _GCKimaldi.Configuracion.Add(new PGNucleo.GestorClase.CampoRotulo(Properties.Resources.Acciones_Apartado_CodigoDeAltaAsignadoParaElModoDeFichajeConHuel_Etc));
            // The enrollment code field is read-only, so CodigoAlta keeps the value computed when
            // the record was created.
            PGNucleo.GestorClase.CampoTexto texto = new PGNucleo.GestorClase.CampoTexto(Properties.Resources.Acciones_Apartado_CodigoDeAlta, "CodigoAlta", Properties.Resources.Acciones_Apartado_EsteEsElCodigoDeAltaAsignadoSeUtilizaParaDarEl_Etc, true);
            texto.SoloLectura = true;
            _GCKimaldi.Configuracion.Add(texto);

            PGNucleo.GestorClase.CampoNumero numero = new PGNucleo.GestorClase.CampoNumero(Properties.Resources.Acciones_Apartado_PIN, "Pin", Properties.Resources.Acciones_Apartado_EscribaUnNumeroDeCuatroDigitos, true);
            numero.Tamano = 4;
            numero.PermitirDecimales = false;
            numero.PermitirNegativos = false;

            // Writes the record into the fields just added, after the data source and Objeto have
            // both been set.
            _GCKimaldi.Objeto = KIMPersona;
            _GCKimaldi.EscribirDatosEnControles();
        }

        /// <summary>
        /// After reading the panel, a value of -1 queues the record for delete and detaches it. Any
        /// value other than 1 clears DatosHuella; for example, switching from 1 to 2 drops the
        /// stored fingerprint data.
        /// </summary>
        void LeerDatosDeControlesKimaldi()
        {
            _GCKimaldi.LeerDatosDeControles();

            if (Persona.KIM_Persona.FichaConHuella == -1)
            {
                this.DC.KIM_Personas.DeleteOnSubmit(Persona.KIM_Persona);
                Persona.KIM_Persona.PAC_Persona = null;
            }
            else if (Persona.KIM_Persona.FichaConHuella != 1)
                Persona.KIM_Persona.DatosHuella = null;
        }

        /// <summary>
        /// Modes 1 and 2 need Persona.PIN to be non-null; an empty string passes. Mode 0 needs a
        /// TarjetaRFID resource, and -1 always passes.
        /// </summary>
        Boolean ValidarKimaldi()
        {
            switch ((int)_GCKimaldi["FichaConHuella"].Valor)
            {
                case 1:
                    if (Persona.PIN == null)
                    {
                        PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ParaPoderFicharConHuellaElUsuarioDebeTenerConf_Etc);
                        return false;
                    }
                    break;

                case 0:
                    if (this.Persona.REC_Recursos.Where((x => x.IDTipoRecurso == (int)PGA.EnumREC_TipoRecurso.TarjetaRFID)).Count() == 0)
                    {
                        PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConTarjetaRFIDPorq_Etc);
                        return false;
                    }
                    break;
                case 2:
                    if (Persona.PIN == null)
                    {
                        PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ParaPoderFicharConHuellaElUsuarioDebeTenerConf_Etc);
                        return false;
                    }
                    break;
            }
            return true;
        }
        #endregion


        #region Nuevos lectores ZKTeco

        /// <summary>
        /// Only the first ZK_ProfaceX_Persona in the collection is used. A new one is created with
        /// face, palm and password enabled and administrator off, linked to Persona, and queued for
        /// insert.
        /// </summary>
        private void LoadZKTecoProfaceX()
        {
            BD.ZK_ProfaceX_Persona profaceX = this.Persona.ZK_ProfaceX_Personas.FirstOrDefault();

            if (profaceX == null)
            {
                profaceX = new BD.ZK_ProfaceX_Persona();

                profaceX.PAC_Persona = Persona;
                profaceX.EsAdministrador = false;
                profaceX.UsaCara = true;
                profaceX.UsaPalma = true;
                profaceX.UsaPassword = true;

                DC.ZK_ProfaceX_Personas.InsertOnSubmit(profaceX);
            }

            _GCZKTecoProfaceX.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.ZK_ProfaceX_Persona), profaceX);
            _GCZKTecoProfaceX.EscribirDatosEnControles();

            // Set after EscribirDatosEnControles so they replace what the binding wrote. Both
            // values come from Persona, not from the record.
            _GCZKTecoProfaceX["CodigoUsuario"].Valor = Persona.ID.ToString();
            _GCZKTecoProfaceX["Password"].Valor = Persona.PIN;

        }

        /// <summary>
        /// Copies the panel into the first ZK_ProfaceX_Persona, then queues deletes of stored
        /// biometric rows for any method that was switched off.
        /// </summary>
        private void LeerDatosDeControlesProfaceX()
        {
            _GCZKTecoProfaceX.LeerDatosDeControles();

            if (this.Persona.ZK_ProfaceX_Personas.First().UsaCara == false)
            {
                // With face off, both the face rows and the biometric rows of Tipo "9" for this
                // person's ID are queued for delete.
                DC.ZK_ProfaceX_Caras.DeleteAllOnSubmit(DC.ZK_ProfaceX_Caras.Where(x => x.IDPersona == Persona.ID));

                DC.ZK_ProfaceX_Biometrics.DeleteAllOnSubmit(DC.ZK_ProfaceX_Biometrics.Where(x => x.IDPersona == Persona.ID && x.Tipo == "9"));
            }

            if (this.Persona.ZK_ProfaceX_Personas.First().UsaPalma == false)
            {
                // The face templates (type 9) stay while the face is still used.
                DC.ZK_ProfaceX_Biometrics.DeleteAllOnSubmit(DC.ZK_ProfaceX_Biometrics.Where(x => x.IDPersona == Persona.ID && x.Tipo != "9"));
            }            
        }

        #endregion


        #region Nuevo lector Suprema XPass2

        /// <summary>
        /// A header row for the authentication-mode combo; it has no Nombre, so it binds to no
        /// property.
        /// </summary>
        PGNucleo.GestorClase.CampoRotulo CargarRotuloAutenticacion()
        {
            var rotulo = new PGNucleo.GestorClase.CampoRotulo();
            rotulo.Etiqueta = Properties.Resources.XPass2_Rotulo_Modos;
            return rotulo;
        }

        /// <summary>
        /// Options stored in ModoIdentificacion: -1 blank, 0 card, 1 card plus PIN. ValidarXPass2
        /// and LeerDatosDeControlesXPass2 branch on these values.
        /// </summary>
        PGNucleo.GestorClase.CampoCombo CargarModosAutenticacion()
        {
            var descripcionModos = new List<PGNucleo.ParCombo>()
            {
                new PGNucleo.ParCombo(String.Empty, -1),
                new PGNucleo.ParCombo(Properties.Resources.XPass2_Modo_Tarjeta, 0),
                new PGNucleo.ParCombo(Properties.Resources.XPass2_Modo_TarjetaYPin, 1),
            };

            var combo = new PGNucleo.GestorClase.CampoCombo();
            combo.Nombre = "ModoIdentificacion";
            combo.TextoAyuda = Properties.Resources.XPass2_Modo_Etiqueta;
            combo.Etiqueta = Properties.Resources.XPass2_Modo_Etiqueta;
            combo.EnOrigenDatos = true;
            combo.SetDataSource(descripcionModos, "Texto", "Valor");

            return combo;
        }

        /// <summary>
        /// A missing SUP_Persona is created with ModoIdentificacion -1 and queued for insert. The
        /// header and combo fields are then appended to _GCXPass2, which the designer leaves empty.
        /// </summary>
        private void LoadSupremaXPass2()
        {
            BD.SUP_Persona personaSUP = Persona.SUP_Persona;
            if (personaSUP == null)
            {
                personaSUP = new BD.SUP_Persona()
                {
                    PAC_Persona = Persona,
                    ModoIdentificacion = -1
                };

                this.DC.SUP_Personas.InsertOnSubmit(personaSUP);
            }
            _GCXPass2.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(BD.SUP_Persona), personaSUP);
            _GCXPass2.Configuracion.Add(this.CargarRotuloAutenticacion());
            _GCXPass2.Configuracion.Add(this.CargarModosAutenticacion());
            _GCXPass2.Objeto = personaSUP;
            _GCXPass2.EscribirDatosEnControles();
        }

        /// <summary>
        /// The blank mode (-1) queues the record for delete and detaches it. Any other mode keeps
        /// it with the chosen value.
        /// </summary>
        private void LeerDatosDeControlesXPass2()
        {
            _GCXPass2.LeerDatosDeControles();

            var modoIdentificacion = Persona.SUP_Persona.ModoIdentificacion;
            if (modoIdentificacion == -1)
            {
                this.DC.SUP_Personas.DeleteOnSubmit(Persona.SUP_Persona);
                Persona.SUP_Persona.PAC_Persona = null;
            }
        }

        /// <summary>
        /// True when Persona.PIN is null or the person has no TarjetaRFID resource. For example, a
        /// PIN but no card gives true.
        /// </summary>
        bool FaltaTarjetaOPinRegistrado()
        {
            var tipoRecursoTarjeta = (int)PGA.EnumREC_TipoRecurso.TarjetaRFID;
            return
                Persona.PIN == null ||
                this.Persona.REC_Recursos.Where((x => x.IDTipoRecurso == tipoRecursoTarjeta)).Count() == 0;
        }

        /// <summary>
        /// True when the person has no TarjetaRFID resource; the PIN is not considered.
        /// </summary>
        bool FaltaTarjetaRegistrada()
        {
            var tipoRecursoTarjeta = (int)PGA.EnumREC_TipoRecurso.TarjetaRFID;
            return
                 this.Persona.REC_Recursos.Where((x => x.IDTipoRecurso == tipoRecursoTarjeta)).Count() == 0;
        }

        /// <summary>
        /// Mode 0 needs a card, and mode 1 needs both a card and a non-null PIN. -1 and any other
        /// value pass.
        /// </summary>
        Boolean ValidarXPass2()
        {
            int modoConfigurado = (int)_GCXPass2["ModoIdentificacion"].Valor;
            switch (modoConfigurado)
            {
                case 0:
                    if (FaltaTarjetaRegistrada())
                    {
                        PGMessageBox.Avisar(Properties.Resources.FVirdiConfig_NoPuedeActivarLaOpcionFicharConTarjetaRFIDPorq_Etc);
                        return false;
                    }
                    break;

                case 1:
                    if (FaltaTarjetaOPinRegistrado())
                    {
                        PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ParaPoderFicharConHuellaElUsuarioDebeTenerConf_Etc);
                        return false;
                    }
                    break;
                default:
                    break;
            }
            return true;
        }

        #endregion



    }
}

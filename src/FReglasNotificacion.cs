/*
 * This form edits one notification rule. The caller sets Regla and the three lists before the form
 * is shown, because the Load handler reads them. On Load, the lists fill the combos of the
 * conditions manager, which is then bound to Regla. The rule's action configuration is read (or
 * created empty) and bound to the actions manager. While the user edits, changing the event type
 * shows or hides fields, and changing worker or date reloads the expected clock-ins. Validar
 * checks the entries, and LeerDatosDeControles copies them back into Regla.
 */
using BD;
using PAComun;
using PAComun.Clases;
using PGNucleo;
using static PGNucleo.GestorClase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Modulo_ControlPresencia.Properties;

namespace Modulo_ControlPresencia
{
    /// <summary>
    /// Muestra las propiedades de una regla de notificacion para su creacion o edicion
    /// </summary>
    public class FReglasNotificacion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public FReglasNotificacion()
        {
            // Builds both managers and hooks Load and ValorCambiado. Regla and the lists are not
            // read here, so they can still be assigned after construction.
            InitializeComponent();
        }

        #endregion

        #region Propiedades publicas

        /// <summary>
        /// Indica la regla que se modifica o el valor null si se crea una nueva
        /// </summary>
        public PREA_ReglaNotificacion Regla { get; set; }

        /// <summary>
        /// Lista de eventos disponibles
        /// </summary>
        public List<PREA_TipoEventoNotificacion> ListaEventos { get; set; }

        /// <summary>
        /// Lista de trabajadores que se podran elegir como condicion de alguna regla
        /// </summary>
        public List<TRA_Trabajador> ListaTrabajadores { get; set; }

        /// <summary>
        /// Lista de tipos de incidencia disponibles
        /// </summary>
        public List<PREA_TipoIncidencia> ListaTipoIncidencia { get; set; }

        #endregion

        #region Metodos publicos

        /// <summary>
        /// Actualiza los datos de la regla a guardar con la informacion recibida del usuario en los controles
        /// </summary>
        public void LeerDatosDeControles()
        {
            // Each manager copies control values into its bound object: the conditions go into
            // Regla and the actions go into the configuration object bound at load.
            _GCCondiciones.LeerDatosDeControles();
            _GCAcciones.LeerDatosDeControles();

            //Si han cambiato las acciones guardamos la configuracion
            if (_GCAcciones.DatosModificados)
            {
                // A serialization failure is not rethrown. The user is warned and the method
                // returns normally, with Regla.Configuracion cleared to null.
                try
                {
                    Regla.EscribirConfiguracion(_GCAcciones.Objeto as ConfiguracionAccionesNotificacion);
                }
                catch (Exception ex)
                {
                    PGMessageBox.Avisar(Resources.FReglasNotificacion_SeHaProducidoUnErrorGuardandoLaConfiguracionDe_Etc + ": " + ex.Message);
                    Regla.Configuracion = null;
                }
            }


        }

        /// <summary>
        /// Comprueba si la regla es valida. Ademas informa si el fichaje que ha elegido el usuario se va a poder comprobar
        /// dado que ya paso su fecha teorica de trabajo.
        /// </summary>
        public bool Validar()
        {
            //Validacion condiciones
            if (!_GCCondiciones.ValidarCampos())
                return false;

            //Validacion de la fecha del fichaje teorico (que no sea menor que ahora
            if ((_GCCondiciones["PREA_TipoEventoNotificacion"].Valor as PREA_TipoEventoNotificacion).ID == 1)//Falta fichaje)
            {
                // Reached only for event type 1, the missing clock-in case noted above, where the
                // clock-in combo is visible and mandatory.
                PREA_FichajeTeorico fichaje = _GCCondiciones["PREA_FichajeTeorico"].Valor as PREA_FichajeTeorico;

                // The expected time is Fecha plus Minutos. For example, with Fecha at midnight and
                // Minutos 480, the time is 08:00 that day, and at 09:15 the check is true.
                if (fichaje.Fecha.AddMinutes(fichaje.Minutos) <= DateTime.Now)
                {

                    // A past clock-in is only a warning: answering no stops validation, and
                    // answering yes goes on to the action checks.
                    if (!PGMessageBox.Preguntar(Resources.FReglasNotificacion_ElFichajeQueHaSeleccionadoYaSeDeberiaDeHaberPr_Etc + "\n" + Resources.FReglasNotificacion_DeseaContinuarYGuardarLaRegla)) return false;
                }
            }

            //Validacion de las acciones
            if ((_GCAcciones.Objeto as ConfiguracionAccionesNotificacion).Acciones.Count == 0)
            {
                // A rule with an empty action list is always rejected here.
                PGMessageBox.Avisar(Resources.FReglasNotificacion_NoSePuedeGuardarUnaReglaSinAccionesSiNoQuiereE_Etc);
                return false;
            }

            // The configuration reports invalid actions by throwing; the message is shown and
            // validation fails.
            try
            {
                (_GCAcciones.Objeto as ConfiguracionAccionesNotificacion).Validar();
                // True is returned only after conditions, the optional clock-in question, a
                // non-empty action list and the configuration's own check all pass.
                return true;
            }
            catch (Exception ex)
            {
                PGMessageBox.Avisar(Resources.FReglasNotificacion_ErrorValidandoLasAccionesDeLaRegla + ": " + ex.Message);
                return false;
            }


        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Carga el formulario
        /// </summary>
        private void FReglasNotificacion_Load(object sender, EventArgs e)
        {

            //Introducimos los datos en la configuracion
            EscribirDatosEnControles();

        }

        /// <summary>
        /// Carga los datos de la regla en los controles
        /// </summary>
        private void EscribirDatosEnControles()
        {
            //Eventos disponibles
            (_GCCondiciones["PREA_TipoEventoNotificacion"] as CampoCombo).SetDataSource(ListaEventos, "Nombre");

            //Trabajadores disponibles
            (_GCCondiciones["Trabajador"] as CampoCombo).SetDataSource(ListaTrabajadores.Select(x => x.PAC_Persona).ToList(), "NombreCompleto");

            //Tipos de incidencia disponibles
            (_GCCondiciones["PREA_TipoIncidencia"] as CampoCombo).SetDataSource(ListaTipoIncidencia, "Nombre");

            //Caso de regla que acaba de ser creada
            if (Regla.IDTipoEventoNotificacion == 1 && Regla.PREA_FichajeTeorico != null)
            {
                // Worker and date are set before binding, so the clock-in combo already holds that
                // day's list when the bound clock-in value is written. The worker is set as its
                // PAC_Persona because those are the combo items.
                _GCCondiciones["Trabajador"].Valor = Regla.PREA_FichajeTeorico.TRA_Trabajador.PAC_Persona;
                _GCCondiciones["Fecha"].Valor = Regla.PREA_FichajeTeorico.Fecha;
            }


            // Only fields marked EnOrigenDatos are filled from Regla. Trabajador and Fecha are not
            // marked in InitializeComponent, so they are set only by hand.
            _GCCondiciones.OrigenDatos = new OrigenDatos_Objeto(typeof(PREA_ReglaNotificacion), Regla);
            _GCCondiciones.EscribirDatosEnControles();

            //Obtengo la configuracion de la regla
            try
            {
                // A null result is treated as no stored actions, and a new empty configuration is
                // created by type name.
                var configuracion = Regla.LeerConfiguracion();
                if (configuracion == null)
                {
                    configuracion = (ConfiguracionAccionesNotificacion)PGObjetoSerializableXML.CrearInstancia("ConfiguracionAccionesNotificacion");
                }

                // The runtime type of the configuration is used for the binding, whether it was
                // read or newly created.
                _GCAcciones.OrigenDatos = new OrigenDatos_Objeto(configuracion.GetType(), configuracion);
            }
            catch (Exception ex)
            {

                // If reading the configuration fails, the user is told and the actions panel
                // starts from an empty configuration instead of stopping the form from loading.
                PGMessageBox.Avisar(ex.Message);
                _GCAcciones.OrigenDatos = new OrigenDatos_Objeto(typeof(ConfiguracionAccionesNotificacion), PGObjetoSerializableXML.CrearInstancia("ConfiguracionAccionesNotificacion"));
            }

            //Se reinician las ConfiguracionLectura por defecto de GestionCambio Acciones.
            _GCAcciones.RegenerarConfiguracionDefecto();

            // This runs after binding and regeneration, so the fields written match the
            // configuration object now bound.
            _GCAcciones.EscribirDatosEnControles();
            
        }

        /// <summary>
        /// Uno de los campos ha cambiado de valor
        /// </summary>
        private void _GCCondiciones_ValorCambiado(object sender, Campo campo, EventArgs e)
        {
            //El tipo de evento ha cambiado
            if (campo.Nombre == "PREA_TipoEventoNotificacion")
            {
                // With no event chosen, all four event-specific fields are hidden.
                if (campo.Valor == null)
                {
                    _GCCondiciones["Trabajador"].Visible = false;
                    _GCCondiciones["Fecha"].Visible = false;
                    _GCCondiciones["PREA_FichajeTeorico"].Visible = false;
                    _GCCondiciones["PREA_TipoIncidencia"].Visible = false;
                }
                else if ((campo.Valor as PREA_TipoEventoNotificacion).ID == 1)//Falta uno o varios fichajes
                {
                    // The missing clock-in event needs worker, day and expected clock-in; the
                    // incidence type is hidden.
                    _GCCondiciones["Trabajador"].Visible = true;
                    _GCCondiciones["Fecha"].Visible = true;
                    // Choosing the missing clock-in event sets the day to that of the rule's
                    // clock-in, or to today. This fires the date branch below, which reloads the
                    // expected clock-ins list.
                    _GCCondiciones["Fecha"].Valor = Regla.PREA_FichajeTeorico?.Fecha.Date ?? DateTime.Now.Date;
                    _GCCondiciones["PREA_FichajeTeorico"].Visible = true;
                    _GCCondiciones["PREA_TipoIncidencia"].Visible = false;
                }
                else if ((campo.Valor as PREA_TipoEventoNotificacion).ID == 2)//Se crea una incidencia
                {
                    // The incidence event only needs the incidence type.
                    _GCCondiciones["Trabajador"].Visible = false;
                    _GCCondiciones["Fecha"].Visible = false;
                    _GCCondiciones["PREA_FichajeTeorico"].Visible = false;
                    _GCCondiciones["PREA_TipoIncidencia"].Visible = true;
                }
                else
                {
                    // Any other event ID shows none of the four extra fields.
                    _GCCondiciones["Trabajador"].Visible = false;
                    _GCCondiciones["Fecha"].Visible = false;
                    _GCCondiciones["PREA_FichajeTeorico"].Visible = false;
                    _GCCondiciones["PREA_TipoIncidencia"].Visible = false;
                }
            }
            //El trabajador o la fecha han cambiado
            else if (campo.Nombre == "Trabajador" || campo.Nombre == "Fecha")
            {
                //Actualizamos los combos de los fichajes en funcion del trabajador y la fecha
                //elegidos

                if (_GCCondiciones["Trabajador"].Valor == null)
                {
                    (_GCCondiciones["PREA_FichajeTeorico"] as CampoCombo).SetDataSource(new List<PREA_FichajeTeorico>(), "TextoHora");
                }
                else
                {
                    // Combo items are PAC_Persona objects, as set in EscribirDatosEnControles, so
                    // the worker is reached back through TRA_Trabajador.
                    var trabajador = (_GCCondiciones["Trabajador"].Valor as PAC_Persona).TRA_Trabajador;
                    // The cast assumes Fecha holds a value whenever a worker is chosen; choosing
                    // event 1 always assigns it.
                    DateTime fecha = (DateTime)_GCCondiciones["Fecha"].Valor;

                    // Only the calendar day is compared, so every expected clock-in of that worker
                    // on that day is listed, whatever its time.
                    List<PREA_FichajeTeorico> lista = trabajador.PREA_FichajeTeoricos.Where(x => x.Fecha.Date == fecha.Date).ToList();

                    (_GCCondiciones["PREA_FichajeTeorico"] as CampoCombo).SetDataSource(lista, "TextoHora");


                }
            }


        }

        #endregion

        #region Disenador

        /// <summary>
        /// Holds components created by the designer, released in Dispose.
        /// </summary>
        private IContainer components;
        private PGFlowLayoutPanel pgFlowLayoutPanel1;
        /// <summary>
        /// Conditions manager bound to Regla. Its seven fields are looked up by their Nombre
        /// strings throughout the form.
        /// </summary>
        private GestorClase _GCCondiciones;
        /// <summary>
        /// Actions manager; it has no data source until the form loads and a configuration is
        /// bound.
        /// </summary>
        private GestorClase _GCAcciones;

        /// <summary>
        /// Libera los recursos utilizados
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose, not from the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Crea y configura los controles del formulario
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            CampoNumero campoNumero1 = new CampoNumero();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FReglasNotificacion));
            CampoCombo campoCombo1 = new CampoCombo();
            CampoTexto campoTexto1 = new CampoTexto();
            CampoCombo campoCombo2 = new CampoCombo();
            CampoFecha campoFecha1 = new CampoFecha();
            CampoCombo campoCombo3 = new CampoCombo();
            CampoCombo campoCombo4 = new CampoCombo();
            OrigenDatos_Objeto origenDatos_Objeto1 = new OrigenDatos_Objeto();
            this.pgFlowLayoutPanel1 = new PGFlowLayoutPanel();
            this._GCCondiciones = new GestorClase();
            this._GCAcciones = new GestorClase();
            this.pgFlowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this._GCCondiciones)).BeginInit();
            ((ISupportInitialize)(this._GCAcciones)).BeginInit();
            this.SuspendLayout();
            // 
            // pgFlowLayoutPanel1
            // 
            this.pgFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.pgFlowLayoutPanel1.Controls.Add(this._GCCondiciones);
            this.pgFlowLayoutPanel1.Controls.Add(this._GCAcciones);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // _GCCondiciones
            // 
            this._GCCondiciones.AutoValidate = AutoValidate.Disable;
            this._GCCondiciones.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoCombo1.DisplayMember = "";
            campoCombo1.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "PREA_TipoEventoNotificacion";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Descripcion";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 512;
            campoTexto1.ValorInicial = null;
            campoCombo2.DisplayMember = "";
            resources.ApplyResources(campoCombo2, "campoCombo2");
            campoCombo2.Nombre = "Trabajador";
            campoCombo2.Obligatorio = true;
            campoCombo2.SeparacionVertical = 3;
            campoCombo2.Tag = null;
            campoCombo2.ValueMember = "";
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGFormatoFecha.Fecha;
            campoFecha1.Nombre = "Fecha";
            campoFecha1.Obligatorio = true;
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = new DateTime(2011, 9, 15, 0, 0, 0, 0);
            campoCombo3.DisplayMember = "";
            campoCombo3.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo3, "campoCombo3");
            campoCombo3.Nombre = "PREA_FichajeTeorico";
            campoCombo3.Obligatorio = true;
            campoCombo3.SeparacionVertical = 3;
            campoCombo3.Tag = null;
            campoCombo3.ValueMember = "";
            campoCombo4.DisplayMember = "";
            campoCombo4.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo4, "campoCombo4");
            campoCombo4.Nombre = "PREA_TipoIncidencia";
            campoCombo4.Obligatorio = true;
            campoCombo4.SeparacionVertical = 3;
            campoCombo4.Tag = null;
            campoCombo4.ValueMember = "";
            this._GCCondiciones.Configuracion.Add(campoNumero1);
            this._GCCondiciones.Configuracion.Add(campoCombo1);
            this._GCCondiciones.Configuracion.Add(campoTexto1);
            this._GCCondiciones.Configuracion.Add(campoCombo2);
            this._GCCondiciones.Configuracion.Add(campoFecha1);
            this._GCCondiciones.Configuracion.Add(campoCombo3);
            this._GCCondiciones.Configuracion.Add(campoCombo4);
            this._GCCondiciones.ImagenCabecera = null;
            resources.ApplyResources(this._GCCondiciones, "_GCCondiciones");
            this._GCCondiciones.MostrarCabecera = true;
            this._GCCondiciones.MostrarColumnaChecks = false;
            this._GCCondiciones.Name = "_GCCondiciones";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PREA_ReglaNotificacion,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCCondiciones.OrigenDatos = origenDatos_Objeto1;
            this._GCCondiciones.SeparacionCabecera = 13;
            this._GCCondiciones.SeparacionVertical = 3;
            this._GCCondiciones.SoloLectura = false;
            this._GCCondiciones.ValorCambiado += new Delegate_ValorCambiado(this._GCCondiciones_ValorCambiado);
            // 
            // _GCAcciones
            // 
            this._GCAcciones.AutoValidate = AutoValidate.Disable;
            this._GCAcciones.BackColor = System.Drawing.Color.Transparent;
            this._GCAcciones.ImagenCabecera = null;
            resources.ApplyResources(this._GCAcciones, "_GCAcciones");
            this._GCAcciones.MostrarCabecera = true;
            this._GCAcciones.MostrarColumnaChecks = false;
            this._GCAcciones.Name = "_GCAcciones";
            this._GCAcciones.OrigenDatos = null;
            this._GCAcciones.SeparacionCabecera = 13;
            this._GCAcciones.SeparacionVertical = 3;
            this._GCAcciones.SoloLectura = false;
            // 
            // FReglasNotificacion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pgFlowLayoutPanel1);
            this.Name = "FReglasNotificacion";
            this.Load += new EventHandler(this.FReglasNotificacion_Load);
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)(this._GCCondiciones)).EndInit();
            ((ISupportInitialize)(this._GCAcciones)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}

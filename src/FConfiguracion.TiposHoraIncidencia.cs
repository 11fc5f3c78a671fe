/*
 * Keeps the hour-type and incidence-type lists of the presence configuration form in step with
 * their grids and the shared data context `_DC`. New, edit and delete buttons read the entity
 * stored in the selected row's Tag. They open a modal editor built by a GestorClase over that
 * entity, and they update the in-memory list, the grid and `_DC` together. Each dialog's accept
 * handler checks names and device codes for duplicates against the in-memory list before copying
 * control values into the entity. New entities are queued with InsertOnSubmit, and deletions go
 * through EliminarDeBD on the same context.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BD;
using PGNucleo;
using PGNucleo.Controles;
using PAComun;
using PAComun.Clases;
using PAComun.Clases.BD_Fichajes;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        #region Eventos PanelTipoHora
        /// <summary>
        /// Deletion proceeds only after a selected row exists, the user confirms, the type is
        /// flagged Eliminable and EstaEnUso reports it unused. The order is grid row, then
        /// `_ListaTipoHora`, then the database, so the list used for the duplicate-name checks no
        /// longer holds the deleted type.
        /// </summary>
        private void _PanelTipoHora_BotonEliminarPulsado(object sender)
        {
            if (_DGVTipoHora.CurrentRow == null)
                return;

            if (_DGVTipoHora.CurrentRow.Index < 0)
                return;
            
            if (!PGMessageBox.Preguntar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_EstaAccionEliminaraElTipoDeHoraSeleccionadoDes_Etc))
                return;

            BD.PREA_TipoHora tipoHora = _DGVTipoHora.CurrentRow.Tag as BD.PREA_TipoHora;

            if (!tipoHora.Eliminable)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ElTipoDeHoraSeleccionadoNoSePuedeEliminarPorqu_Etc);
                return;
            }

            if (tipoHora.EstaEnUso())
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ElTipoDeHoraSeleccionadoEstaSiendoUtilizadoYNo_Etc);
                return;
            }

            _DGVTipoHora.Rows.Remove(_DGVTipoHora.CurrentRow);

            _ListaTipoHora.Remove(tipoHora);
            tipoHora.EliminarDeBD(_DC);
        }

        private void _PanelTipoHora_BotonNuevoPulsado(object sender)
        {
            // Types created from the UI are always deletable and modifiable, and start with no
            // Posicion.
            BD.PREA_TipoHora nuevoTipoHora = new BD.PREA_TipoHora();
            nuevoTipoHora.Eliminable = nuevoTipoHora.Modificable = true;
            nuevoTipoHora.Posicion = null;

            // The entity is added to the list, the grid and the context only when the dialog is
            // accepted. A cancelled dialog leaves nothing behind.
            if (MostrarVentanaEdicionTipoHora(nuevoTipoHora, true))
            {
                _ListaTipoHora.Add(nuevoTipoHora);
                // Rows.Add(1) returns the index of the newly appended row, and that index is where
                // the new type's data is written.
                InsertarFilaTipoHora(_DGVTipoHora.Rows.Add(1), nuevoTipoHora);

                // InsertOnSubmit only queues the insert on the LINQ to SQL context, so the row
                // reaches the database when that context is later submitted.
                _DC.PREA_TipoHoras.InsertOnSubmit(nuevoTipoHora);
            }
        }

        private void EditarTipoHora()
        {
            if (_DGVTipoHora.CurrentRow == null)
                return;

            if (_DGVTipoHora.CurrentRow.Index < 0)
                return;


            BD.PREA_TipoHora tipoHora = _DGVTipoHora.CurrentRow.Tag as BD.PREA_TipoHora;

            // After the warning the dialog still opens, and for such types the editor makes only
            // Nombre read-only.
            if (!tipoHora.Modificable)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ElTipoDeHoraSeleccionadoEsUnTipoDeSistemaAlgun_Etc);
            }

            if (MostrarVentanaEdicionTipoHora(tipoHora, false))
            {
                // The same row index is rewritten so the grid shows the edited values in place.
                InsertarFilaTipoHora(_DGVTipoHora.CurrentRow.Index, tipoHora);
            }
        }

        /// <summary>
        /// Builds an editor over the entity itself, so accepted values are written straight into
        /// the tracked object. For an existing type, the counter fields are read from its first
        /// PREA_Contador. Returns the modal dialog's result.
        /// </summary>
        private bool MostrarVentanaEdicionTipoHora(BD.PREA_TipoHora t, bool nuevo)
        {
            string titulo;
            if (nuevo)
                titulo = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_NuevoTipoDeHora;
            else
                titulo = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_EditandoTipoDeHora;

            PGNucleo.GestorClase gc = new PGNucleo.GestorClase();

            // RegenerarConfiguracionDefecto builds one field per property of the bound type, and
            // those fields are then adjusted by property name.
            gc.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(BD.PREA_TipoHora), t);

            // Repainting stays suspended while the fields are reconfigured and is restored only
            // after the entity's values are written into the controls.
            gc.SuspenderRepintado = true;
            gc.RegenerarConfiguracionDefecto();

            gc["ID"].Visible = false;

            gc["Nombre"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Nombre;
            gc["Nombre"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_NombreConElQueSeIdentificaraAlTipoDeHora;

            gc["Descripcion"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Descripcion;
            gc["Descripcion"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_DescripcionDelTipoDeHora;

            gc["Codigo"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Codigo;
            gc["Codigo"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoCortoMaximoDe3CaracteresParaIdentificarE_Etc;
            gc["Codigo"].Obligatorio = true;
            ((GestorClase.CampoTexto)gc["Codigo"]).Tamano = 5;

            gc["FactorCorreccion"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_FactorDeCorreccion;
            gc["FactorCorreccion"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_IndicaUnFactorDeEquivalenciaEntreEsteTipoDeHor_Etc;
            gc["FactorCorreccion"].Obligatorio = true;
            ((gc["FactorCorreccion"] as GestorClase.CampoNumero)).PermitirNegativos = false;

            gc["Eliminable"].Visible = false;
            gc["Modificable"].Visible = false;

            gc["Posicion"].Visible = false;

            // The generic Color field is swapped for a colour picker built from it. Replace keeps
            // it at the same position in the form.
            GestorClase.CampoColor campoColor = new GestorClase.CampoColor(gc["Color"]);
            campoColor.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Color;
            campoColor.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ColorConElQueSeIdentificaraElTipoDeHoraEnElMod_Etc;
            gc.Configuracion.Replace(gc["Color"], campoColor);

            if (!t.Modificable)
            {
                gc["Nombre"].SoloLectura = true;
            }

            // A caption and two unbound fields, Cont_Nombre and Cont_Codigo, are appended for the
            // associated counter. Their values are copied by hand to and from the counter, because
            // they are not properties of the hour type.
            gc.Configuracion.Add(new GestorClase.CampoRotulo(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Contador));

            GestorClase.CampoTexto campoTexto = new GestorClase.CampoTexto(global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Nombre, "Cont_Nombre", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_NombreDelContadorAsociado, false);
            // When editing, First() requires the type to already have at least one counter,
            // otherwise it throws. New types get their counter in the accept handler.
            if (!nuevo) 
                campoTexto.Valor = t.PREA_Contadors.First().Nombre;
            campoTexto.Obligatorio = true;
            gc.Configuracion.Add(campoTexto);

            campoTexto = new GestorClase.CampoTexto(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Codigo, "Cont_Codigo", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoDelContadorAsociadoAlTipoDeHora, false);
            if (!nuevo) 
                campoTexto.Valor = t.PREA_Contadors.First().Codigo;
            campoTexto.Obligatorio = true;
            campoTexto.Tamano = 12;
            gc.Configuracion.Add(campoTexto);

            gc.MostrarCabecera = false;

            gc.EscribirDatosEnControles();
            gc.SuspenderRepintado = false;

            PGNucleo.PGDialogoModal pgdm = new PGNucleo.PGDialogoModal();
            // The accept handler validates and commits the values. A false return from it rejects
            // the acceptance.
            pgdm.OnAceptar += dialogoTipoHora_OnAceptar;

            bool res = pgdm.Mostrar(titulo, "", gc);
            pgdm.Dispose();

            return res;
        }

        /// <summary>
        /// The case-insensitive name check runs before LeerDatosDeControles, so a rejected name
        /// leaves the entity untouched. The type being edited is excluded by reference; for
        /// example, renaming "Extra" to "EXTRA" on the same type passes, but not on a different
        /// one.
        /// </summary>
        private bool dialogoTipoHora_OnAceptar(object sender)
        {
            GestorClase gc = (sender as PGNucleo.PGDialogoModal).Control as GestorClase;

            BD.PREA_TipoHora t = gc.Objeto as BD.PREA_TipoHora;

            if (_ListaTipoHora.Exists(x => (x != t && x.Nombre.ToUpper() == gc["Nombre"].Valor.ToString().ToUpper())))
            {
                gc["Nombre"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeHoraConEseNombre;
                return false;
            }

            gc.LeerDatosDeControles();

            // Reuses the first counter, or creates and attaches one for a new type, and then
            // copies the two unbound counter fields into it.
            PREA_Contador contador = t.PREA_Contadors.FirstOrDefault();
            if (contador == null)
            {
                contador = new PREA_Contador();
                t.PREA_Contadors.Add(contador);
            }                
            contador.Nombre = gc["Cont_Nombre"].Valor.ToString();
            contador.Codigo = gc["Cont_Codigo"].Valor.ToString();

            return true;
        }

        #endregion

        #region Eventos PanelTipoIncidencia

        private void CargarListaTipoIncidencia()
        {
            // `_TamCodigo` must be read before any dialog opens, because both the code field's
            // size and the exact-length check on accept use it.
            _TamCodigo = Configuracion.TamañoCodigoIncidencia;

            // The list is materialised from the context and becomes the reference for every
            // duplicate check. The grid is cleared and then rebuilt from it in query order.
            _ListaTipoIncidencia = _DC.PREA_TipoIncidencias.ToList();

            _DGVTipoIncidencia.Rows.Clear();

            foreach (BD.PREA_TipoIncidencia i in _ListaTipoIncidencia)
            {
                InsertarFilaTipoIncidencia(_DGVTipoIncidencia.Rows.Add(1), i);
            }
        }

        /// <summary>
        /// Fills an existing row at index fila. The entity goes in the Tag so the button handlers
        /// can retrieve it later.
        /// </summary>
        private void InsertarFilaTipoIncidencia(int fila, BD.PREA_TipoIncidencia t)
        {
            System.Windows.Forms.DataGridViewRow r;

            r = _DGVTipoIncidencia.Rows[fila];

            r.Tag = t;

            // Añadimos un rectangulo con el color correspondiente
            Bitmap bmp = t.Color.CrearRecuadroColor(45, 45);
            // A 45x45 bitmap filled with the type's colour represents it in the colour column.
            r.Cells["Col_TipoIncidencia1_Color"].Value = bmp;

            PGNucleo.PGTextoCompuesto info = new PGNucleo.PGTextoCompuesto();
            info.Titulo = t.Nombre;
            if (string.IsNullOrEmpty(t.Descripcion))
                info.Descripcion = "";
            else
                info.Descripcion = t.Descripcion;

            // The hour type may be absent, in which case an empty entry is shown. The action type
            // is dereferenced without a check, so it must be set.
            info.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TipoDeHora, t.PREA_TipoHora != null ? t.PREA_TipoHora.Nombre : "");
            info.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TipoDeAccion, t.PREA_TipoAccion.Nombre);
            info.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_PermitirAcceso, t.ActivarSalida ? global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Si : global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_No);
            info.AñadirApartado("", global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_MarcaOpcional, t.IncidenciaOptativa ? global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Si : global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_No);
            r.Cells["Col_TipoIncidencia1_Info"].Value = info;

            // Null or empty codes are shown as empty strings. The ZKTeco code is assigned as it
            // is.
            r.Cells["Col_TipoIncidencia1_Codigo"].Value = string.IsNullOrEmpty(t.Codigo) ? "" : t.Codigo;
            r.Cells["Col_TipoIncidencia1_CodigoVirdi"].Value = string.IsNullOrEmpty(t.CodigoVirdi) ? "" : t.CodigoVirdi;
            r.Cells["Col_TipoIncidencia1_CodigoZKTeco"].Value = t.CodigoZKTeco;
        }

        private void _PanelTipoIncidencia_BotonEditarPulsado(object sender)
        {
            EditarTipoIncidencia();
        }

        /// <summary>
        /// Unlike hour types, there is no in-use check here: only the Eliminable flag and the
        /// user's confirmation gate the deletion.
        /// </summary>
        private void _PanelTipoIncidencia_BotonEliminarPulsado(object sender)
        {
            if (_DGVTipoIncidencia.CurrentRow == null)
                return;

            if (_DGVTipoIncidencia.CurrentRow.Index < 0)
                return;

            BD.PREA_TipoIncidencia tipoIncidencia = _DGVTipoIncidencia.CurrentRow.Tag as BD.PREA_TipoIncidencia;

            if (!tipoIncidencia.Eliminable)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ElTipoDeIncidenciaSeleccionadoNoSePuedeElimina_Etc);
                return;
            }

            if (PGMessageBox.Preguntar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_EstaAccionEliminaraDeFormaDefinitivaElTipoDeIn_Etc))
            {
                _DGVTipoIncidencia.Rows.Remove(_DGVTipoIncidencia.CurrentRow);

                _ListaTipoIncidencia.Remove(tipoIncidencia);
                tipoIncidencia.EliminarDeBD(_DC);
            }
        }

        private void _PanelTipoIncidencia_BotonNuevoPulsado(object sender)
        {
            BD.PREA_TipoIncidencia nuevoTipoIncidencia = new BD.PREA_TipoIncidencia();
            // New incidence types start deletable and modifiable. Like hour types, they are added
            // to the list, grid and context only if the dialog is accepted.
            nuevoTipoIncidencia.Eliminable = nuevoTipoIncidencia.Modificable = true;

            if (MostrarVentanaEdicionTipoIncidencia(nuevoTipoIncidencia, true))
            {
                _ListaTipoIncidencia.Add(nuevoTipoIncidencia);
                InsertarFilaTipoIncidencia(_DGVTipoIncidencia.Rows.Add(1), nuevoTipoIncidencia);

                _DC.PREA_TipoIncidencias.InsertOnSubmit(nuevoTipoIncidencia);
            }
        }

        private void EditarTipoIncidencia()
        {
            if (_DGVTipoIncidencia.CurrentRow == null)
                return;

            if (_DGVTipoIncidencia.CurrentRow.Index < 0)
                return;

            BD.PREA_TipoIncidencia tipoIncidencia = _DGVTipoIncidencia.CurrentRow.Tag as BD.PREA_TipoIncidencia;

            if (MostrarVentanaEdicionTipoIncidencia(tipoIncidencia, false))
            {
                // Rewrites the selected row with the possibly changed values after an accepted
                // edit.
                InsertarFilaTipoIncidencia(_DGVTipoIncidencia.CurrentRow.Index, tipoIncidencia);
            }
        }

        /// <summary>
        /// Builds the incidence editor over the entity. The default fields are replaced with combos
        /// and number fields, and several fields are repositioned by index. The Virdi code field is
        /// unbound and gets its value in and out by hand.
        /// </summary>
        private bool MostrarVentanaEdicionTipoIncidencia(BD.PREA_TipoIncidencia t, bool nuevo)
        {
            string titulo;
            if (nuevo)
                titulo = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_NuevoTipoDeIncidencia;
            else
                titulo = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_EditandoTipoDeIncidencia;

            // The handler is attached on every opening of the dialog and detached once it closes.
            t.PropertyChanged += new PropertyChangedEventHandler(t_PropertyChanged);

            // Records the action type the entity had on opening. t_PropertyChanged sets this to -1
            // as soon as any property of t changes while the dialog is open.
            idTipoAccionAnterior = t.IDTipoAccion;

            PGNucleo.GestorClase gc = new PGNucleo.GestorClase();
            gc.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(BD.PREA_TipoIncidencia), t);

            gc.RegenerarConfiguracionDefecto();

            gc["ID"].Visible = false;

            gc["Eliminable"].Visible = false;
            gc["Modificable"].Visible = false;

            gc["Nombre"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Nombre;
            gc["Nombre"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TextoIdentificativoDeLaIncidenciaDebeSerUnico;

            gc["Descripcion"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Descripcion;
            gc["Descripcion"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TextoDescriptivoDeLaIncidencia;
            ((GestorClase.CampoTexto)gc["Descripcion"]).MultiLinea = true;
            gc["Descripcion"].Altura = 60;

            gc["ActivarSalida"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_PermitirAcceso;
            gc["ActivarSalida"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_SiElDispositivoSePuedeConfigurarComoDeAccesosY_Etc;

            GestorClase.CampoCombo campoCombo = new PGNucleo.GestorClase.CampoCombo(gc["IDTipoHora"]);
            // Renaming the field lets it be looked up as PREA_TipoHora below, when the action
            // combo is positioned relative to it.
            campoCombo.Nombre = "PREA_TipoHora";
            campoCombo.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TipoDeHora;
            campoCombo.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_IndiqueElTipoDeHoraQueSeIniciaraCuandoSeGenere_Etc;

            // The hour-type combo is fed from the in-memory list sorted by name, so types created
            // but not yet submitted are offered too.
            campoCombo.SetDataSource(_ListaTipoHora.OrderBy(x => x.Nombre).ToList(), "Nombre", "");

            campoCombo.Obligatorio = true;
            gc.Configuracion.Replace(gc["IDTipoHora"], campoCombo);

            campoCombo = new PGNucleo.GestorClase.CampoCombo(gc["IDTipoAccion"]);
            campoCombo.Nombre = "PREA_TipoAccion";
            campoCombo.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_TipoDeAccion;
            campoCombo.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_SeleccioneLaAccionQueIndicaUnaIncidenciaDeEste_Etc;
            campoCombo.SetDataSource(_DC.PREA_TipoAccions.ToList(), "Nombre", "");
            campoCombo.Obligatorio = true;

            // The default IDTipoAccion field is removed and the combo is inserted at the hour
            // combo's index, which places it just before. For example, if the hour combo sits at
            // index 4, the action combo takes 4 and the hour combo moves to 5.
            gc.Configuracion.Remove(gc["IDTipoAccion"]);
            gc.Configuracion.Insert(gc.Configuracion.IndexOf(gc["PREA_TipoHora"]), campoCombo);

            GestorClase.CampoColor campoColor = new GestorClase.CampoColor(gc["Color"]);
            campoColor.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_Color;
            campoColor.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ColorConQueSeMostraranLosFichajesQueTienenAsoc_Etc;
            gc.Configuracion.Replace(gc["Color"], campoColor);

            gc.ValorCambiado += new GestorClase.Delegate_ValorCambiado(gcTipoIncidencia_ValorCambiado);

            gc["IncidenciaOptativa"].Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_MarcaOpcional;
            gc["IncidenciaOptativa"].TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_IndicaSiEstaIncidenciaIndicaElComienzoDeUnPeri_Etc;

            // The Codigo field becomes a number field limited to `_TamCodigo` characters. Its
            // index is captured before removal so it keeps its place.
            GestorClase.CampoNumero campoNumero = new GestorClase.CampoNumero(gc["Codigo"]);
            campoNumero.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoParaNX941015;
            campoNumero.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoQueHayQueIntroducirEnLosLectoresDeLaGama_Etc;
            campoNumero.Tamano = _TamCodigo;
            int iCodigo = gc.Configuracion.IndexOf(gc["Codigo"]);
            gc.Configuracion.Remove(gc["Codigo"]);

            gc.Configuracion.Insert(iCodigo, campoNumero);

            // This combo is created empty rather than from the default field, so it is not bound
            // to the entity's property.
            GestorClase.CampoCombo campoCodigoVirdi = new GestorClase.CampoCombo();

            campoCodigoVirdi.Nombre = "CodigoVirdi";

            campoCodigoVirdi.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoParaNX941621;
            campoCodigoVirdi.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoQueHayQueIntroducirEnLosLectoresDeLaGamaNX9410;

            List<PGNucleo.ParCombo> listaCodigoVirdi = new List<PGNucleo.ParCombo>();

            // Each enum value's translated text is used as both the displayed text and the stored
            // value.
            foreach (Enum item in Enum.GetValues(typeof(Tipo_CodigoVirdi)))
            {
                PGNucleo.ParCombo p = new PGNucleo.ParCombo(item.ToStringTrans(), item.ToStringTrans());
                listaCodigoVirdi.Add(p);
            }
            // The separate ExtTipo1 entry is dropped, and the F4 entry is relabelled so that one
            // option stands for both.
            listaCodigoVirdi.RemoveAll(x => x.Texto == "ExtTipo1");

            listaCodigoVirdi.FirstOrDefault(x => x.Texto == "F4").Valor = "F4/ExtTipo1";
            listaCodigoVirdi.FirstOrDefault(x => x.Texto == "F4").Texto = "F4/ExtTipo1";

            // Codes already taken by other incidence types are removed, while the current type
            // keeps its own code. As a result, each Virdi code is offered to at most one type.
            foreach (BD.PREA_TipoIncidencia ti in _ListaTipoIncidencia.Where(x => !string.IsNullOrEmpty(x.CodigoVirdi)))
            {
                if (ti.CodigoVirdi != t.CodigoVirdi)
                    listaCodigoVirdi.RemoveAll(x => x.Texto == ti.CodigoVirdi);
            }

            campoCodigoVirdi.SetDataSource(listaCodigoVirdi, "Texto", "Valor");

            // Removes the default CodigoVirdi field and inserts the custom combo right after the
            // Codigo field.
            gc.Configuracion.Remove(gc["CodigoVirdi"]);
            gc.Configuracion.Insert(gc.Configuracion.IndexOf(gc["Codigo"]) + 1, campoCodigoVirdi);

            // Values are written into the controls before the ZKTeco field is replaced. Both
            // unbound fields therefore get their values by direct assignment.
            gc.EscribirDatosEnControles();
            campoCodigoVirdi.Valor = t.CodigoVirdi;

            campoNumero = new GestorClase.CampoNumero(gc["CodigoZKTeco"]);
            campoNumero.Etiqueta = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoZKTeco;
            campoNumero.TextoAyuda = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_CodigoZKTeco_Estado_Fichaje;

            gc.Configuracion.Remove(gc["CodigoZKTeco"]);
            // The ZKTeco number field is placed right after the Virdi combo.
            gc.Configuracion.Insert(gc.Configuracion.IndexOf(gc["CodigoVirdi"]) + 1, campoNumero);

            campoNumero.Valor = t.CodigoZKTeco;

            // For system types, Nombre and the action type are read-only, while codes, colour and
            // the other fields stay editable.
            if (!t.Modificable)
            {
                gc["Nombre"].SoloLectura = true;
                gc["PREA_TipoAccion"].SoloLectura = true;
            }

            PGNucleo.PGDialogoModal pgdm = new PGDialogoModal();
            pgdm.OnAceptar += dialogoTipoIncidencia_OnAceptar;

            bool res = pgdm.Mostrar(titulo, "", gc);
            pgdm.Dispose();
            // Detached only after the dialog has closed, so property changes made while it was
            // open still reach t_PropertyChanged.
            t.PropertyChanged -= t_PropertyChanged;

            return res;
        }

        private void gcTipoIncidencia_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            
        }

        /// <summary>
        /// Any property change on the edited incidence type, whatever its name, marks the stored
        /// previous action id as -1.
        /// </summary>
        void t_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            idTipoAccionAnterior = -1;
        }

        private bool dialogoTipoIncidencia_OnAceptar(object sender)
        {
            PGNucleo.GestorClase gc = (sender as PGNucleo.PGDialogoModal).Control as PGNucleo.GestorClase;

            // The field-level validation runs first, then name and code uniqueness against the
            // other types in `_ListaTipoIncidencia`. Each failure puts the message on the field
            // concerned and rejects the acceptance before any value reaches the entity.
            if (!gc.ValidarCampos())
                return false;

            BD.PREA_TipoIncidencia t = gc.Objeto as BD.PREA_TipoIncidencia;

            if (_ListaTipoIncidencia.Exists(x => (x != t && x.Nombre.ToUpper() == gc["Nombre"].Valor.ToString().ToUpper())))
            {
                gc["Nombre"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeIncidenciaConEseNombre;
                return false;
            }

            // A non-null code must have exactly `_TamCodigo` characters as text. For example, with
            // `_TamCodigo` = 3, "45" is rejected and "123" passes.
            if (gc["Codigo"].Valor != null && gc["Codigo"].Valor.ToString().Length != _TamCodigo)
            {
                gc["Codigo"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_SiQuiereRellenarElCampoCodigoTieneQueIntroduci_Etc + _TamCodigo.ToString();
                return false;
            }

            // Codes are compared as strings with the other types' stored Codigo values, excluding
            // the type being edited.
            if (_ListaTipoIncidencia.Exists(x => (x != t && gc["Codigo"].Valor != null && x.Codigo == gc["Codigo"].Valor.ToString())))
            {
                gc["Codigo"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeIncidenciaConEseCodigoParaNX94_Etc;
                return false;
            }

            if (_ListaTipoIncidencia.Exists(x => (gc["CodigoVirdi"].Valor != null && x != t && x.CodigoVirdi == gc["CodigoVirdi"].Valor.ToString())))
            {
                gc["CodigoVirdi"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeIncidenciaConEseCodigoParaNX9416;
                return false;
            }

            // ZKTeco codes are compared as integers after converting the field value with
            // Convert.ToInt32.
            if (_ListaTipoIncidencia.Exists(x => (gc["CodigoZKTeco"].Valor != null && x != t && x.CodigoZKTeco == Convert.ToInt32(gc["CodigoZKTeco"].Valor))))
            {
                gc["CodigoZKTeco"].Error = global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_YaExisteUnTipoDeIncidenciaConEseCodigoParaZKTeco;
                return false;
            }

            // LeerDatosDeControles copies the bound fields into the entity. The unbound Virdi
            // combo is copied by hand afterwards, and an empty selection stores null.
            gc.LeerDatosDeControles();

            if (gc["CodigoVirdi"].Valor != null)
                t.CodigoVirdi = gc["CodigoVirdi"].Valor.ToString();
            else
                t.CodigoVirdi = null;
            
            return true;
        }
        #endregion
    }
}

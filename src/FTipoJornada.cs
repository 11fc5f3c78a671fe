/*
 * Lets the user edit a workday type's fields and its groups of clock marks (alternatives), keeping
 * every group and mark edit as a pending change instead of applying it. The caller sets
 * TipoJornada, ListaTiposHora, ListaTiposIncidencias and the group and mark lists before the form
 * loads. Load fills the field editor and then the grid. Each grid row's Tag holds the change
 * object that the delete, edit, new and set-main handlers act on. Reading TipoJornada copies the
 * edited fields back into the object, and Validar checks the fields and that one live group is the
 * main one.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using Modulo_ControlPresencia.Properties;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public partial class FTipoJornada : KryptonForm
    {
        /// <summary>
        /// Workday type being edited; null means a new one, which leaves the fields at their
        /// defaults and the grid empty.
        /// </summary>
        MiTipoJornada _TipoJornada;
        List<MiMarcaTipoJornada> _ListaMiMarcas;
        /// <summary>
        /// Pending mark changes. The grid, the dialogs and the empty-alternative checks all read
        /// this list rather than _ListaMiMarcas.
        /// </summary>
        List<CambiosMarca> _ListaCambiosMarcas;
        List<MiGrupo> _ListaGrupos;
        /// <summary>
        /// Pending group changes, each holding its workday type id, main flag and action; only
        /// groups whose action is not Eliminar are shown.
        /// </summary>
        List<CambiosGrupo> _ListaCambiosGrupos;

        /// <summary>
        /// Reading this property writes the current field values into the wrapped record, creating
        /// an empty MiTipoJornada first if none was set, so every read refreshes the object from
        /// the form.
        /// </summary>
        public MiTipoJornada TipoJornada
        {
            get
            {
                if (_TipoJornada == null) _TipoJornada = new MiTipoJornada();

                _TipoJornada.TipoJornada.Nombre = GestorClase["Nombre"].Valor.ToString();
                // Description is cast rather than passed through ToString, so a null value stays
                // null instead of throwing.
                _TipoJornada.TipoJornada.Descripcion = (string)GestorClase["Descripcion"].Valor;
                _TipoJornada.TipoJornada.Codigo = GestorClase["Codigo"].Valor.ToString();
                _TipoJornada.TipoJornada.Color = GestorClase["Color"].Valor.ToString();
                // Cast to a nullable int because the hour-type combo may have no selection.
                _TipoJornada.TipoJornada.IDTipoHora = (int?)GestorClase["IDTipoHora"].Valor;
                _TipoJornada.TipoJornada.DiaCompleto = (bool)GestorClase["DiaCompleto"].Valor;
                _TipoJornada.TipoJornada.JornadaLaboral = (bool)GestorClase["JornadaLaboral"].Valor;
                _TipoJornada.TipoJornada.JornadaFlexible = (bool)GestorClase["JornadaFlexible"].Valor;
                _TipoJornada.TipoJornada.IgnorarMarcasOptativas = (bool)GestorClase["IgnorarMarcasOptativas"].Valor;

                return _TipoJornada;
            }

            // Only stores the object. The fields are filled from it in Load, so it must be
            // assigned before the form is shown.
            set
            {
                _TipoJornada = value;
            }
        }

        public List<MiMarcaTipoJornada> ListaMiMarcas
        {
            get
            {
                return _ListaMiMarcas;
            }

            // Wraps each incoming mark in a CambiosMarca and appends it to the change list without
            // clearing it first, so assigning twice adds the same marks twice; the value must not
            // be null.
            set
            {
                _ListaMiMarcas = value;

                // Crear la lista de cambios
                foreach (MiMarcaTipoJornada miMarca in _ListaMiMarcas)
                {
                    CambiosMarca miCambioMarca = new CambiosMarca(miMarca);
                    ListaCambiosMarcas.Add(miCambioMarca);
                }

                // Does nothing until TipoJornada is set, because the grid refresh returns early
                // when it is null.
                ActualizarContenidoLista();
            }
        }

        public List<CambiosMarca> ListaCambiosMarcas
        {
            get
            {
                return _ListaCambiosMarcas;
            }
        }

        public List<MiGrupo> ListaGrupos
        {
            get
            {
                return _ListaGrupos;
            }

            // Same pattern as ListaMiMarcas: each group gets a CambiosGrupo appended to the
            // pending list, and then the grid is rebuilt.
            set
            {
                _ListaGrupos = value;

                // Crear la lista de cambios
                foreach (MiGrupo miGrupo in _ListaGrupos)
                {
                    CambiosGrupo miCambioGrupo = new CambiosGrupo(miGrupo);
                    ListaCambiosGrupos.Add(miCambioGrupo);
                }

                ActualizarContenidoLista();
            }
        }

        public List<CambiosGrupo> ListaCambiosGrupos
        {
            get
            {
                return _ListaCambiosGrupos;
            }
        }

        public List<PREA_TipoHora> ListaTiposHora { get; set; }
        public List<PREA_TipoIncidencia> ListaTiposIncidencias { get; set; }
        public BDDataContext ConexionDatos { get; set; }

        /// <summary>
        /// Loads the hour-type combo, sets which fields are read-only and puts the values into the
        /// field editor; ListaTiposHora must be set before Load.
        /// </summary>
        private void ActualizarInfoTipoJornada()
        {
            // Preparar combo con Tipos de Hora
            List<ParCombo> listaCombo = new List<ParCombo>();
            // Each combo item shows the hour type's name and carries its ID, which becomes the
            // IDTipoHora value.
            foreach (PREA_TipoHora tipoHora in ListaTiposHora)
            {
                listaCombo.Add(new ParCombo(tipoHora.Nombre, tipoHora.ID));
            }
            ((GestorClase.CampoCombo)GestorClase["IDTipoHora"]).SetDataSource(listaCombo, "Texto", "Valor");


            // Control de los campos sólo lecuras
            if (_TipoJornada == null || _TipoJornada.TipoJornada.Modificable)
            {
                // A new or modifiable workday type leaves the name, the full-day flag and the
                // group panel editable. Description, code, colour and the other flags stay
                // editable in every case.
                GestorClase["Nombre"].SoloLectura = false;
                GestorClase["DiaCompleto"].SoloLectura = false;
                _PanelMarcas.SoloLectura = false;
            }
            else
            {
                // A non-modifiable type locks the name, the full-day flag and the whole group
                // panel, so its marks cannot be changed.
                GestorClase["Nombre"].SoloLectura = true;
                GestorClase["DiaCompleto"].SoloLectura = true;
                _PanelMarcas.SoloLectura = true;
            }

            if (_TipoJornada != null)
            {
                // Values are read from MiTipoJornada's own members, while the TipoJornada getter
                // writes them into its inner record.
                GestorClase["Nombre"].Valor = _TipoJornada.Nombre;
                GestorClase["Descripcion"].Valor = _TipoJornada.Descripcion;
                GestorClase["Codigo"].Valor = _TipoJornada.Codigo;
                GestorClase["Color"].Valor = _TipoJornada.Color;
                
                GestorClase["DiaCompleto"].Valor = _TipoJornada.DiaCompleto;
                GestorClase["JornadaLaboral"].Valor = _TipoJornada.JornadaLaboral;
                GestorClase["JornadaFlexible"].Valor = _TipoJornada.JornadaFlexible;
                GestorClase["IDTipoHora"].Valor = _TipoJornada.IDTipoHora;
                GestorClase["IgnorarMarcasOptativas"].Valor = _TipoJornada.IgnorarMarcasOptativas;
            }
            else
            {
                // Defaults for a new type: empty texts, white colour, no hour type and only
                // JornadaLaboral switched on.
                GestorClase["Nombre"].Valor = "";
                GestorClase["Descripcion"].Valor = "";
                GestorClase["Codigo"].Valor = "";
                GestorClase["Color"].Valor = System.Drawing.Color.White;
                
                GestorClase["DiaCompleto"].Valor = false;
                GestorClase["JornadaLaboral"].Valor = true;
                GestorClase["JornadaFlexible"].Valor = false;
                GestorClase["IDTipoHora"].Valor = null;
                GestorClase["IgnorarMarcasOptativas"].Valor = false;
            }
        }

        /// <summary>
        /// Rebuilds the grid from the pending change lists, one row per live group of the current
        /// type, listing its live marks in time order.
        /// </summary>
        private void ActualizarContenidoLista()
        {
            // Rows are cleared before the early returns, so the grid ends up empty when there is
            // no type or no mark list.
            _CtrlListaMarcas.Rows.Clear();

            if (_TipoJornada == null) return;
            if (_ListaMiMarcas == null) return;

            // Recorrer lista de cambios de grupos de la jornada actual 
            foreach (CambiosGrupo miGrupo in _ListaCambiosGrupos.Where(x => x.IdTipoJornada == _TipoJornada.Identificador).OrderByDescending(x => x.Principal))
            {
                // Si el grupo corresponde al tipo de jornada actual y no tiene accion eliminar -> creamos fila
                if (_TipoJornada.Identificador == miGrupo.IdTipoJornada && miGrupo.Accion != CambiosMarca.TipoAccion.Eliminar)
                {
                    int rowIndex = _CtrlListaMarcas.Rows.Add();

                    // Celda identificador grupo (principal)
                    // ------------------
                    PGTextoCompuesto identificador = new PGTextoCompuesto();
                    // The first cell shows the group name and whether it is the main group.
                    // Ordering by Principal descending puts the main group on the top row.
                    identificador.Titulo = miGrupo.Nombre;
                    identificador.AñadirApartado("", Resources.FTipoJornada_Principal, miGrupo.Principal ? Resources.FConfiguracion_Si : Resources.FConfiguracion_No);
                    // The row keeps the change object itself, so the handlers change the same
                    // instance that this list holds.
                    _CtrlListaMarcas.Rows[rowIndex].Tag = miGrupo;

                    _CtrlListaMarcas.Rows[rowIndex].Cells[Col_TJ_Grupo.Index].Value = identificador;

                    // Crear celda de marcas del grupo
                    // ------------------
                    PGTextoCompuesto marcas = new PGTextoCompuesto();
                    marcas.Titulo = "";

                    foreach (CambiosMarca miCambioMarca in _ListaCambiosMarcas.Where(x => x.IdGrupo == miGrupo.Identificador).OrderBy(x => x.Desplazamiento))
                    {
                        if (miCambioMarca.Accion != CambiosMarca.TipoAccion.Eliminar)
                        {
                            string mas = "";
                            string hora = "";
                            string tipoIncidencia = "";

                            // Rellenar la hora de electura
                            int desplazamiento = miCambioMarca.Desplazamiento;
                            // Desplazamiento is in minutes from the start of the day. Whole days
                            // beyond the first become a "(+n)" suffix, for example 1530 gives
                            // "(+1)" and leaves 90.
                            if (desplazamiento >= 1440)
                            {
                                mas = "(+" + (desplazamiento / 1440).ToString() + ")";
                                desplazamiento = desplazamiento % 1440;
                            }
                            // Minutes become hh:mm with two digits each: 90 becomes "01:30 (+1)".
                            // With no suffix the text ends in a space.
                            hora = $"{desplazamiento / 60:D2}:{desplazamiento % 60:D2} {mas}";

                            // Tipo de incidencia
                            tipoIncidencia = miCambioMarca.TipoIncidencia.Nombre;
                            // The hour-type name is added in parentheses only when the mark has
                            // one.
                            if (miCambioMarca.TipoHora != null) tipoIncidencia += " (" + miCambioMarca.TipoHora.Nombre + ")";

                            marcas.AñadirApartado("", hora, tipoIncidencia);
                        }
                    }

                    _CtrlListaMarcas.Rows[rowIndex].Cells[Col_TJ_Marcas.Index].Value = marcas;
                }
            }
        }

        /// <summary>
        /// Both change lists start empty so the list setters can append to them; _ListaGrupos stays
        /// null until assigned.
        /// </summary>
        public FTipoJornada()
        {
            InitializeComponent();

            // Clase Tipo Jornada
            _TipoJornada = null;
            _ListaMiMarcas = null;

            // Lista de Cambios marcas
            _ListaCambiosMarcas = new List<CambiosMarca>();

            // Lista de grupos
            _ListaCambiosGrupos = new List<CambiosGrupo>();
        }

        /// <summary>
        /// Deleting only flags the group and its marks as Eliminar. The grid then hides them, and
        /// the change lists carry the deletion.
        /// </summary>
        void OnPulsadoEliminarGrupo(object sender)
        {
            // No permitir eliminar nada si el tipo de jornada es NO modificable
            if (_TipoJornada.TipoJornada.Modificable == false)
            {
                PGMessageBox.Error(Resources.FTipoJornada_NoSePuedeEliminarMarcasPorqueElTipoDeJornadaEd_Etc);
                return;
            }

            // CurrentRow is null when the grid has no rows or no selection.
            if (_CtrlListaMarcas.CurrentRow == null)
            {
                PGMessageBox.Error(Resources.FTipoJornada_SeleccionaLaMarcaAEliminar);
                return;
            }

            // Preguntar
            if (!PGMessageBox.Preguntar(Resources.FTipoJornada_EstaSeguroDeQueDeseaEliminarElGrupoDeMarcasSel_Etc)) return;

            // Obtener el grupo seleccionado
            CambiosGrupo grupo = (CambiosGrupo)_CtrlListaMarcas.CurrentRow.Tag;

            // Atención si el grupo a eliminar es el principal (avisar que el tipo de jornada deberá tener uno nuevo)
            if (_CtrlListaMarcas.Rows.Count > 1 && grupo.Principal == true)
            {
                // The extra confirmation appears only when other rows remain. Deleting the main
                // group leaves none marked as main, so Validar fails until another group is
                // chosen.
                if (!PGMessageBox.Preguntar(Resources.FTipoJornada_VaAEliminarElGrupoDeMarcasPrincipalDeseaContin_Etc)) return;
            }

            grupo.Accion = CambiosMarca.TipoAccion.Eliminar;

            // Recorrer las marcas que pertenecen al grupo y marcar tambien para eliminar
            foreach (CambiosMarca cambioMarca in _ListaCambiosMarcas.Where(x => x.IdGrupo == grupo.Identificador))
            {
                // Every pending mark of the group is flagged, including ones still waiting to be
                // inserted.
                cambioMarca.Accion = CambiosMarca.TipoAccion.Eliminar;
            }

            ActualizarContenidoLista();
        }

        /// <summary>
        /// Opens the group dialog on the selected row's change object and, after acceptance,
        /// enforces that at most one live alternative has no marks.
        /// </summary>
        void OnPulsadoEditarGrupo(object sender)
        {
            if (_CtrlListaMarcas.CurrentRow == null)
            {
                PGMessageBox.Error(Resources.FTipoJornada_SeleccionaLaMarcaAEditar);
                return;
            }

            // Compo a modificar (rellenar datos iniciales)
            CambiosGrupo grupoMarcas = (CambiosGrupo)_CtrlListaMarcas.CurrentRow.Tag;

            FGrupoMarcas formulario = new FGrupoMarcas();
            formulario.ListaTiposIncidencias = ListaTiposIncidencias;
            formulario.ListaTiposHora = ListaTiposHora;
            // The dialog gets this form's own pending mark list, and after acceptance the checks
            // below read formulario.ListaCambiosMarcas.
            formulario.ListaCambiosMarcas = _ListaCambiosMarcas;
            formulario.GrupoMarcas = grupoMarcas;
            using (PGDialogoModal dialogo = new PGDialogoModal())
            {
                // The accept handler runs FGrupoMarcas.Validar, so the dialog stays open while
                // that returns false.
                dialogo.OnAceptar += new PGDialogoModal.Delegate_General(OnPulsadoAceptarGestionandoMarcaTipoJornada);

                if (dialogo.Mostrar(Resources.FTipoJornada_GestionandoMarcas, "", formulario))
                {
                    // An alternative may have no marks, but only one such alternative is allowed
                    // per workday type. The check uses the pending changes of groups and marks when
                    // it decides which other groups are empty.
                    if (!formulario.ListaCambiosMarcas.Any(x => x.IdGrupo == formulario.GrupoMarcas.Identificador))
                    {
                        // Lista de marcas vacía -> Comprobar si otro grupo del mismo tipo de jornada tampoco tiene marcas
                        if (_ListaCambiosGrupos.Any(x => x.IdTipoJornada == _TipoJornada.Identificador && x.Accion != CambiosMarca.TipoAccion.Eliminar && x.Identificador != formulario.GrupoMarcas.Identificador && !_ListaCambiosMarcas.Any(y => y.IdGrupo == x.Identificador && y.Accion != CambiosMarca.TipoAccion.Eliminar)))
                        {
                            // The first branch covers a group with no pending mark entries at all.
                            // The else branch covers a group whose entries are all flagged
                            // Eliminar.
                            PGMessageBox.Error(Resources.EsteTipoDeJornadaYaTieneOtraAlternativaSinMarcasDefinidas);
                            return;
                        }
                    }
                    else if (formulario.ListaCambiosMarcas.Where(x => x.IdGrupo == formulario.GrupoMarcas.Identificador).Count(x => x.Accion != CambiosMarca.TipoAccion.Eliminar) == 0 &&
                             _ListaCambiosGrupos.Any(x => x.IdTipoJornada == _TipoJornada.Identificador && x.Accion != CambiosMarca.TipoAccion.Eliminar && x.Identificador != formulario.GrupoMarcas.Identificador && !_ListaCambiosMarcas.Any(y => y.IdGrupo == x.Identificador && y.Accion != CambiosMarca.TipoAccion.Eliminar)))
                    {
                        // Todas las marcas del grupo se eliminan y otro grupo del mismo tipo de jornada tampoco tiene marcas
                        PGMessageBox.Error(Resources.EsteTipoDeJornadaYaTieneOtraAlternativaSinMarcasDefinidas);
                        return;
                    }

                    // The group is taken back from the dialog, which may have replaced the
                    // instance that was passed in.
                    grupoMarcas = formulario.GrupoMarcas;
                    // An edited group is flagged as modified; one pending insert stays an insert,
                    // since the Accion setter only lets Insertar turn into Eliminar.
                    grupoMarcas.Accion = CambiosMarca.TipoAccion.Modificar;

                    ActualizarContenidoLista();
                }
            }
        }

        /// <summary>
        /// Builds a new pending group for the current type, lets the user fill in its marks, and
        /// adds it to the change list only after the checks pass.
        /// </summary>
        void OnPulsadoNuevoGrupo(object sender)
        {
            FGrupoMarcas formulario = new FGrupoMarcas();
            CambiosGrupo grupoMarcas = new CambiosGrupo();
            grupoMarcas.IdTipoJornada =  _TipoJornada.Identificador;
            grupoMarcas.Accion = CambiosMarca.TipoAccion.Insertar;

            // The grid is empty when there are no groups or all are flagged Eliminar, so the first
            // visible group automatically becomes the main one.
            if (_CtrlListaMarcas.Rows.Count == 0)
            {
                grupoMarcas.Principal = true;
            }

            formulario.ListaTiposIncidencias = ListaTiposIncidencias;
            formulario.ListaTiposHora = ListaTiposHora;
            formulario.GrupoMarcas = grupoMarcas;
            formulario.ListaCambiosMarcas = _ListaCambiosMarcas;
            using (PGDialogoModal dialogo = new PGDialogoModal())
            {
                dialogo.OnAceptar += new PGDialogoModal.Delegate_General(OnPulsadoAceptarGestionandoMarcaTipoJornada);

                if (dialogo.Mostrar(Resources.FTipoJornada_NuevaMarca, "", formulario))
                {
                    // The modifiable check runs only after the dialog is accepted, so a
                    // non-modifiable type rejects the group once the user has filled it in.
                    if (_TipoJornada.TipoJornada.Modificable == false)
                    {
                        PGMessageBox.Error(Resources.FTipoJornada_NoSePuedeInsertarUnaNuevaMarcaPorqueElTipoDeJo_Etc);
                        return;
                    }

                    // Lista de marcas vacía -> Comprobar si otro grupo del mismo tipo de jornada tampoco tiene marcas
                    if (formulario.ListaCambiosMarcas.Count(x => x.IdGrupo == formulario.GrupoMarcas.Identificador) == 0 &&
                        _ListaCambiosGrupos.Any(x => x.IdTipoJornada == _TipoJornada.Identificador && x.Accion != CambiosMarca.TipoAccion.Eliminar && !_ListaCambiosMarcas.Any(y => y.IdGrupo == x.Identificador && y.Accion != CambiosMarca.TipoAccion.Eliminar)))
                    {
                        // The new group is not yet in _ListaCambiosGrupos, so, unlike the edit
                        // check, this one needs no test to exclude it.
                        PGMessageBox.Error(Resources.EsteTipoDeJornadaYaTieneOtraAlternativaSinMarcasDefinidas);
                        return;
                    }

                    grupoMarcas = formulario.GrupoMarcas;
                    // New groups are added only to the change list and not to _ListaGrupos; the
                    // empty-alternative checks here and in edit read the change list.
                    _ListaCambiosGrupos.Add(grupoMarcas);
                    
                    ActualizarContenidoLista();
                }
            }
        }

        /// <summary>
        /// Makes the selected row's group the main one and clears the flag on every other shown
        /// row, leaving exactly one main group among the live groups.
        /// </summary>
        private void _PanelMarcas_BotonExtra1Pulsado(object sender)
        {
            // Marcar el grupo como principal (el de la fila en la que estamos)
            if (_CtrlListaMarcas.CurrentRow == null) return;
            if (_CtrlListaMarcas.CurrentRow.Index < 0) return;

            // Only grid rows are visited, so groups flagged Eliminar keep whatever main flag they
            // had.
            foreach (DataGridViewRow row in _CtrlListaMarcas.Rows)
            {
                // Obtener el grupo seleccionado
                CambiosGrupo grupoMarcas = (CambiosGrupo)row.Tag;
                // Every shown group is flagged as modified, because each one's main flag may have
                // changed.
                grupoMarcas.Accion = CambiosMarca.TipoAccion.Modificar;

                if (row.Index == _CtrlListaMarcas.CurrentRow.Index)
                {
                    grupoMarcas.Principal = true;
                }
                else
                {
                    grupoMarcas.Principal = false;
                }
            }

            ActualizarContenidoLista();
        }

        /// <summary>
        /// Accept handler for the group dialog. Returning false keeps the dialog open for
        /// corrections.
        /// </summary>
        private bool OnPulsadoAceptarGestionandoMarcaTipoJornada(object sender)
        {
            // Obtenemos la referencia al control del diálogo
            PGDialogoModal dialogo = sender as PGDialogoModal;
            FGrupoMarcas formulario = dialogo.Control as FGrupoMarcas;

            // Validamos el control. Si no hay errores, se cierra el diálogo
            if (!formulario.Validar()) return false;

            return true;
        }

        /// <summary>
        /// Checks the field editor first, then requires that, if any live group of this type
        /// exists, at least one of them is marked as main. A type with no groups passes.
        /// </summary>
        public bool Validar()
        {
            if (!GestorClase.ValidarCampos()) return false;

            // Comprobar identificador principal
            List<CambiosGrupo> lista = _ListaCambiosGrupos.Where(x => x.IdTipoJornada == _TipoJornada.Identificador).Where(x => x.Accion != CambiosMarca.TipoAccion.Eliminar).ToList();
            // Groups flagged Eliminar are left out, so a deleted main group does not count.
            if (lista.Count > 0)
            {
                if (!lista.Any(x => x.Principal))
                { 
                    PGMessageBox.Avisar(Resources.FTipoJornada_DebeMarcarAlgunaDeLasAlternativasDeFichajesCom_Etc);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The fields are filled before the grid, and both reflect the objects and lists set before
        /// the form was shown.
        /// </summary>
        private void FTipoJornada_Load(object sender, EventArgs e)
        {
            ActualizarInfoTipoJornada();
            ActualizarContenidoLista();
        }
    }
}

/*
 * Applies the configuration window's edits to the groups of theoretical marks of a workday type,
 * and to the display order of hour types and counters. ActualizarInfoGruposMarcas goes through the
 * group changes and, for each group, through that group's mark changes. It queues inserts and
 * deletes on the shared context _DC and keeps the lists _ListaMisGruposMarcas and
 * _ListaMiMarcaTipoJornada in step with them. The date the changes take effect from can be asked
 * for in a modal dialog built by MostrarVentanaFechaCambios. The presentation region splits
 * elements between a shown grid and a counters grid, stores each element in its row's Tag, and
 * turns the shown grid's order into entity positions in ActualizarPosicionAntesGuardar.
 */
using BD;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// Returns the date the changes apply from. The out flag is false only when lCambiosGrupo
        /// is empty, and true otherwise. Mark changes are reached only through their group's entry,
        /// so a mark change whose IdGrupo matches no group change is never applied.
        /// </summary>
        private DateTime ActualizarInfoGruposMarcas(MiTipoJornada tipoJ, List<CambiosMarca> lCambiosMarcas, List<CambiosGrupo> lCambiosGrupo, bool aplicarCambiosDesdeFecha, bool esNuevoTipoJornada, out bool nuevoTipoJornada)
        {
            // Base date used when no dialog is shown. It is also the value the dialog returns for
            // the "apply to all dates" option.
            DateTime fecha = new DateTime(2008, 1, 1);
            bool cambiosEnMarcas = false;

            // Group and mark changes share the CambiosMarca.TipoAccion enum, and any action other
            // than NoAccion counts as a change.
            cambiosEnMarcas = lCambiosGrupo.Any(x => x.Accion != CambiosMarca.TipoAccion.NoAccion);
            if (!cambiosEnMarcas)
            {
                cambiosEnMarcas = lCambiosMarcas.Any(x => x.Accion != CambiosMarca.TipoAccion.NoAccion);
            }



            nuevoTipoJornada = true;

            // The date dialog appears only when the caller asks for it and at least one change
            // exists. Otherwise fecha keeps the base date.
            if (aplicarCambiosDesdeFecha)
            {
                if (cambiosEnMarcas)
                {
                    fecha = MostrarVentanaFechaCambios();
                }
            }


            // With no group changes the method returns at once, so any mark changes are left
            // unapplied. fecha may already hold a date chosen in the dialog.
            if (lCambiosGrupo.Count == 0)
            {
                nuevoTipoJornada = false;
                return fecha;
            }

            foreach (CambiosGrupo CG in lCambiosGrupo)
            {
                MiGrupo miGrupo = null;
                // The default label sits before Insertar and covers NoAccion, Eliminar and any
                // other action. It only finds the existing group so that its marks can be
                // attached; deleting the group itself happens after its marks.
                switch (CG.Accion)
                {
                    case CambiosMarca.TipoAccion.Modificar:
                        miGrupo = _ListaMisGruposMarcas.FirstOrDefault(x => x.Identificador == CG.Identificador);
                        if (miGrupo == null)
                        {
                            // Skipping a group that is not in the list also skips every mark
                            // change that belongs to it.
                            continue;
                        }

                        // Only the tracked entity is changed here; the change is written when the
                        // context is submitted elsewhere.
                        miGrupo.Grupo.Nombre = CG.Nombre;
                        miGrupo.Grupo.Principal = CG.Principal;
                        break;

                    default:
                        miGrupo = _ListaMisGruposMarcas.FirstOrDefault(x => x.Identificador == CG.Identificador);
                        if (miGrupo == null)
                        {
                            continue;
                        }
                        break;

                    // The new wrapper keeps the change's Identificador, not a database ID. This
                    // lets the mark lookups below, and later lookups by CG.Identificador, find the
                    // group before it has been saved.
                    case CambiosMarca.TipoAccion.Insertar:

                        PREA_GrupoMarcaPeriodoTipoJornada tablaGrupo = new PREA_GrupoMarcaPeriodoTipoJornada();
                        tablaGrupo.Nombre = CG.Nombre;
                        tablaGrupo.Principal = CG.Principal;
                        // Links the new group to the workday type entity wrapped by tipoJ, so the
                        // group is saved under that type.
                        tablaGrupo.PREA_TipoJornada = tipoJ.TipoJornada;

                        _DC.PREA_GrupoMarcaPeriodoTipoJornadas.InsertOnSubmit(tablaGrupo);

                        miGrupo = new MiGrupo();
                        miGrupo.Grupo = tablaGrupo;
                        miGrupo.IdMiTipoJornada = tipoJ.Identificador;
                        miGrupo.Identificador = CG.Identificador;
                        _ListaMisGruposMarcas.Add(miGrupo);

                        break;
                }


                // Marks are matched to the current group through the group identifier held by each
                // change.
                foreach (CambiosMarca cambios in lCambiosMarcas.Where(x => x.IdGrupo == CG.Identificador))
                {
                    switch (cambios.Accion)
                    {
                        // A mark is deleted with the chosen fecha. Its wrapper is removed from the
                        // list only when it holds an entity.
                        case CambiosMarca.TipoAccion.Eliminar:
                            MiMarcaTipoJornada marca = _ListaMiMarcaTipoJornada.FirstOrDefault(x => x.Identificador == cambios.Identificador);

                            if (marca != null)
                            {
                                if (marca.Marca != null)
                                {
                                    marca.Marca.EliminarDeBD(_DC, fecha);
                                    _ListaMiMarcaTipoJornada.Remove(marca);
                                }
                            }
                            break;

                        // Overwrites every editable field and moves the mark to the current
                        // group's entity, then calls Actualizar with fecha.
                        case CambiosMarca.TipoAccion.Modificar:
                            MiMarcaTipoJornada mMarca = _ListaMiMarcaTipoJornada.FirstOrDefault(x => x.Identificador == cambios.Identificador);

                            if (mMarca != null)
                            {
                                if (mMarca.Marca != null)
                                {
                                    mMarca.Marca.PREA_TipoHora = cambios.TipoHora;
                                    mMarca.Marca.PREA_TipoIncidencia = cambios.TipoIncidencia;
                                    mMarca.Marca.PREA_GrupoMarcaPeriodoTipoJornada = miGrupo.Grupo;

                                    mMarca.Marca.Minutos = cambios.Desplazamiento;
                                    mMarca.Marca.MinutosAsignacionPRE = cambios.MinutosAsignacionPRE;
                                    mMarca.Marca.MinutosAsignacionPOST = cambios.MinutosAsignacionPOST;
                                    mMarca.Marca.IDTipoHoraPrevioJornadaPREA_TipoHora = cambios.TipoHoraPrevioJornada;
                                    mMarca.Marca.IDTipoHoraFueraJornadaPREA_TipoHora = cambios.TipoHoraFueraJornada;
                                    mMarca.Marca.Automatico = cambios.Automatico;
                                }
                                mMarca.Marca.Actualizar(_DC, fecha);
                            }

                            break;

                        // Builds a new mark entity from the change and attaches it to the current
                        // group's entity, which may itself be a group inserted moments earlier in
                        // this loop.
                        case CambiosMarca.TipoAccion.Insertar:
                            PREA_MarcaPeriodoTipoJornada marcaEF = new PREA_MarcaPeriodoTipoJornada();

                            marcaEF.PREA_TipoHora = cambios.TipoHora;
                            marcaEF.PREA_TipoIncidencia = cambios.TipoIncidencia;
                            marcaEF.PREA_GrupoMarcaPeriodoTipoJornada = miGrupo.Grupo;

                            marcaEF.Minutos = cambios.Desplazamiento;
                            marcaEF.MinutosAsignacionPRE = cambios.MinutosAsignacionPRE;
                            marcaEF.MinutosAsignacionPOST = cambios.MinutosAsignacionPOST;
                            marcaEF.IDTipoHoraPrevioJornadaPREA_TipoHora = cambios.TipoHoraPrevioJornada;
                            marcaEF.IDTipoHoraFueraJornadaPREA_TipoHora = cambios.TipoHoraFueraJornada;

                            // This looks up the wrapper by miGrupo.Identificador, which finds
                            // miGrupo itself, so it sets the same group as the assignment above.
                            marcaEF.PREA_GrupoMarcaPeriodoTipoJornada = _ListaMisGruposMarcas.FirstOrDefault(x => x.Identificador == miGrupo.Identificador).Grupo;
                            marcaEF.Automatico = cambios.Automatico;

                            _DC.PREA_MarcaPeriodoTipoJornadas.InsertOnSubmit(marcaEF);


                            // The in-memory wrapper records the entity and the owning group's
                            // identifier, so later code can find the mark by group.
                            MiMarcaTipoJornada miMarcaTipoJornadaIF = new MiMarcaTipoJornada();

                            miMarcaTipoJornadaIF.Marca = marcaEF;
                            miMarcaTipoJornadaIF.IDMiGrupo = miGrupo.Identificador;
                            _ListaMiMarcaTipoJornada.Add(miMarcaTipoJornadaIF);

                            if (esNuevoTipoJornada == false)//Estamos editando, no creando, así que habrá fichjales previos y hay que revisar lo que tienen en cuanto a la nueva marca
                            {
                                // For example, if the dialog returned the base date, theoretical
                                // clockings are generated from that date through three years after
                                // the current moment.
                                miMarcaTipoJornadaIF.Marca.InsertarFichajesTeoricos(_DC, fecha, DateTime.Now.AddYears(3));
                            }

                            break;
                    }
                }

                // The group is deleted only after its mark changes have run, so those marks could
                // still find miGrupo. Unlike the marks, the group's EliminarDeBD gets no date.
                if (CG.Accion == CambiosMarca.TipoAccion.Eliminar)
                {
                    miGrupo = _ListaMisGruposMarcas.FirstOrDefault(x => x.Identificador == CG.Identificador);

                    if (miGrupo != null)
                    {
                        if (miGrupo.Grupo != null)
                        {
                            miGrupo.Grupo.EliminarDeBD(_DC);
                            _ListaMisGruposMarcas.Remove(miGrupo);
                        }
                    }

                }
            }

            return fecha;
        }


        /// <summary>
        /// Asks whether the changes apply to all dates or from a chosen date. Returns the base date
        /// for the first choice and the entered date for the second.
        /// </summary>
        private DateTime MostrarVentanaFechaCambios()
        {
            DateTime fechaCambios;

            GestorClase gcVentanaFechaCambios = new GestorClase();
            // Subscribed before the option is preset, so the handler below can set whether the
            // date field is read-only.
            gcVentanaFechaCambios.ValorCambiado += gcVentanaFechaCambios_ValorCambiado;

            // Option value 1 means all dates and 2 means from the selected date. The code below
            // tests these integer values.
            List<ParCombo> opciones = new List<ParCombo> { new ParCombo(Properties.Resources.AplicarCambiosATodasLasFechas, 1), new ParCombo(Properties.Resources.AplicarCambiosDesdeLaFechaSeleccionada, 2) };
            // The field is keyed "Fecha", but it holds the chosen option number, not a date.
            GestorClase.CampoRadioButtons campoAplicacion = new GestorClase.CampoRadioButtons("", "Fecha", "", opciones, "Texto", "Valor", false);
            campoAplicacion.MostrarEtiqueta = false;
            gcVentanaFechaCambios.Configuracion.Add(campoAplicacion);

            GestorClase.CampoFecha campoFechaInicio = new GestorClase.CampoFecha(Properties.Resources.FGestionIncidencias_Fecha, "FechaInicio", Properties.Resources.FechaDesdeLaQueSeAplicaranLosCambios, false);
            campoFechaInicio.Obligatorio = true;
            // The date field starts read-only. gcVentanaFechaCambios_ValorCambiado makes it
            // editable whenever option 1 is not selected.
            campoFechaInicio.SoloLectura = true;
            campoFechaInicio.Valor = DateTime.Today;
            campoFechaInicio.MostrarCheck = false;
            campoFechaInicio.FormatoDateTime = PGFormatoFecha.DiaHoraSinSegundos;
            gcVentanaFechaCambios.Configuracion.Add(campoFechaInicio);

            // Option 2 is preselected, so the default answer is to apply from today.
            gcVentanaFechaCambios["Fecha"].Valor = 2;

            PGDialogoModal dVentanaFechaCambios = new PGDialogoModal();
            // The dialog only offers Aceptar, so its return value is not read and the answer is
            // taken from the field values.
            dVentanaFechaCambios.Modo = PGDialogoModal.TModo.Aceptar;
            dVentanaFechaCambios.Mostrar(Properties.Resources.FechaDeAplicacionDeLosCambios, Properties.Resources.IndiqueDesdeCuandoAplicaranLosCambios, gcVentanaFechaCambios);
            // For example, choosing option 1 returns the base date, while choosing option 2 and
            // entering a date returns that date.
            if ((int)gcVentanaFechaCambios["Fecha"].Valor == 1)
            {
                fechaCambios = new DateTime(2008, 1, 1);
            }
            else
            {
                fechaCambios = (DateTime)gcVentanaFechaCambios["FechaInicio"].Valor;
            }


            dVentanaFechaCambios.Dispose();

            return fechaCambios;
        }

        /// <summary>
        /// Locks the date field while option 1 is selected and unlocks it for any other option.
        /// Only changes to the "Fecha" field are handled.
        /// </summary>
        private void gcVentanaFechaCambios_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "Fecha")
            {
                (sender as GestorClase)["FechaInicio"].SoloLectura = (int)campo.Valor == 1 ? true : false;
            }
        }

        /// <summary>
        /// Accept handler for the workday type dialog, which reads the FTipoJornada hosted in the
        /// sending PGDialogoModal. It returns false, after an error message where one applies, when
        /// validation fails, when the name or code repeats another type's, or when a flexible type
        /// still has groups.
        /// </summary>
        private bool On_PulsadoAceptarGestionandoTipoJornada(object sender)
        {
            FTipoJornada moduloTipoJornada = (sender as PGDialogoModal).Control as FTipoJornada;

            if (!moduloTipoJornada.Validar())
            {
                return false;
            }

            // Compared case-insensitively with ToUpper. The edited type is excluded by reference,
            // so keeping its own name is allowed, but "Mañana" and "MAÑANA" on two types are
            // rejected.
            if (this._ListaMiTipoJornada.Exists(x => x != moduloTipoJornada.TipoJornada && (x.Nombre.ToUpper() == moduloTipoJornada.TipoJornada.Nombre.ToUpper())))
            {
                PGMessageBox.Error(Properties.Resources.FConfiguracion_ElNombreDelTipoDeJornadaNoPuedeEstarRepetido);
                return false;
            }

            if (this._ListaMiTipoJornada.Exists(x => x != moduloTipoJornada.TipoJornada && (x.Codigo.ToUpper() == moduloTipoJornada.TipoJornada.Codigo.ToUpper())))
            {
                PGMessageBox.Error(Properties.Resources.FConfiguracion_ElCodigoAsociadoConElTipoDeJornadaNoPuedeEstar_Etc);
                return false;
            }

            // A flexible workday is refused if any group change for this type is still something
            // other than a deletion.
            if (moduloTipoJornada.TipoJornada.JornadaFlexible)
            {
                if (moduloTipoJornada.ListaCambiosGrupos.Any(x => x.IdTipoJornada == moduloTipoJornada.TipoJornada.Identificador && x.Accion != CambiosMarca.TipoAccion.Eliminar))
                {
                    PGMessageBox.Error(Properties.Resources.UnTipoDeJornadaConGruposDeMarcasTeoricasNoPuedeSerMarcadoComoJornadaFlexible);
                    return false;
                }
            }

            return true;
        }




        #region Rellenar Posiciones

        /// <summary>
        /// Rebuilds both grids from the hour types in _ListaTipoHora and from every counter in the
        /// data context, in ascending Orden.
        /// </summary>
        private void RellenarListaOrdenPresentacion()
        {
            List<OrdenPresentacion> listaOrdenada = _ListaTipoHora.Select(x => new OrdenPresentacion(x)).ToList();
            listaOrdenada.AddRange(_DC.PREA_Contadors.Select(x => new OrdenPresentacion(x)));

            // Clearing both grids first means repeated calls do not duplicate rows.
            _DGVMostrados.Rows.Clear();
            _DGVContadores.Rows.Clear();
            foreach (OrdenPresentacion element in listaOrdenada.OrderBy(x => x.Orden))
            {
                // Elements with Mostrar set go to the shown grid and all others go to the counters
                // grid.
                if (element.Mostrar == true)
                {
                    InsertarElementoListaMostrados(element, _DGVMostrados.Rows.Add());
                }
                else
                {
                    InsertarElementoListaContadores(element, _DGVContadores.Rows.Add());
                }
            }
        }


        /// <summary>
        /// Fills row fila of the shown grid. It is used both for newly added rows, since Rows.Add
        /// returns the new index, and to refresh a row after editing.
        /// </summary>
        private void InsertarElementoListaMostrados(OrdenPresentacion element, int fila)
        {
            DataGridViewRow row = _DGVMostrados.Rows[fila];
            // The Tag is the link back to the element. The move, edit and position-saving methods
            // all read it.
            row.Tag = element;

            row.Cells[Col_Pres_Codigo.Name].Value = element.Codigo;
            row.Cells[Col_Pres_Tipo.Name].Value = element.EsTipoHora ? Properties.Resources.FConfiguracion_TipoDeHora : Properties.Resources.FConfiguracion_Contador;

            PGTextoCompuesto texto = new PGTextoCompuesto();
            texto.Titulo = element.Nombre;
            texto.Descripcion = element.Descripcion;
            // Only counters that are tied to an hour type get an extra section naming that hour
            // type and its code.
            if (element.EsTipoHora == false && element.Contador.PREA_TipoHora != null)
            {
                texto.AñadirApartado("", Properties.Resources.FConfiguracion_AsociadoAlTipoDeHora, element.Contador.PREA_TipoHora.Nombre + " (" + element.Contador.PREA_TipoHora.Codigo + ")");
            }


            row.Cells[Col_Pres_Info.Name].Value = texto;
        }

        private void InsertarElementoListaContadores(OrdenPresentacion element, int fila)
        {
            DataGridViewRow row = _DGVContadores.Rows[fila];
            row.Tag = element;

            row.Cells[Col_Cont_Codigo.Name].Value = element.Codigo;
            row.Cells[Col_Cont_Tipo.Name].Value = element.EsTipoHora ? Properties.Resources.FConfiguracion_TipoDeHora : Properties.Resources.FConfiguracion_Contador;

            PGTextoCompuesto texto = new PGTextoCompuesto();
            texto.Titulo = element.Nombre;
            texto.Descripcion = element.Descripcion;
            if (element.EsTipoHora == false && element.Contador.PREA_TipoHora != null)
            {
                texto.AñadirApartado("", Properties.Resources.FConfiguracion_AsociadoAlTipoDeHora, element.Contador.PREA_TipoHora.Nombre + " (" + element.Contador.PREA_TipoHora.Codigo + ")");
            }


            row.Cells[Col_Cont_Info.Name].Value = texto;
        }

        /// <summary>
        /// Moves the row at fila_destino to fila_origen and selects fila_destino. For example, with
        /// origin 2 and destination 3, row 3 moves to index 2, so the row that was at 2 is now at 3
        /// and selected.
        /// </summary>
        private static void IntercambiarPosicion(PGDataGridEnPanel dgv, int fila_origen, int fila_destino)
        {
            var row = dgv.Rows[fila_destino];
            dgv.Rows.RemoveAt(fila_destino);
            dgv.Rows.Insert(fila_origen, row);

            dgv.ClearSelection();
            dgv.Rows[fila_destino].Selected = true;
        }

        private void ActualizarPosicionAntesGuardar()
        {

            // Positions start at 1 and advance only for elements with Mostrar set, so the numbers
            // stay consecutive. Elements without Mostrar get null.
            int posicion = 1;

            // Only the shown grid is walked, so elements sitting in the counters grid are not
            // touched here. Each element's Codigo is copied back to its entity along the way.
            foreach (DataGridViewRow dgvr in this._DGVMostrados.Rows)
            {
                OrdenPresentacion op = dgvr.Tag as OrdenPresentacion;
                if (op.EsTipoHora)
                {
                    // Hour types are found in _ListaTipoHora and counters are queried from
                    // _DC.PREA_Contadors. An element whose ID matches nothing is skipped.
                    PREA_TipoHora miElemento = _ListaTipoHora.FirstOrDefault(x => x.ID == op.ID);

                    if (miElemento != null)
                    {
                        miElemento.Codigo = op.Codigo;
                        if (op.Mostrar)
                        {
                            miElemento.Posicion = posicion++;
                        }
                        else
                        {
                            miElemento.Posicion = null;
                        }
                    }
                }
                else
                {
                    PREA_Contador miElemento = _DC.PREA_Contadors.FirstOrDefault(x => x.ID == op.ID);

                    if (miElemento != null)
                    {
                        miElemento.Codigo = op.Codigo;
                        if (op.Mostrar)
                        {
                            miElemento.Posicion = posicion++;
                        }
                        else
                        {
                            miElemento.Posicion = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected row one place down. Nothing happens when no row is selected or the
        /// last row is selected.
        /// </summary>
        private void _PMostrados_BotonBajarPulsado(object sender)
        {
            if (this._DGVMostrados.SelectedRows.Count == 0)
            {
                return;
            }

            if (this._DGVMostrados.SelectedRows[0].Index == this._DGVMostrados.RowCount - 1)
            {
                return;
            }

            int fila_origen = this._DGVMostrados.SelectedRows[0].Index;
            // The selection follows the moved row, so repeated clicks keep moving the same
            // element.
            IntercambiarPosicion(this._DGVMostrados, fila_origen, fila_origen + 1);
        }

        /// <summary>
        /// Edits the current row's element and redraws that row in place when the dialog is
        /// accepted.
        /// </summary>
        private void _PMostrados_BotonEditarPulsado(object sender)
        {
            if (this._DGVMostrados.SelectedRows.Count == 0)
            {
                return;
            }

            if (this._DGVMostrados.CurrentRow == null)
            {
                return;
            }

            OrdenPresentacion op = this._DGVMostrados.CurrentRow.Tag as OrdenPresentacion;

            if (EditarElementoPresentacion(op))
            {
                InsertarElementoListaMostrados(op, this._DGVMostrados.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Moves the selected row one place up. Nothing happens when no row is selected or the
        /// first row is selected.
        /// </summary>
        private void _PMostrados_BotonSubirPulsado(object sender)
        {
            if (this._DGVMostrados.SelectedRows.Count == 0)
            {
                return;
            }

            if (this._DGVMostrados.SelectedRows[0].Index == 0)
            {
                return;
            }

            int fila_origen = this._DGVMostrados.SelectedRows[0].Index;
            IntercambiarPosicion(this._DGVMostrados, fila_origen, fila_origen - 1);
        }

        /// <summary>
        /// Moves the current counters-grid element to the end of the shown grid.
        /// </summary>
        private void kryptonButton1_Click(object sender, EventArgs e)
        {
            if (this._DGVContadores.CurrentRow == null)
            {
                return;
            }

            if (this._DGVContadores.CurrentRow.Index < 0)
            {
                return;
            }

            OrdenPresentacion op = this._DGVContadores.CurrentRow.Tag as OrdenPresentacion;

            this.InsertarElementoListaMostrados(op, this._DGVMostrados.Rows.Add());
            // The row is added to the shown grid before this removal, so the element stays in one
            // of the two grids throughout.
            this._DGVContadores.Rows.RemoveAt(this._DGVContadores.CurrentRow.Index);

            //si le damos a mover de arriba abajo despues de mover no modificara posiciones, pero hemos de lindar su posicion
            op.ModificarPosicion(true, op.Orden);
        }

        /// <summary>
        /// Moves the current shown-grid element to the counters grid, unless it is one of the
        /// elements that must stay shown.
        /// </summary>
        private void kryptonButton2_Click(object sender, EventArgs e)
        {
            if (this._DGVMostrados.CurrentRow == null)
            {
                return;
            }

            if (this._DGVMostrados.CurrentRow.Index < 0)
            {
                return;
            }

            OrdenPresentacion op = this._DGVMostrados.CurrentRow.Tag as OrdenPresentacion;
            // Because && binds tighter than ||, ID -1 is blocked whatever its kind, while ID -2 is
            // blocked only when it is an hour type.
            if (op.EsTipoHora && op.ID == -2 || op.ID == -1)
            {
                PGMessageBox.Avisar(Properties.Resources.FConfiguracion_EsteTipoDeHoraSiempreTieneQueMostrarseEnElInte_Etc);
                return;
            }

            this.InsertarElementoListaContadores(op, this._DGVContadores.Rows.Add());
            this._DGVMostrados.Rows.RemoveAt(this._DGVMostrados.CurrentRow.Index);

            //si le damos a mover de arriba abajo despues de mover no modificara posiciones, pero hemos de lindar su posicion
            op.ModificarPosicion(false, op.Orden);
        }


        /// <summary>
        /// Counterpart of the shown-grid edit for the counters grid.
        /// </summary>
        private void _PContadores_BotonEditarPulsado(object sender)
        {
            if (this._DGVContadores.SelectedRows.Count == 0)
            {
                return;
            }

            if (this._DGVContadores.CurrentRow == null)
            {
                return;
            }

            OrdenPresentacion op = this._DGVContadores.CurrentRow.Tag as OrdenPresentacion;

            if (EditarElementoPresentacion(op))
            {
                InsertarElementoListaContadores(op, this._DGVContadores.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Opens a dialog for a counter's name and code and writes accepted values onto op,
        /// returning whether the dialog was accepted. Hour types are refused with a warning and
        /// return false.
        /// </summary>
        private bool EditarElementoPresentacion(OrdenPresentacion op)
        {
            if (op.EsTipoHora)
            {
                PGMessageBox.Avisar(Properties.Resources.FConfiguracion_LaInformacionDeLosTiposDeHoraSoloSePuedeEditar_Etc);
                return false;
            }

            GestorClase gcEditarInfoPresentacion = new GestorClase();
            gcEditarInfoPresentacion.MostrarCabecera = false;
            //nombre
            GestorClase.CampoTexto ctNombre = new GestorClase.CampoTexto(Properties.Resources.Entidad_PerfilPresencia_Nombre, "Nombre", Properties.Resources.FConfiguracion_NombreDelElementoAEditar, false);
            // The name may be left empty, while the code below is required.
            ctNombre.Obligatorio = false;
            ctNombre.SoloLectura = false;
            ctNombre.Valor = op.Nombre;

            gcEditarInfoPresentacion.Configuracion.Add(ctNombre);

            //Codigo
            ctNombre = new GestorClase.CampoTexto(Properties.Resources.FConfiguracion_Codigo, "Codigo", Properties.Resources.FConfiguracion_CodigoAsociadoAlElemento, false);
            ctNombre.Obligatorio = true;
            ctNombre.SoloLectura = false;
            ctNombre.Valor = op.Codigo;

            if (op.EsTipoHora)
            {
                ctNombre.Tamano = 5;
            }
            else
            {
                ctNombre.Tamano = 12;
            }

            gcEditarInfoPresentacion.Configuracion.Add(ctNombre);


            PGDialogoModal dEditarInfo = new PGDialogoModal();
            bool resultado = dEditarInfo.Mostrar(Properties.Resources.FConfiguracion_EdicionDelContadorSeleccionado, Properties.Resources.FConfiguracion_EditeElNombreYElCodigoConElQueSeIdentificara, gcEditarInfoPresentacion);

            // Only the element object is updated here. ActualizarPosicionAntesGuardar later copies
            // Codigo, but not Nombre, to the entity.
            if (resultado)
            {
                op.Nombre = gcEditarInfoPresentacion["Nombre"].Valor.ToString();
                op.Codigo = gcEditarInfoPresentacion["Codigo"].Valor.ToString();
            }


            // The dialog is disposed whichever way it closed.
            dEditarInfo.Dispose();

            return resultado;
        }

        #endregion

        /// <summary>
        /// Disposes the designer's component container only on explicit disposal, then lets the
        /// base form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

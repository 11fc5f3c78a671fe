/*
 * Manages the working-day types shown in the configuration form. CargarListaTiposJornada wraps
 * each PREA_TipoJornada, together with its non-deleted mark groups and marks, in the shared lists
 * _ListaMiTipoJornada, _ListaMisGruposMarcas and _ListaMiMarcaTipoJornada. Those lists are linked
 * by Identificador through IdMiTipoJornada and IDMiGrupo. InsertarFilaTipoJornada reads them to
 * draw each grid row, so a type's groups and marks must be registered before its row is drawn. The
 * new, copy, edit and delete buttons change those lists and the data context, then redraw or
 * remove rows. A separate handler clears the worker priority on centre calendar days and
 * recalculates expected clock-ins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;
using ComponentFactory.Krypton.Toolkit;
using PAComun;
using PGNucleo;
using PGNucleo.Controles;
using Modulo_ControlPresencia.Properties;

namespace Modulo_ControlPresencia
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// For each chosen date that has a centre calendar day, priority is lifted by setting
        /// AplicarATrabajadores to false, and the expected clock-ins of every worker calendar under
        /// the centre for that date are recalculated. Dates with no calendar day only move the
        /// progress bar forward.
        /// </summary>
        private void _CalendarioEmpresa_QuitarPrioridadJornada(object sender, List<DateTime> lista)
        {
            // With an empty list the loop never runs and the progress ends at once; the percentage
            // division only happens inside the loop, so a zero count never divides.
            ContenedorCliente.ComenzarProgresoAccion("Quitando prioridad: 0/" + lista.Count);
            int rep = 1;

            foreach (DateTime dia in lista)
            {
                // Days are matched on the date part only, and the first match is used if there are
                // several.
                var diaCalendario = _DC.PREA_DiasCalendarios.Where(x => x.IDCalendario == _CalendarioCentro.ID && x.Fecha.Date == dia.Date).FirstOrDefault();
                if (diaCalendario != null)
                {
                    // The flag is changed only on the tracked entity; nothing in this method
                    // submits the change to the database.
                    diaCalendario.AplicarATrabajadores = false;
                    // Child calendars are materialized for that date before being filtered down to
                    // worker calendars.
                    var calTrabs = _CalendarioCentro.BuscarCalendariosHijos(_DC, dia).ToList().Where(x => x.EsCalendarioTrabajador);
                    foreach (var calTrab in calTrabs)
                    {
                        calTrab.TrabajadorAsociado.ActualizarFichajesTeoricosDia(_DC, dia);
                    }
                }
                // Integer percentage: with 3 dates the bar goes to 33, then 66, then 100.
                ContenedorCliente.ActualizarProgresoAccion(rep * 100 / lista.Count, "Quitando prioridad: " + rep + "/" + lista.Count);
                rep++;
            }
            ContenedorCliente.FinalizarProgresoAccion();
        }

        private void CargarListaTiposJornada()
        {
            // The grid and the wrapper lists are cleared and rebuilt from _ListaTipoJornada, so
            // calling this again does not duplicate rows.
            _DGVTiposJornada.Rows.Clear();
            _ListaMiTipoJornada.Clear();
            foreach (PREA_TipoJornada tipoJornada in _ListaTipoJornada)
            {
                MiTipoJornada miTipoJornada = new MiTipoJornada();
                miTipoJornada.TipoJornada = tipoJornada;
                _ListaMiTipoJornada.Add(miTipoJornada);
            }
            _ListaMiMarcaTipoJornada.Clear();
            _ListaMisGruposMarcas.Clear();

            foreach (var tj in _ListaMiTipoJornada)
            {
                // A null Eliminado counts as not deleted, because only true is excluded; the same
                // holds for Eliminada on marks.
                foreach (var g in tj.TipoJornada.PREA_GrupoMarcaPeriodoTipoJornadas.Where(x => x.Eliminado != true))
                {
                    MiGrupo mig = new MiGrupo();
                    mig.IdMiTipoJornada = tj.Identificador;
                    mig.Grupo = g;
                    _ListaMisGruposMarcas.Add(mig);
                    // Marks are registered in minute order and point to their group through the
                    // group's Identificador.
                    foreach (PREA_MarcaPeriodoTipoJornada mtj in g.PREA_MarcaPeriodoTipoJornadas.Where(x => x.Eliminada != true).OrderBy(x => x.Minutos))
                    {
                        MiMarcaTipoJornada mmtj = new MiMarcaTipoJornada();
                        mmtj.Marca = mtj;
                        mmtj.IDMiGrupo = mig.Identificador;
                        _ListaMiMarcaTipoJornada.Add(mmtj);
                    }
                }
                // The row is added only after this type's groups and marks are in the lists,
                // because row drawing looks them up.
                InsertarFilaTipoJornada(tj, _DGVTiposJornada.Rows.Add(1));
            }
        }

        private void InsertarFilaTipoJornada(MiTipoJornada tj, int fila)
        {
            DataGridViewRow r = _DGVTiposJornada.Rows[fila];
            // The Tag holds the wrapper that the edit, copy and delete handlers read back from the
            // current row.
            r.Tag = tj;
            Bitmap recuadroColor = tj.Color.CrearRecuadroColor(45, 45);
            r.Cells["Col_TJ_Color"].Value = recuadroColor;
            PGTextoCompuesto cTC = new PGTextoCompuesto();
            cTC.Titulo = tj.Nombre;
            cTC.Descripcion = tj.Descripcion;
            r.Cells["Col_TJ_Info"].Value = cTC;
            string resultado;
            cTC = new PGTextoCompuesto();
            cTC.Titulo = "";
            cTC.Descripcion = "";
            cTC.AñadirApartado("", Resources.FConfiguracion_DiaCompleto, tj.DiaCompleto ? Resources.FConfiguracion_Si : Resources.FConfiguracion_No);
            cTC.AñadirApartado("", Resources.FConfiguracion_JornadaLaboral, tj.JornadaLaboral ? Resources.FConfiguracion_Si : Resources.FConfiguracion_No);
            cTC.AñadirApartado("", Resources.JornadaFlexible, tj.JornadaFlexible ? Resources.FConfiguracion_Si : Resources.FConfiguracion_No);
            cTC.AñadirApartado("", Resources.IgnorarMarcasOptativas, tj.IgnorarMarcasOptativas ? Resources.FConfiguracion_Si : Resources.FConfiguracion_No);
            try
            {
                // An ID not present in _ListaTipoHora makes the lookup throw; the empty catch then
                // leaves the hour-type line out of the summary.
                if (tj.IDTipoHora != null)
                {
                    cTC.AñadirApartado("", Resources.TipoDeHoraAsociado, (_ListaTipoHora.FirstOrDefault(x => x.ID == (int)tj.IDTipoHora)).Nombre);
                }
              
            }
            catch { }
            
            r.Cells["Col_TJ_Config"].Value = cTC;
            r.Cells["Col_TJ_Codigo"].Value = tj.Codigo;

            cTC = new PGTextoCompuesto();
            resultado = "";
            cTC.Titulo = "";
            Dictionary<int, int> dHH = new Dictionary<int, int>();
            // Only the principal group of this type is summarized; without one, marks stays empty
            // and both summary cells stay blank.
            MiGrupo grupo = _ListaMisGruposMarcas.FirstOrDefault(x => x.IdMiTipoJornada == tj.Identificador && x.Grupo.Principal);
            List<MiMarcaTipoJornada> marcas = new List<MiMarcaTipoJornada>();
            if (grupo != null)
            {
                marcas = _ListaMiMarcaTipoJornada.Where(x => x.IDMiGrupo == grupo.Identificador).OrderBy(x => x.Marca.Minutos).ToList();
            }
            List<string> resultadoOp = new List<string>();
            MiMarcaTipoJornada mm;
            try
            {
                // o1 means a main range is open from minutosIniO1. o2 means a sub-range opened by
                // action 2 is open from minutosIniOp, and while it is open the next mark always
                // closes it. Action 3 switches the hour type in mid-range, and any other action
                // closes the main range. Example: 480 start A, 600 action 2 type B, 630, 840
                // close. B gets 30, A gets (840-480)-30 = 330, and the text is "08:00 - 14:00"
                // followed by "10:00 - 10:30".
                bool o1 = false;
                bool o2 = false;
                int tipoH = 0;
                int tipoHOp = 0;
                int minutosIni = 0;
                int minutosIniOp = 0;
                int minutosIniO1 = 0;
                int minutosOmitidos = 0;

                for (int i = 0; i < marcas.Count; i++)
                {
                    mm = marcas[i];
                    if (!o1)
                    {
                        minutosIniO1 = minutosIni = mm.Marca.Minutos;
                        // A null IDTipoHora makes this cast throw, and the outer catch keeps
                        // whatever text and totals were built up to that mark.
                        tipoH = (int)mm.Marca.IDTipoHora;
                        o1 = true;
                        minutosOmitidos = 0;
                        resultadoOp.Clear();
                    }
                    else if (o2)
                    {
                        if (!dHH.ContainsKey(tipoHOp)) dHH[tipoHOp] = 0;
                        dHH[tipoHOp] += mm.Marca.Minutos - minutosIniOp;
                        // Sub-range minutes are accumulated so they can be subtracted from the
                        // main hour type when its segment closes.
                        minutosOmitidos += mm.Marca.Minutos - minutosIniOp;
                        string resultadoParcial = string.Format("{0} - {1} {2}\n", MinutosAString(minutosIniOp, true), MinutosAString(mm.Marca.Minutos, true), mm.Marca.PREA_TipoIncidencia.IncidenciaOptativa ? "(" + Resources.FConfiguracion_Opcional + ")" : "");
                        o2 = false;
                        resultadoOp.Add(resultadoParcial);
                    }
                    else if (mm.Marca.PREA_TipoIncidencia.IDTipoAccion == 2)
                    {
                        tipoHOp = (int)mm.Marca.IDTipoHora;
                        minutosIniOp = mm.Marca.Minutos;
                        o2 = true;
                    }
                    else if (mm.Marca.PREA_TipoIncidencia.IDTipoAccion == 3)
                    {
                        if (!dHH.ContainsKey(tipoH)) dHH[tipoH] = 0;
                        // The segment under the previous hour type is closed at this mark, and a
                        // new one starts here. minutosIniO1 is left alone, so the displayed range
                        // still runs from the original start.
                        dHH[tipoH] += (mm.Marca.Minutos - minutosIni) - minutosOmitidos;
                        minutosOmitidos = 0;

                        tipoH = (int)mm.Marca.IDTipoHora;
                        minutosIni = mm.Marca.Minutos;
                    }
                    else
                    {
                        if (!dHH.ContainsKey(tipoH)) dHH[tipoH] = 0;
                        dHH[tipoH] += (mm.Marca.Minutos - minutosIni) - minutosOmitidos;

                        // The displayed range spans from the start of the whole main range. Its
                        // sub-ranges are appended after it and then cleared for the next range.
                        resultado += string.Format("{0} - {1} {2}\n", MinutosAString(minutosIniO1, true), MinutosAString(mm.Marca.Minutos, true), mm.Marca.PREA_TipoIncidencia.IncidenciaOptativa ? "(" + Resources.FConfiguracion_Opcional + ")" : "");
                        o1 = false;
                        foreach (string rOp in resultadoOp) { resultado += rOp; }
                        resultadoOp.Clear();
                    }
                }
            }
            catch
            {

            }
            cTC.Descripcion = resultado;
            r.Cells["Col_TJ_Rangos"].Value = cTC;


            cTC = new PGTextoCompuesto();
            if (dHH.Count == 0)
            {
                cTC.Titulo = "";
            }
            else
            {
                // The title total is the sum of the minutes over every hour type collected above.
                cTC.Titulo = string.Format(Resources.FConfiguracion_HorasTotales + ": {0:D2}", MinutosAString(dHH.Sum(x => x.Value), false));
            }

            resultado = "";
            foreach (KeyValuePair<int, int> HH in dHH)
            {
                // Each entry lists the hour type's name and code with its minutes, in the
                // dictionary's enumeration order.
                var th = _ListaTipoHora.First(x => x.ID == HH.Key);
                resultado += string.Format("{0} ({1}): {2}\n", th.Nombre, th.Codigo, MinutosAString(HH.Value, false));
            }
            cTC.Descripcion = resultado;
            r.Cells["Col_TJ_TiposHoras"].Value = cTC;
        }

        /// <summary>
        /// Example with indicarDiasSig: 1530 minutes gives "(+1)" and 90 remaining, so the result
        /// is "01:30 (+1)". Without the flag, hours are not wrapped, so 1530 gives "25:30 " for
        /// totals. The trailing space is always present when there is no day suffix.
        /// </summary>
        private static string MinutosAString(int minutos, bool indicarDiasSig)
        {
            string diasSig = "";
            if (indicarDiasSig && minutos >= 24 * 60)
            {
                diasSig = "(+" + (minutos / (24 * 60)) + ")";
                minutos %= (24 * 60);
            }
            var h = minutos / 60;
            var m = minutos % 60;
            return string.Format("{0:D2}:{1:D2} {2}", h, m, diasSig);
        }

        private void _PanelTipoJornada_BotonEliminarPulsado(object sender)
        {
            // A current row and a selected row are both required before anything is asked.
            if (_DGVTiposJornada.CurrentRow == null || _DGVTiposJornada.CurrentRow.Index < 0) return;
            if (_DGVTiposJornada.SelectedRows.Count == 0) return;
            if (!PGMessageBox.Preguntar(Resources.FConfiguracion_QuieresEliminarElTipoDeJornadaSeleccionado)) return;
            MiTipoJornada mtj = _DGVTiposJornada.CurrentRow.Tag as MiTipoJornada;
            // Types marked non-deletable, and types reported in use, are refused before any list
            // or database change.
            if (!mtj.TipoJornada.Eliminable)
            {
                PGMessageBox.Error(Resources.FConfiguracion_ElTipoDeJornadaNoPuedeSerEliminadoPorqueEsDeUs_Etc);
                return;
            }
            else if (mtj.TipoJornada.EstaEnUso())
            {
                PGMessageBox.Error(Resources.FConfiguracion_ElTipoDeJornadaNoPuedeSerEliminadoPorqueEstaAs_Etc);
                return;
            }
            Eliminar(mtj);
            // The grid row is removed only after the wrapper, its groups and marks have been
            // dropped by Eliminar.
            _DGVTiposJornada.Rows.RemoveAt(_DGVTiposJornada.CurrentRow.Index);
        }

        private void _PanelTipoJornada_BotonNuevoPulsado(object sender)
        {
            // The dialog receives the form's shared group, mark, hour-type and incident lists
            // rather than copies of the references.
            MiTipoJornada mtj = new MiTipoJornada();
            mtj.TipoJornada.Eliminable = true;
            mtj.TipoJornada.Modificable = true;
            FTipoJornada f = new FTipoJornada();
            f.TipoJornada = mtj;
            f.ListaMiMarcas = _ListaMiMarcaTipoJornada;
            f.ListaGrupos = _ListaMisGruposMarcas;
            f.ListaTiposHora = _ListaTipoHora;
            f.ListaTiposIncidencias = _ListaTipoIncidencia;
            PGDialogoModal DG = new PGDialogoModal();
            DG.OnAceptar += new PGDialogoModal.Delegate_General(On_PulsadoAceptarGestionandoTipoJornada);
            // Only on accept are the dialog's pending mark and group changes applied through
            // NuevoTipoJornada; the dialog is disposed in either case.
            if (DG.Mostrar(Resources.FConfiguracion_NuevoTipoDeJornada, "", f))
            {
                mtj = f.TipoJornada;
                NuevoTipoJornada(mtj, f.ListaCambiosMarcas, f.ListaCambiosGrupos);
            }
            DG.Dispose();
        }

        private void _PanelTipoJornada_BotonExtra1Pulsado(object sender)
        {
            if (_DGVTiposJornada.CurrentRow == null || _DGVTiposJornada.CurrentRow.Index < 0) return;
            if (_DGVTiposJornada.SelectedRows.Count == 0) return;

            MiTipoJornada mtjo = _DGVTiposJornada.CurrentRow.Tag as MiTipoJornada;
            if (mtjo == null)
            {
                PGMessageBox.Avisar(Resources.FConfiguracion_NoSePuedeCopiarElTipoDeJornadaSeleccionado);
                return;
            }
            // The form-level change lists are cleared and refilled with Insertar actions that
            // recreate every group and mark of the source type under the copy.
            _ListaCambiosGrupos.Clear();
            _ListaCambiosMarcas.Clear();
            PGLog.LogInfoDebug("Creando nuevo tipo de jornada");
            MiTipoJornada mtj = new MiTipoJornada();
            mtj.TipoJornada.Eliminable = true;
            mtj.TipoJornada.Modificable = true;
            // Only the code, colour, description, full-day flag and name are copied; the other
            // settings keep the values of a fresh wrapper.
            mtj.TipoJornada.Codigo = mtjo.TipoJornada.Codigo;
            mtj.TipoJornada.Color = mtjo.TipoJornada.Color;
            mtj.TipoJornada.Descripcion = mtjo.TipoJornada.Descripcion;
            mtj.TipoJornada.DiaCompleto = mtjo.TipoJornada.DiaCompleto;
            mtj.TipoJornada.Nombre = mtjo.TipoJornada.Nombre;
            // The copy joins the wrapper list before editing, so a cancelled edit can be undone by
            // Eliminar.
            _ListaMiTipoJornada.Add(mtj);
            PGLog.LogInfoDebug("Creando los grupos de fichajes");
            foreach (MiGrupo mig in _ListaMisGruposMarcas.Where(x => x.IdMiTipoJornada == mtjo.Identificador))
            {
                PGLog.LogInfoDebug("Creando nuevo grupos d fichajes");
                CambiosGrupo nuG = new CambiosGrupo();
                nuG.Nombre = mig.Grupo.Nombre;
                nuG.Principal = mig.Grupo.Principal;
                nuG.IdTipoJornada = mtj.Identificador;
                nuG.Accion = CambiosMarca.TipoAccion.Insertar;
                _ListaCambiosGrupos.Add(nuG);
                PGLog.LogInfoDebug("Creando Marcas asociadas al grupo de fichajes");
                foreach (MiMarcaTipoJornada mmtj in _ListaMiMarcaTipoJornada.Where(x => x.IDMiGrupo == mig.Identificador))
                {
                    PGLog.LogInfoDebug("Creando nueva marca");
                    CambiosMarca cm = new CambiosMarca();
                    cm.Accion = CambiosMarca.TipoAccion.Insertar;
                    cm.Desplazamiento = mmtj.Marca.Minutos;
                    // The mark is tied to the new group's Identificador, not to the source group,
                    // so the copy's marks hang under the copy's groups.
                    cm.IdGrupo = nuG.Identificador;
                    cm.MinutosAsignacionPOST = mmtj.Marca.MinutosAsignacionPOST;
                    cm.MinutosAsignacionPRE = mmtj.Marca.MinutosAsignacionPRE;
                    cm.TipoHora = mmtj.Marca.PREA_TipoHora;
                    cm.TipoHoraFueraJornada = mmtj.Marca.IDTipoHoraFueraJornadaPREA_TipoHora;
                    cm.TipoHoraPrevioJornada = mmtj.Marca.IDTipoHoraPrevioJornadaPREA_TipoHora;
                    cm.TipoIncidencia = mmtj.Marca.PREA_TipoIncidencia;
                    cm.Automatico = mmtj.Marca.Automatico.GetValueOrDefault();
                    _ListaCambiosMarcas.Add(cm);
                    PGLog.LogInfoDebug("Fin de la nueva marca");
                }
                PGLog.LogInfoDebug("Fin del nuevo grupo");
            }
            PGLog.LogInfoDebug("ActualizarInfoGruposMarcas");
            // The queued inserts are applied with the same flag values NuevoTipoJornada uses, so
            // the copy already has its groups and marks when the dialog opens.
            ActualizarInfoGruposMarcas(mtj, _ListaCambiosMarcas, _ListaCambiosGrupos, false, true, out _);
            PGLog.LogInfoDebug("Fin de ActualizarInfoGruposMarcas");
            // If the dialog is cancelled, Eliminar removes the copy, its groups and marks, and
            // calls EliminarDeBD for it.
            if (!Editar(mtj))
            {
                PGLog.LogInfoDebug("Eliminar Tipo JOrnada");
                Eliminar(mtj);
                PGLog.LogInfoDebug("Fin de Eliminar Tipo JOrnada");
                return;
            }
            PGLog.LogInfoDebug("Insertando");
            // The copy is already in the list; it is queued for insertion and gets its row once.
            _DC.PREA_TipoJornadas.InsertOnSubmit(mtj.TipoJornada);
            InsertarFilaTipoJornada(mtj, _DGVTiposJornada.Rows.Add(1));
            PGLog.LogInfoDebug("Fin de Insertando");
        }

        private void _PanelTipoJornada_BotonEditarPulsado(object sender)
        {
            if (_DGVTiposJornada.CurrentRow == null || _DGVTiposJornada.CurrentRow.Index < 0) return;
            if (_DGVTiposJornada.SelectedRows.Count == 0) return;

            MiTipoJornada mtj = _DGVTiposJornada.CurrentRow.Tag as MiTipoJornada;
            if (Editar(mtj))
            {
                // The same row index is redrawn in place from the edited wrapper.
                InsertarFilaTipoJornada(mtj, _DGVTiposJornada.CurrentRow.Index);
            }
        }

        private bool Editar(MiTipoJornada tipoJornada)
        {

            // The dialog edits the wrapper directly against the shared lists and the data context.
            // On accept, its change lists are applied with flags true and false, and the result
            // tells the caller whether the edit was accepted.
            FTipoJornada f = new FTipoJornada();
            PGDialogoModal DG = new PGDialogoModal();
            DG.OnAceptar += new PGDialogoModal.Delegate_General(On_PulsadoAceptarGestionandoTipoJornada);
            f.TipoJornada = tipoJornada;
            f.ListaGrupos = _ListaMisGruposMarcas;
            f.ListaMiMarcas = _ListaMiMarcaTipoJornada;
            f.ConexionDatos = _DC;
            f.ListaTiposHora = _ListaTipoHora;
            f.ListaTiposIncidencias = _ListaTipoIncidencia;

            bool resultado = DG.Mostrar(Resources.FConfiguracion_GestionandoUnTipoDeJornada, "", f);
            if (resultado)
            {
                ActualizarInfoGruposMarcas(tipoJornada, f.ListaCambiosMarcas, f.ListaCambiosGrupos, true, false, out _);

                try
                {
                    Cursor = Cursors.WaitCursor;
                    Cursor = Cursors.Default;
                }
                catch (Exception)
                {
                    Cursor = Cursors.Default;
                }
            }
            // The dialog is disposed whether or not it was accepted.
            DG.Dispose();
            return resultado;
        }

        private void Eliminar(MiTipoJornada mtj)
        {
            // The groups are materialized first, because RemoveAll below changes the list this
            // query reads.
            List<MiGrupo> grupos = _ListaMisGruposMarcas.Where(x => x.IdMiTipoJornada == mtj.Identificador).ToList();

            // Marks are removed before their groups, matched by the identifiers of the groups
            // collected above.
            _ListaMiMarcaTipoJornada.RemoveAll(x => grupos.Select(y => y.Identificador).Contains(x.IDMiGrupo));
            _ListaMisGruposMarcas.RemoveAll(x => grupos.Contains(x));

            BD.PREA_TipoJornada tj = mtj.TipoJornada;
            _ListaTipoJornada.Remove(tj);
            _ListaMiTipoJornada.Remove(mtj);
            // Besides leaving the in-memory lists, the entity is handed to EliminarDeBD with the
            // form's data context.
            mtj.TipoJornada.EliminarDeBD(_DC);
        }

        private void NuevoTipoJornada(MiTipoJornada mtj, List<CambiosMarca> lCambiosMarcas, List<CambiosGrupo> lCambiosGrupos)
        {

            // The wrapper is registered and its entity queued for insertion before the groups and
            // marks are applied, and the grid row is appended last so it can read them.
            _ListaMiTipoJornada.Add(mtj);
            mtj.TipoJornada.Eliminable = true;
            mtj.TipoJornada.Modificable = true;
            _DC.PREA_TipoJornadas.InsertOnSubmit(mtj.TipoJornada);
            ActualizarInfoGruposMarcas(mtj, lCambiosMarcas, lCambiosGrupos, false, true, out _);

            InsertarFilaTipoJornada(mtj, _DGVTiposJornada.Rows.Add(1));
        }
    }
}

/*
 * Manages part of the presence-module configuration window: global parameters, the group tree,
 * notification rules, shift wheels and the company calendar, all through the shared data context
 * _DC. Grids keep each entity in the row Tag and mirror an in-memory list (_ListaNotificaciones,
 * _ListaRuedasTurnos). That list is loaded by CargarReglasNotificacion or CargarListaTurnos and
 * must exist before the button handlers run. New, edited and deleted entities are only queued on
 * _DC with InsertOnSubmit or DeleteOnSubmit. Calendar changes are applied to _CalendarioCentro,
 * and the company calendar control is refreshed from it afterwards.
 */
using BD;
using Modulo_ControlPresencia.Clases;
using Modulo_ControlPresencia.Properties;
using PAComun;
using PAComun.Clases;
using PAComun.Controles;
using static PAComun.Controles.PACalendarioPresencia;
using PGNucleo;
using PGNucleo.Controles;
using ProcesadorFichajesLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
  public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
  {
        private void EscribirParámetrosGlobales()
        {
            PGLog.LogInfoDebug("***Creando gestor clase");
            _GCParametrosGlobales.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(ConfiguracionModuloPresencia), Configuracion);
            _GCParametrosGlobales.SuspenderRepintado = true;
            PGLog.LogInfoDebug("***Regenerando configuración por defecto");
            _GCParametrosGlobales.RegenerarConfiguracionDefecto();

            PGLog.LogInfoDebug("***Inicializando configuraición");
            _Config.InicializarConfiguracion(_GCParametrosGlobales);
            PGLog.LogInfoDebug("***Escribiendo datos en el control");
            _GCParametrosGlobales.EscribirDatosEnControles();
            PGLog.LogInfoDebug("***Suspender repintado a false");
            _GCParametrosGlobales.SuspenderRepintado = false;
        }

        private void LeerParámetrosGlobales()
        {
            // Control values go back into the bound object first; the database is written only
            // when DatosModificados reports a change, so an untouched tab costs no write.
            _GCParametrosGlobales.LeerDatosDeControles();
            if (_GCParametrosGlobales.DatosModificados)
            {
                try
                {
                    // Module 11000 holds this module's configuration; a failure while writing is
                    // shown and the code size is left unchanged.
                    PGT_Modulo pgt_Modulo = this._DC.PGT_Modulos.FirstOrDefault(x => x.ID == 11000);
                    // A missing module row makes pgt_Modulo null, and the resulting exception
                    // lands in the same catch as a failed write.
                    pgt_Modulo.EscribirConfiguracion(this._GCParametrosGlobales.Objeto as ConfiguracionModuloPresencia);
                    // _TamCodigo is refreshed only after the write succeeds, so it keeps its old
                    // value when the write throws.
                    this._TamCodigo = (this._GCParametrosGlobales.Objeto as ConfiguracionModuloPresencia).TamañoCodigoIncidencia;
                }
                catch
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.FConfiguracion_ErrorActualizandoLaInformacionEnLaBaseDeDatosC_Etc);
                }
            }
        }

    private void CargarInfoArbolGrupos()
    {
      // Each call adds the three handlers again, so this is expected to run once per window.
      cOrganigrama.CargarInfoArbolGrupos(ContenedorCliente, _DC.PREA_Grupos.ToList());
      cOrganigrama.OnGrupoNuevo += COrganigrama_GrupoNuevo;
      cOrganigrama.OnGrupoEliminado += COrganigrama_GrupoEliminado;
      cOrganigrama.OnGrupoEditado += COrganigrama_OnGrupoEditado;
    }

    private void COrganigrama_OnGrupoEditado(object sender, GroupListChangedEventArgs e)
    {
      // No necesario
    }

    private void COrganigrama_GrupoEliminado(object sender, GroupListChangedEventArgs e)
    {
      e.Grupo.EliminarDeBD(_DC);
    }

    private void COrganigrama_GrupoNuevo(object sender, GroupListChangedEventArgs e)
    {
      _DC.PREA_Grupos.InsertOnSubmit(e.Grupo);
    }

    #region NOTIFICACIONES

        private void CargarReglasNotificacion()
        {
            // The rule list is re-read from the context and the grid rebuilt from it, so list
            // order and row order start out the same.
            _ListaNotificaciones = _DC.PREA_ReglaNotificacions.ToList();
            _DGVNotificaciones.Rows.Clear();
            foreach (PREA_ReglaNotificacion rn in _ListaNotificaciones)
                InsertarFilaReglaNotificacion(rn, _DGVNotificaciones.Rows.Add(1));
        }

        /// <summary>
        /// Used both to fill a freshly added row and to redraw an existing row after editing, so
        /// every cell value is replaced rather than appended.
        /// </summary>
        private void InsertarFilaReglaNotificacion(PREA_ReglaNotificacion regla, int indice)
        {
            DataGridViewRow Fila = _DGVNotificaciones.Rows[indice];
            // The Tag is how the delete and edit handlers find the rule behind the selected row.
            Fila.Tag = regla;

            PGTextoCompuesto info = new PGTextoCompuesto();
            info.Titulo = regla.PREA_TipoEventoNotificacion.Nombre;
            // An empty or null rule description falls back to the description of its event type.
            info.Descripcion = string.IsNullOrEmpty(regla.Descripcion) ? regla.PREA_TipoEventoNotificacion.Descripcion : regla.Descripcion;
            if (regla.IDTipoEventoNotificacion == 1) //FICHAJE
            {
                // An event type 1 rule with no theoretical punch still shows title and
                // description, just without the worker and punch sections.
                if (regla.PREA_FichajeTeorico != null)
                {
                    info.AñadirApartado("", Resources.Clases_Trabajador, regla.PREA_FichajeTeorico.TRA_Trabajador.PAC_Persona.NombreCompleto);
                    info.AñadirApartado("", Resources.FConfiguracion_Fichaje, regla.PREA_FichajeTeorico.TextoFecha + " " + regla.PREA_FichajeTeorico.TextoHora);
                }
            }
            else if (regla.IDTipoEventoNotificacion == 2) //INCIDENCIA
            {
                info.AñadirApartado("", Resources.Clases_TipoDeIncidencia, regla.PREA_TipoIncidencia.Nombre);
            }
            Fila.Cells["Col_Regla_Evento"].Value = info;

            // A rule without stored actions gets an empty configuration written back into it, so
            // displaying the row can itself change the entity.
            ConfiguracionAccionesNotificacion conf = regla.LeerConfiguracion();
            if (conf == null)
            {
                conf = new ConfiguracionAccionesNotificacion();
                regla.EscribirConfiguracion(conf);
            }
            info = new PGTextoCompuesto();
            // Each action becomes one section using its ToString text; an empty action list leaves
            // the column with an empty composite text.
            foreach (AccionNotificacion accion in conf.Acciones)
                info.AñadirApartado("", "", accion.ToString());
            Fila.Cells["Col_Regla_Accion"].Value = info;
        }

        private void _PanelNotificaciones_BotonEliminarPulsado(object sender)
        {
            if (_DGVNotificaciones.CurrentRow == null || _DGVNotificaciones.CurrentRow.Index < 0)
                return;

            if (!PGMessageBox.Preguntar(Resources.FConfiguracion_EstaAccionEliminaraLaReglaSeleccionadaDeseaCon_Etc))
                return;

            // The rule is queued for deletion and dropped from the list before its row is removed,
            // keeping list, grid and context in step.
            PREA_ReglaNotificacion regla = _DGVNotificaciones.CurrentRow.Tag as PREA_ReglaNotificacion;
            _DC.PREA_ReglaNotificacions.DeleteOnSubmit(regla);
            _ListaNotificaciones.Remove(regla);

            _DGVNotificaciones.Rows.Remove(_DGVNotificaciones.CurrentRow);
        }

        private void _PanelNotificaciones_BotonEditarPulsado(object sender)
        {
            if (_DGVNotificaciones.CurrentRow == null || _DGVNotificaciones.CurrentRow.Index < 0)
                return;

            PREA_ReglaNotificacion regla = _DGVNotificaciones.CurrentRow.Tag as PREA_ReglaNotificacion;
            // The row is redrawn only if the dialog was accepted; on cancel the rule was never
            // read from the controls, so the row stays as it was.
            if (MostrarVentanaEdicionReglasNotificaciones(regla, false))
                InsertarFilaReglaNotificacion(regla, _DGVNotificaciones.CurrentRow.Index);

        }

        private void _PanelNotificaciones_BotonNuevoPulsado(object sender)
        {
            PREA_ReglaNotificacion regla = new PREA_ReglaNotificacion();
            // The new rule is queued for insertion only after acceptance, so a cancelled rule
            // never reaches the context.
            if (MostrarVentanaEdicionReglasNotificaciones(regla, true))
            {
                _DC.PREA_ReglaNotificacions.InsertOnSubmit(regla);
                InsertarFilaReglaNotificacion(regla, _DGVNotificaciones.Rows.Add(1));
                _ListaNotificaciones.Add(regla);
            }
        }

        private bool MostrarVentanaEdicionReglasNotificaciones(PREA_ReglaNotificacion regla, bool nuevo)
        {
            // Offered event types start as those not used by any loaded rule; on edit the rule's
            // own type is added back so it stays selectable.
            List<PREA_TipoEventoNotificacion> l_tipoEvento = _DC.PREA_TipoEventoNotificacions.Where(x=> !_ListaNotificaciones.Select(y=>y.PREA_TipoEventoNotificacion).Contains(x)).ToList();
            if (!nuevo)
                l_tipoEvento.Add(regla.PREA_TipoEventoNotificacion);
            // Types 1 and 2 are always offered when they exist, even if other rules use them; the
            // Contains checks stop them being listed twice.
            PREA_TipoEventoNotificacion t_evento = _DC.PREA_TipoEventoNotificacions.FirstOrDefault(x => x.ID == 1);
            if (t_evento != null && !l_tipoEvento.Contains(t_evento))
                l_tipoEvento.Add(t_evento);
            t_evento = _DC.PREA_TipoEventoNotificacions.FirstOrDefault(x => x.ID == 2);
            if (t_evento != null && !l_tipoEvento.Contains(t_evento))
                l_tipoEvento.Add(t_evento);
            FReglasNotificacion Contenedor = new FReglasNotificacion();
            Contenedor.Regla = regla;
            Contenedor.ListaEventos = l_tipoEvento;
            // Only workers with a presence profile are offered, ordered by full name.
            Contenedor.ListaTrabajadores = _DC.TRA_Trabajadors.Where(x => x.PREA_Perfil_Trabajador != null).OrderBy(x => x.PAC_Persona.NombreCompleto).ToList();
            List<PREA_TipoIncidencia> ltiInc = _ListaTipoIncidencia.Where(x=> x.ID != -3).ToList();
            // Incidence types already tied to any rule are removed, and ID -3 is excluded
            // outright; the rule's own type is then re-added so editing keeps it. If that type has
            // ID -3 it is added back too.
            ltiInc.RemoveAll(x => x.PREA_ReglaNotificacions.Count > 0);
            if (regla.PREA_TipoIncidencia != null)
                ltiInc.Add(regla.PREA_TipoIncidencia);
            Contenedor.ListaTipoIncidencia = ltiInc.OrderBy(x => x.ID).ToList();
            string titulo;
            if (nuevo)
                titulo = Resources.FConfiguracion_NuevaReglaDeNotificacion;
            else
                titulo = Resources.FConfiguracion_EditandoReglaDeNotificacion;
            PGDialogoModal d = new PGDialogoModal();
            d.OnAceptar += this.dialogoNotificaciones_OnAceptar;
            // The dialog result comes straight from Mostrar, with dialogoNotificaciones_OnAceptar
            // deciding whether acceptance goes through.
            bool ret = d.Mostrar(titulo, "", Contenedor);
            d.Dispose();
            return ret;
        }

        private bool dialogoNotificaciones_OnAceptar(object sender)
        {
            FReglasNotificacion control = (sender as PGDialogoModal).Control as FReglasNotificacion;
            // Returning false when validation fails refuses the acceptance; the rule is written
            // from the controls only after Validar passes.
            if (!control.Validar())
                return false;
            control.LeerDatosDeControles();
            return true;
        }

        #endregion
        #region TURNOS

        private void CargarListaTurnos()
        {
            // Same pattern as the notification rules: the list is reloaded and every grid row gets
            // its wheel in the Tag.
            _ListaRuedasTurnos = _DC.PREA_RuedaTurnos.ToList();
            _DGVTurnos.Rows.Clear();
            foreach (PREA_RuedaTurno t in _ListaRuedasTurnos)
                InsertarFilaTurnos(_DGVTurnos.Rows.Add(1),t);
        }

        private void InsertarFilaTurnos(int fila,PREA_RuedaTurno t)
        {
            DataGridViewRow dr = _DGVTurnos.Rows[fila];
            dr.Tag = t;
            PGTextoCompuesto info = new PGTextoCompuesto();
            info.Titulo = t.Nombre;
            // A null description is shown as an empty string.
            info.Descripcion = t.Descripcion == null ? "" : t.Descripcion;
            dr.Cells["Col_Turno_Info"].Value = info;
            PGTextoCompuesto jornadas = new PGTextoCompuesto();
            // The title shows the total number of day rows in the wheel; the loop below groups
            // those rows by day type.
            jornadas.Titulo = Resources.NumeroDeJornadas + ": " + t.PREA_RuedaTurnosJornadas.Count;
            Dictionary<int, int> diccionario = new Dictionary<int, int>();
            // Counts rows per day type, e.g. five rows of type 3 and two of type 7 give {3:5,
            // 7:2}.
            foreach (var tj in t.PREA_RuedaTurnosJornadas)
            {
                if(diccionario.ContainsKey(tj.IDTipoJornada))
                    diccionario[tj.IDTipoJornada]++;
                else
                    diccionario[tj.IDTipoJornada] = 1;
            }
            foreach (var id in diccionario.Keys)
            {
                // The type entity is taken from the first day row carrying that ID; a row whose
                // type reference is null is skipped, so its count is not listed.
                PREA_TipoJornada tipo = t.PREA_RuedaTurnosJornadas.Select(x => x.PREA_TipoJornada).FirstOrDefault(x => x.ID == id);
                if (tipo != null)
                {
                    // Each section reads "(code) name" with the count, e.g. "(M) Mañana" with 5.
                    jornadas.AñadirApartado("", string.Format("({0}) {1}", tipo.Codigo, tipo.Nombre), diccionario[id].ToString());
                }
            }
            dr.Cells["Col_Turno_Dias"].Value = jornadas;
        }

        private void EditarTurno()
        {
            if (_DGVTurnos.CurrentRow == null || _DGVTurnos.CurrentRow.Index < 0)
                return;

            PREA_RuedaTurno p_rueda = _DGVTurnos.CurrentRow.Tag as PREA_RuedaTurno;
            if (MostrarVentanaEdicionTurno(p_rueda, false))
                InsertarFilaTurnos(_DGVTurnos.CurrentRow.Index, p_rueda);
        }

        private bool MostrarVentanaEdicionTurno(PREA_RuedaTurno rt, bool nuevo)
        {
            string titulo;
            if (nuevo)
                titulo = Resources.FConfiguracion_NuevoRuedaDeTurnos;
            else
                titulo = Resources.FConfiguracion_EditandoRuedaDeTurnos;

            FGestionRuedaTurnos Contenedor = new FGestionRuedaTurnos();
            // The editor receives the shared wheel list and the context itself, and is filled
            // before the dialog opens, unlike the notification editor.
            Contenedor.RuedaTurno = rt;
            Contenedor.ListaRuedasTurnos = _ListaRuedasTurnos;
            Contenedor.ListaTipoJornada = _ListaTipoJornada;
            Contenedor.DC = _DC;
            Contenedor.EscribirDatosEnControles();
            PGDialogoModal d = new PGDialogoModal();
            d.OnAceptar += this.dialogoTurno_OnAceptar;
            bool ret = d.Mostrar(titulo, "", Contenedor);
            d.Dispose();
            return ret;
        }

        private bool dialogoTurno_OnAceptar(object sender)
        {
            FGestionRuedaTurnos control = (sender as PGDialogoModal).Control as FGestionRuedaTurnos;
            // As with notifications, the wheel is changed from the controls only after validation
            // succeeds.
            if (!control.Validar())
                return false;
            control.LeerDatosDeControles();
            return true;
        }

        private void _PanelTurnos_BotonEditarPulsado(object sender)
        {
            this.EditarTurno();
        }

        private void _PanelTurnos_BotonEliminarPulsado(object sender)
        {
            if (_DGVTurnos.CurrentRow == null || _DGVTurnos.CurrentRow.Index < 0)
                return;

            PREA_RuedaTurno rt = _DGVTurnos.CurrentRow.Tag as PREA_RuedaTurno;

            if (PGMessageBox.Preguntar(Resources.FConfiguracion_EstaAccionEliminaraDeFormaDefinitivaLaRuedaDeT_Etc))
            {
                // The row and list entry go first; the wheel and its day rows are then queued for
                // deletion.
                _DGVTurnos.Rows.Remove(_DGVTurnos.CurrentRow);
                _ListaRuedasTurnos.Remove(rt);
                // The loop always takes the first remaining day row and relies on setting its
                // PREA_RuedaTurno to null to take it out of the collection; otherwise Count would
                // never fall and the loop would not end.
                while (rt.PREA_RuedaTurnosJornadas.Count>0)
                {
                    PREA_RuedaTurnosJornada rtj = rt.PREA_RuedaTurnosJornadas.First();
                    rtj.PREA_RuedaTurno = null;
                    _DC.PREA_RuedaTurnosJornadas.DeleteOnSubmit(rtj);
                }
                _DC.PREA_RuedaTurnos.DeleteOnSubmit(rt);
            }
        }

        private void _PanelTurnos_BotonNuevoPulsado(object sender)
        {
            PREA_RuedaTurno rt = new PREA_RuedaTurno();
            if (MostrarVentanaEdicionTurno(rt, true))
            {
                // A new wheel joins the list, the grid and the insert queue only when the dialog
                // was accepted.
                _ListaRuedasTurnos.Add(rt);
                InsertarFilaTurnos(_DGVTurnos.Rows.Add(1), rt);
                _DC.PREA_RuedaTurnos.InsertOnSubmit(rt);
            }
        }
        #endregion

        #region CALENDARIO EMPRESA
        private void RellenarCalendarioEmpresa()
        {
            // The calendar opens on the current date; the year buttons then move this start date a
            // year at a time.
            _CalendarioEmpresa.FechaInicio = DateTime.Now;
            _CalendarioEmpresa.MaxAñosAsignacionJornadas = Configuracion.LimiteAñosAsignacion;
            _CalendarioEmpresa.PrimerDiaSemana = Configuracion.PrimerDiaSemana;
            _CalendarioEmpresa.PermitirVariosTiposJornadaDia = Configuracion.PermitirVariosTurnosPorDia;
            _CalendarioEmpresa.CalendarioPerteneceA = BD_Calendario.TipoCalendario.Empresa;
            _CalendarioEmpresa.ListaJornadasNoSobreescribir = Configuracion.ListaTiposJornadaAvisar;
            _CalendarioEmpresa.NombreCalendario = "Calendario_Empresa";
            // Day types and shift wheels are handed to the control before InicializarCalendario,
            // and days are loaded only after it.
            ActualizarTiposJornadaCalendario();
            ActualizarRuedaTurnos();
            _CalendarioEmpresa.InicializarCalendario();
            ActualizarDiasCalendario();
        }

        private void ActualizarTiposJornadaCalendario()
        {
            List<TipoJornada> l = new List<TipoJornada>();
            foreach (PREA_TipoJornada tipoJornada in _ListaTipoJornada)
            {
                // Each database day type is converted into the control's own TipoJornada through
                // BD_Calendario.
                l.Add(BD_Calendario.CrearTipoJornadaPresencia(tipoJornada));
            }
            _CalendarioEmpresa.ListaTipoJornada = l;
        }

        private void ActualizarRuedaTurnos()
        {
            List<RuedaTurnos> l = new List<RuedaTurnos>();
            foreach (PREA_RuedaTurno ruedaTurno in _ListaRuedasTurnos)
                l.Add(BD_Calendario.CrearRuedaTurnos(ruedaTurno));
            _CalendarioEmpresa.ListaRuedaTurnos = l;
        }

        private void ActualizarDiasCalendario()
        {
            // Days are built from _CalendarioCentro starting at the shown start year and spanning
            // LimiteAñosAsignacion years, then pushed into the control.
            _CalendarioEmpresa.ListaJornadas = BD_Calendario.CrearListaJornadasPerfilSedeCentro(_DC, _CalendarioCentro, _CalendarioEmpresa.FechaInicio.Year, Configuracion.LimiteAñosAsignacion);
            _CalendarioEmpresa.EscribirDatosEnControl();
        }

        private void _CalendarioEmpresa_AnyoSiguiente(object sender)
        {
            // Only the day data is reloaded when the year changes; the type and wheel lists set at
            // load time are kept.
            _CalendarioEmpresa.FechaInicio = _CalendarioEmpresa.FechaInicio.AddYears(1);
            ActualizarDiasCalendario();
        }

        private void _CalendarioEmpresa_AnyoAnterior(object sender)
        {
            _CalendarioEmpresa.FechaInicio = _CalendarioEmpresa.FechaInicio.AddYears(-1);
            ActualizarDiasCalendario();
        }

        private void _CalendarioEmpresa_AsignacionFechas(object sender, List<Jornada> lista)
        {
            int anyo = _CalendarioEmpresa.FechaInicio.Year;
            // Days whose type list contains type -1 are counted into numeroVacaciones, which
            // drives the check below.
            int numeroVacaciones = lista.Count(x => x.ContieneTipoJornada(-1));
            //Vuelta 0 para comprobar que no se pasa de dias de vacaciones.
            if (numeroVacaciones > 0)
            {
                decimal vacacionesDisponibles;
                try
                {
                    // A year with no entry makes First throw, and the catch then treats that year
                    // as having zero days available.
                    vacacionesDisponibles = BuscarListaAnyosConVacaciones(true).First(x => x.Anyo == anyo).Dias;
                }
                catch (Exception)
                {
                    vacacionesDisponibles = 0;
                }
                // The user is asked only when the remaining days are too few, e.g. 22 available
                // minus 20 spent leaves 2, less than 3 requested; answering no cancels the whole
                // assignment.
                if (vacacionesDisponibles - BuscarDiasVacacionesGastados(anyo) < numeroVacaciones && !PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_SeVanAAsignarMasDiasDeVacacionesDeLosQueQuedan_Etc + "\n" + Resources.FEntidad_PerfilPresencia_DeseaContinuarConLaAsignacion))
                    return;
            }
            ContenedorCliente.ComenzarProgresoAccion("Asignación de jornadas: 0/" + lista.Count);
            int i_actual = 1;
            foreach (Jornada j in lista)
            {
                // Each chosen day is written to the centre calendar with its types resolved
                // against the context.
                _CalendarioCentro.AsignarTipoJornada(_DC, j.Fecha, BD_Calendario.ObtenerListaTiposJornada(j, _DC), true);
                // Percent is integer maths over the list size, e.g. four days give 25, 50, 75 and
                // 100; an empty list skips the loop, so no division by zero happens.
                ContenedorCliente.ActualizarProgresoAccion(i_actual * 100 / lista.Count, string.Format("Asignación de jornadas: {0}/{1}", i_actual, lista.Count));
                i_actual++;
            }
            ContenedorCliente.FinalizarProgresoAccion();
            // The control is reloaded from the database so it shows what was actually assigned.
            ActualizarDiasCalendario();
            if (numeroVacaciones > 0)
            {
                // Only the first vacation row for the shown year is redrawn, so its used-days
                // figure reflects the new vacation days.
                foreach (DataGridViewRow fila in _DGVVacaciones.Rows)
                {
                    if ((fila.Tag as PREA_VacacionesCentro).Anyo == anyo)
                    {
                        InsertarFilaVacaciones(fila.Index, fila.Tag as PREA_VacacionesCentro);
                        break;
                    }
                }
            }
        }
        private void _CalendarioEmpresa_DarPrioridadJornada(object sender, List<DateTime> lista)
        {
            
            int i_actual = 1;
            foreach (DateTime dt in lista)
            {
                // Dates with no day record in the centre calendar are skipped but still advance
                // the counter.
                PREA_DiasCalendario pd = _DC.PREA_DiasCalendarios.FirstOrDefault(x => x.IDCalendario == _CalendarioCentro.ID && x.Fecha.Date == dt.Date);
                if (pd != null)
                {
                    
                    int i_cambiados = 0;
                    // The centre day is marked to apply to workers, and the matching day of each
                    // child calendar is cleared so the centre's day type takes precedence.
                    pd.AplicarATrabajadores = true;
                    List<PREA_Calendario> l_calendariosHijos = _CalendarioCentro.BuscarCalendariosHijos(_DC, dt);
                    foreach (PREA_Calendario c in l_calendariosHijos)
                    {
                        ContenedorCliente.ComenzarProgresoAccion(string.Format("Asignando prioridad: {0}/{1}", i_actual, lista.Count));
                        // The centre calendar is excluded in case it is among its own children;
                        // progress counts only the calendars actually changed.
                        if (c.ID != _CalendarioCentro.ID)
                        {
                            pd = c.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dt);
                            if (pd != null)
                            {
                                pd.AplicarATrabajadores = false;
                            }
                            if (c.EsCalendarioTrabajador)
                                c.TrabajadorAsociado.ActualizarFichajesTeoricosDia(_DC, dt);
                            i_cambiados++;
                            ContenedorCliente.ActualizarProgresoAccion(i_cambiados * 100 / l_calendariosHijos.Count, string.Format("Asignando prioridad: {0}/{1}", i_actual, lista.Count));
                        }
                    }
                    
                }
                i_actual++;
                // The progress indicator is closed once per date, whether or not a day record was
                // found.
                ContenedorCliente.FinalizarProgresoAccion();
            }
        }
        #endregion
    }
}

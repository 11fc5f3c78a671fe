/*
 * Lets the user edit a site record, show its vacation years and presence calendar, and list the
 * profiles and workers linked to it. EscribirDatosEnControles fills every area in turn: basic
 * fields bound to MiEntidad.SedeActual, the calendar, the vacation grid, the profile grid and the
 * worker grid. The vacation and calendar handlers change the entity and its DataContext DC as the
 * user acts, queuing inserts and deletes with InsertOnSubmit and DeleteOnSubmit; nothing here
 * calls SubmitChanges. The two visibility flags are shared by the calendar handlers and decide
 * which days ActualizarDiasCalendario loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using BD;
using System.Data.Linq;
using PAComun;
using PAComun.Controles;
using ComponentFactory.Krypton.Toolkit;
using PAComun.Clases;
using Modulo_ControlPresencia.Properties;

namespace Modulo_ControlPresencia
{
    public partial class FEntidad_SedePresencia : PGVentanaEntidad,PGIFormularioEntidad
    {
        ///////////////////////
        /// Variables
        bool _CalendarioSedeVisible = true, _CalendarioCentroVisible = true;

        /// <summary>
        /// InsertarFilaVacaciones turns a vacation type ID into its display name through this list,
        /// which the Load handler fills from DC.
        /// </summary>
        List<PREA_TipoVacacione> _LTipoVacaciones = new List<PREA_TipoVacacione>();
        ///////////////////////

         #region Constructor

        public FEntidad_SedePresencia()
        {
            // When the inherited InicializarComponentes flag is false, the constructor returns
            // before InitializeComponent, so none of the designer controls are created.
            if (!InicializarComponentes)
                return;

            InitializeComponent();
        }
        #endregion

        #region PGVentanaEntidad

        /// <summary>
        /// Entity type that the window framework pairs with this form.
        /// </summary>
        public Type ClaseEntidad { get { return typeof(Entidad_SedePresencia); } }

        /// <summary>
        /// The inherited Entidad cast with as, so it is null if the entity is of another type.
        /// </summary>
        Entidad_SedePresencia MiEntidad {get{return Entidad as Entidad_SedePresencia;}}

        /// <summary>
        /// Every query and every queued change in this form goes through this entity's DataContext.
        /// </summary>
        BDDataContext DC { get { return MiEntidad.DC; } }

        #endregion
        /// <summary>
        /// Each read queries module 11000 again and deserializes its configuration, so
        /// InicializarCalendario and ActualizarDiasCalendario repeat that work for every property
        /// they read.
        /// </summary>
        ConfiguracionModuloPresencia Configuracion
        {
            get
            {
                PGT_Modulo m = DC.PGT_Modulos.FirstOrDefault(x => x.ID == 11000);
                ConfiguracionModuloPresencia cmp = m.LeerConfiguracion() as ConfiguracionModuloPresencia;
                // If the stored configuration does not read back as a
                // ConfiguracionModuloPresencia, a fresh instance is created and written to the
                // module, so later reads find it.
                if (cmp == null)
                {
                    cmp=PGObjetoSerializableXML.CrearInstancia("ConfiguracionModuloPresencia") as ConfiguracionModuloPresencia;
                    m.EscribirConfiguracion(cmp);
                }
                return cmp;
            }
        }
        #region PGIFormularioEntidad

        /// <summary>
        /// Called to load the whole form; each list is cleared and rebuilt, so calling it again
        /// does not duplicate rows.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            // Rebinds the basic-info editor to the current site object, replacing the designer's
            // source, which names only the type.
            _GCInfoBasica.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PREA_Sede), MiEntidad.SedeActual);
            _GCInfoBasica.EscribirDatosEnControles();

            InicializarCalendario();
            CargarListaVacaciones();

            RellenarListaPerfiles();
            RellenarListaTrabajadores();
            
        }

        /// <summary>
        /// Only the basic fields are read back here, because vacation and calendar edits were
        /// already applied to the entity when the user made them.
        /// </summary>
        public void LeerDatosDeControles()
        {
            _GCInfoBasica.LeerDatosDeControles();
        }
        #endregion

        /// <summary>
        /// No validation beyond what the basic-info editor does; it always passes.
        /// </summary>
        public bool ValidarControles()
        {
            return true;
        }

        private void FEntidad_SedePresencia_Load(object sender, EventArgs e)
        {
            // ToList loads the vacation types once, so later name lookups run against memory and
            // not the database.
            _LTipoVacaciones = DC.PREA_TipoVacaciones.ToList();

            // Adds an open-profile item to the grid; ActivarBotonPerfil is passed as the enabling
            // check, so the item works only while a row is selected.
            _DGVPerfiles.InsertarItem(Resources.FEntidad_SedePresencia_AbrirPerfilDePresencia, Resources.FEntidad_SedePresencia_AbreLaFichaDelPerfilDePresenciaSeleccionado,
                ContenedorCliente.CrearIconoCompuesto(ContenedorCliente.ClaseDeEntidad("Entidad_PerfilPresencia"), PGTipoIcono.Anadir, new Size(24, 24)), null,
                itemAbrirPerfil_Click, ActivarBotonPerfil);
            // Same pattern for workers, enabled by ActivarBotonTrabajador.
            _DGVTrab.InsertarItem(Resources.FEntidad_PerfilPresencia_AbrirTrabajador, Resources.FEntidad_PerfilPresencia_AbreLaFichaDelTrabajadorSeleccionado,
                ContenedorCliente.CrearIconoCompuesto(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"),PGTipoIcono.Anadir,new Size(24,24)), null,
                itemAbrirTrabajador_Click, ActivarBotonTrabajador);
        }

        /// <summary>
        /// Rebuilds the grid from every year that BuscarAnyosConVacaciones returns for the site.
        /// </summary>
        private void CargarListaVacaciones()
        {
            _DGVVacaciones.Rows.Clear();
            foreach (PREA_Vacaciones vac in MiEntidad.SedeActual.BuscarAnyosConVacaciones(DC))
            {
                // Rows.Add(1) returns the index of the new empty row, which InsertarFilaVacaciones
                // then fills.
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(1),vac.Anyo, vac.Dias,vac.Tipo);
            }
        }

        /// <summary>
        /// Also used to overwrite an existing row by passing its index. The Tag keeps the year,
        /// which the delete and edit handlers read back as the key. Days use "0.##", so 2.50 shows
        /// as "2.5" and 3.00 as "3"; spent days are queried again for each row.
        /// </summary>
        private void InsertarFilaVacaciones(int fila,int anyo, decimal dias,int tipo)
        {
            DataGridViewRow r = _DGVVacaciones.Rows[fila];
            r.Tag = anyo;
            r.Cells[Col_Year.Index].Value = anyo;
            r.Cells[Col_Dias.Index].Value = string.Format("{0:0.##}", dias);
            r.Cells[Col_Gastados.Index].Value = string.Format("{0:0.##}", MiEntidad.SedeActual.BuscarDiasVacacionesGastados(DC,anyo));
            r.Cells[Col_TipoVac.Index].Value = _LTipoVacaciones.FirstOrDefault(x => x.ID == tipo).Nombre;
        }

        private void _PanelVacaciones_BotonEliminarPulsado(object sender)
        {
            if (_DGVVacaciones.CurrentRow == null)
                return;

            // The year stored in the Tag by InsertarFilaVacaciones identifies the entry.
            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;

            // Only an entry owned by the site can be deleted; a listed year with no site entry
            // gets a warning and nothing changes.
            PREA_Vacaciones_Sede vac = MiEntidad.SedeActual.PREA_Vacaciones_Sedes.FirstOrDefault(x => x.Anyo == anyo);

            if (vac == null){
                PGMessageBox.Avisar(Resources.FEntidad_PerfilPresencia_LaEntradaSeleccionadaNoSePuedeEliminarPorqueLa_Etc);
                return;
            }

            // The entry is removed from the site's collection and queued for deletion in the
            // DataContext; both steps are done together.
            if (PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_LasVacacionesAsociadasAlPerfilSeEliminaranDese_Etc))
            {
                MiEntidad.SedeActual.PREA_Vacaciones_Sedes.Remove(vac);
                MiEntidad.DC.PREA_Vacaciones_Sedes.DeleteOnSubmit(vac);

                //Comprueba si hay mas vacaciones en la misma fecha (sede/centro)
                List<PREA_Vacaciones> listaVac = MiEntidad.SedeActual.BuscarAnyosConVacaciones(DC);
                // If the year is still listed after removal, the row is rewritten with the
                // remaining entry's days and type; otherwise the row is dropped.
                if (listaVac.Any(x => x.Anyo == anyo))
                {
                    InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, listaVac.FirstOrDefault(x => x.Anyo == anyo).Dias, listaVac.FirstOrDefault(x => x.Anyo == anyo).Tipo);
                }
                else
                {
                    _DGVVacaciones.Rows.Remove(_DGVVacaciones.CurrentRow);
                }

            }
        }

        /// <summary>
        /// Creates a new site vacation entry with proposed values, and attaches it only if the
        /// dialog is accepted.
        /// </summary>
        private void _PanelVacaciones_BotonNuevoPulsado(object sender)
        {
            PREA_Vacaciones_Sede vac = new PREA_Vacaciones_Sede();
            try
            {
                // Proposes the year after the last listed entry: if the last is 2024, 2025 is
                // offered. An empty list makes Last throw, and the catch falls back to the current
                // year.
                vac.Anyo = MiEntidad.SedeActual.BuscarAnyosConVacaciones(DC).Last().Anyo + 1;
            }
            catch
            {
                vac.Anyo = DateTime.Now.Year;
            }
            vac.Dias = 1;

            // -2 is the default type ID used throughout this form when none is known.
            vac.IDTipoVacaciones = -2;

            // On cancel, vac is never attached to the site or the DataContext, so it is simply
            // discarded.
            if (MostrarVentanaVacaciones(Resources.FEntidad_PerfilPresencia_CreandoVacaciones,true, vac))
            {
                MiEntidad.SedeActual.PREA_Vacaciones_Sedes.Add(vac);
                MiEntidad.DC.PREA_Vacaciones_Sedes.InsertOnSubmit(vac);
                // The cast reads the type ID that the dialog wrote back into vac.
                InsertarFilaVacaciones(_DGVVacaciones.Rows.Add(1), vac.Anyo,vac.Dias, (int)vac.IDTipoVacaciones);
            }
        }

        private void _PanelVacaciones_BotonEditarPulsado(object sender)
        {
            EditarVacaciones();
        }

        private void _DGVVacaciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click edits only when the window is not read-only.
            if (!SoloLectura)
                EditarVacaciones();
        }

        /// <summary>
        /// Edits the entry for the selected row's year, creating a site entry on accept if the year
        /// had none.
        /// </summary>
        private void EditarVacaciones()
        {
            if (_DGVVacaciones.CurrentRow == null)
                return;

            bool nuevo = false;

            int anyo = (int)_DGVVacaciones.CurrentRow.Tag;

            
            PREA_Vacaciones_Sede vac = MiEntidad.SedeActual.PREA_Vacaciones_Sedes.FirstOrDefault(x => x.Anyo == anyo);
            if (vac == null)//Compruebo si es una vacacion de centro y todavia no esta asociada a un trabajador
            {
                // A centre entry for the same year, if found, seeds days and type; without one, or
                // with a null type, the defaults are 1 day and type -2.
                PREA_VacacionesCentro vacc = DC.PREA_VacacionesCentros.FirstOrDefault(x => x.Anyo == anyo);

                nuevo = true;
                vac = new PREA_Vacaciones_Sede() 
                    {
                        Dias = vacc == null ? 1 : vacc.Dias, 
                        Anyo = anyo,
                        IDTipoVacaciones = vacc == null ? -2 : vacc.IDTipoVacaciones ?? -2
                    };
            }

            // The title ends with the year being edited.
            if (MostrarVentanaVacaciones(Resources.FEntidad_PerfilPresencia_EditandoVacacionesDelAno + vac.Anyo,false, vac))
            {
                // A new entry is attached to the site and the DataContext only after acceptance,
                // as in the create path.
                if (nuevo)
                {
                    MiEntidad.SedeActual.PREA_Vacaciones_Sedes.Add(vac);
                    DC.PREA_Vacaciones_Sedes.InsertOnSubmit(vac);
                }
                // The row shows the days total computed by BuscarDiasVacacionesAnyo for the year,
                // not vac.Dias directly.
                InsertarFilaVacaciones(_DGVVacaciones.CurrentRow.Index, vac.Anyo, MiEntidad.SedeActual.BuscarDiasVacacionesAnyo(DC,vac.Anyo),(int)vac.IDTipoVacaciones);
            }
        }

        /// <summary>
        /// Copies vac into an FVacacionesEdicion control and shows it in a modal dialog. Only when
        /// the dialog is accepted are year, days and type written back into vac, so a cancel leaves
        /// vac unchanged. The return value tells the caller whether to attach or refresh.
        /// </summary>
        private bool MostrarVentanaVacaciones(string titulo,bool nuevo, PREA_Vacaciones_Sede vac)
        {
            FVacacionesEdicion control = new FVacacionesEdicion() 
                { NuevaEntradaVacaciones = nuevo, Dias = vac.Dias, Anyo = vac.Anyo, IDTipoVacaciones = vac.IDTipoVacaciones ?? -2, 
                ListaHorasVacacionesTrabajador = new List<ProcesamientoFichajes.HorasVacaciones>(),
                ListaAñosConVacaciones = MiEntidad.SedeActual.BuscarAnyosConVacaciones(DC).Select(x => x.Anyo).ToList()
                };

            // A new entry has no spent days yet; an existing one gets the site's spent-day dates
            // for that year.
            if (nuevo)
                control.ListaDiasGastados = new List<DateTime>();
            else
                control.ListaDiasGastados = MiEntidad.SedeActual.BuscarListaDiasVacacionesGastados(DC,vac.Anyo);
            
            control.EscribirDatosEnControles();
            PGDialogoModal dialogo = new PGDialogoModal();
            // Acceptance goes through dialogo_OnAceptar, which runs the control's own validation.
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(dialogo_OnAceptar);
            bool aceptadoVentana;
            aceptadoVentana = dialogo.Mostrar(titulo, "", control);
            if (aceptadoVentana)
            {
                control.LeerDatosDeControles();
                vac.Anyo = control.Anyo;
                vac.Dias = control.Dias;
                vac.IDTipoVacaciones = control.IDTipoVacaciones;
            }
            // The dialog is disposed whether it was accepted or not.
            dialogo.Dispose();

            return aceptadoVentana;
        }

        bool dialogo_OnAceptar(object sender)
        {
            // Validation result of the FVacacionesEdicion hosted in the dialog that raised the
            // event.
            return (((PGDialogoModal)sender).Control as FVacacionesEdicion).Validar();
        }

        //Calendario
        #region Calendario
        private void InicializarCalendario()
        {
            // The calendar's properties and type lists are set before its own
            // InicializarCalendario runs, then the days are loaded. It opens on 1 January of the
            // current year.
            _PACalendarioSede.MaxAñosAsignacionJornadas = Configuracion.LimiteAñosAsignacion;
            _PACalendarioSede.FechaInicio = new DateTime(DateTime.Now.Year, 1, 1);
            _PACalendarioSede.PrimerDiaSemana = Configuracion.PrimerDiaSemana;
            _PACalendarioSede.PermitirVariosTiposJornadaDia = Configuracion.PermitirVariosTurnosPorDia;
            _PACalendarioSede.ListaJornadasNoSobreescribir = Configuracion.ListaTiposJornadaAvisar;
            _PACalendarioSede.CalendarioPerteneceA = BD_Calendario.TipoCalendario.Sede;
            _PACalendarioSede.HorarioLibre = false;
            // Spaces in the site name become underscores: "Sede Norte" gives "Sede_Norte".
            _PACalendarioSede.NombreCalendario = "Sede_" + MiEntidad.SedeActual.Nombre.Replace(' ', '_');

            ActualizarTiposJornadaCalendario();
            ActualizarRuedaTurnos();


            _PACalendarioSede.InicializarCalendario();
            ActualizarDiasCalendario();
        }

        private void ActualizarTiposJornadaCalendario()
        {
            List<PACalendarioPresencia.TipoJornada> lista = new List<PACalendarioPresencia.TipoJornada>();
            // Every day type in the database is offered to the calendar, converted by
            // BD_Calendario.
            foreach (PREA_TipoJornada p in DC.PREA_TipoJornadas)
            {
                lista.Add(BD_Calendario.CrearTipoJornadaPresencia(p));
            }

            _PACalendarioSede.ListaTipoJornada = lista;
        }
        private void ActualizarRuedaTurnos()
        {
            List<PACalendarioPresencia.RuedaTurnos> lista = new List<PACalendarioPresencia.RuedaTurnos>();
            // Every shift rotation in the database is offered the same way.
            foreach (PREA_RuedaTurno p in DC.PREA_RuedaTurnos)
            {
                lista.Add(BD_Calendario.CrearRuedaTurnos(p));
            }

            _PACalendarioSede.ListaRuedaTurnos = lista;

        }

        private void ActualizarDiasCalendario()
        {
            List<PACalendarioPresencia.Jornada> lista = new List<PACalendarioPresencia.Jornada>();
            // Showing the site includes the inherited days, and those of the centre are removed if
            // the centre is hidden. Showing only the centre loads calendar -1. With both hidden,
            // the list stays empty.
            if (_CalendarioSedeVisible)
            {
                // Loads days for the site's calendar, starting at the displayed year and spanning
                // the configured number of years.
                lista = BD_Calendario.CrearListaJornadasPerfilSedeCentro(DC,MiEntidad.SedeActual.CalendarioAsociado, _PACalendarioSede.FechaInicio.Year,
                    Configuracion.LimiteAñosAsignacion);

                if (!_CalendarioCentroVisible)
                {
                    // With the centre hidden, days that come from the centre calendar are removed
                    // from the site list.
                    lista.RemoveAll(x => x.Calendario == BD_Calendario.TipoCalendario.Centro);
                }
            }
            else if (_CalendarioCentroVisible)
            {
                lista = BD_Calendario.CrearListaJornadasPerfilSedeCentro(DC,DC.PREA_Calendarios.FirstOrDefault(x => x.ID == -1), _PACalendarioSede.FechaInicio.Year, 
                    Configuracion.LimiteAñosAsignacion);
            }
            
            // The control redraws only after EscribirDatosEnControl is called with the new list.
            _PACalendarioSede.ListaJornadas = lista;
            _PACalendarioSede.EscribirDatosEnControl();
        }

        private void _PACalendarioSede_AnyoSiguiente(object sender)
        {
            // Moves the shown year forward, for example 1 Jan 2024 to 1 Jan 2025, then reloads the
            // days.
            _PACalendarioSede.FechaInicio = _PACalendarioSede.FechaInicio.AddYears(1);
            ActualizarDiasCalendario();
        }

        private void _PACalendarioSede_AnyoAnterior(object sender)
        {
            // Moves the shown year back one year and reloads the days.
            _PACalendarioSede.FechaInicio = _PACalendarioSede.FechaInicio.AddYears(-1);
            ActualizarDiasCalendario();
        }

        /// <summary>
        /// Days whose types include -1 are counted against the vacation days left in the displayed
        /// year. Example: 22 allowed, 20 spent and 3 such days gives 2 &lt; 3, so the user must
        /// confirm. Only the FechaInicio year is checked, even if the dates fall in other years.
        /// </summary>
        private void _PACalendarioSede_AsignacionFechas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            int año = _PACalendarioSede.FechaInicio.Year;

            int numVacJornada;
            if ((numVacJornada = lista.Where(x => x.ContieneTipoJornada(-1)).Count()) > 0)
            {
                decimal vacAnyo; 
                // With no entry for the year, First throws and the allowance counts as 0.
                try{vacAnyo = MiEntidad.SedeActual.BuscarAnyosConVacaciones(DC).First(x=>x.Anyo == año).Dias;}
                catch { vacAnyo = 0; }
                if (vacAnyo - MiEntidad.SedeActual.BuscarDiasVacacionesGastados(DC,año) < numVacJornada)
                {
                    if (!PGMessageBox.Preguntar(Resources.FEntidad_PerfilPresencia_SeVanAAsignarMasDiasDeVacacionesDeLosQueQuedan_Etc +"\n"+Resources.FEntidad_PerfilPresencia_DeseaContinuarConLaAsignacion))
                        return;
                }
            }
            // Progress is the integer percentage: day 3 of 8 gives 3*100/8 = 37.
            ContenedorCliente.ComenzarProgresoAccion("Asignación de jornadas: 0/" + lista.Count);
            int contador = 1;
            foreach (PACalendarioPresencia.Jornada j in lista)
            {
                MiEntidad.SedeActual.CalendarioAsociado.AsignarTipoJornada(DC,j.Fecha, BD_Calendario.ObtenerListaTiposJornada(j,DC), false);
                ContenedorCliente.ActualizarProgresoAccion(contador * 100 / lista.Count, string.Format("Asignación de jornadas: {0}/{1}", contador, lista.Count));
                contador++;
            }
            ContenedorCliente.FinalizarProgresoAccion();

            // Both the calendar and the vacation grid are refreshed, since spent days may have
            // changed.
            ActualizarDiasCalendario();
            CargarListaVacaciones();
        }

        private void _PACalendarioSede_RestaurarJornadas(object sender, List<PACalendarioPresencia.Jornada> lista)
        {
            // Passes only the dates of the selected days to the site calendar.
            MiEntidad.SedeActual.CalendarioAsociado.RestaurarTiposJornada(DC,lista.Select(x => x.Fecha).ToList());
            ActualizarDiasCalendario();
        }

        private void _PACalendarioSede_MostrarCalendarioCentroModificado(object sender, bool mostrar)
        {
            // Stores the flag that ActualizarDiasCalendario reads, then reloads.
            _CalendarioCentroVisible = mostrar;
            ActualizarDiasCalendario();
        }

        private void _PACalendarioSede_MostrarCalendarioSedeModificada(object sender, bool mostrar)
        {
            // Same for the site flag.
            _CalendarioSedeVisible = mostrar;
            ActualizarDiasCalendario();
        }

        /// <summary>
        /// For each date with a site day, marks it to apply to workers and clears that mark on
        /// every child calendar's day other than the site's own. It then recomputes the theoretical
        /// clockings of workers on child calendars. Dates with no site day are skipped but still
        /// counted in the progress.
        /// </summary>
        private void _PACalendarioSede_DarPrioridadJornada(object sender, List<DateTime> lista)
        {
            ContenedorCliente.ComenzarProgresoAccion("Asignando prioridad: 0/" + lista.Count);
            int contador = 1;
            foreach (DateTime dia in lista)
            {
                PREA_DiasCalendario dc = MiEntidad.SedeActual.CalendarioAsociado.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia.Date);
                if (dc != null)
                {
                    //Dia General
                    dc.AplicarATrabajadores = true;
                    foreach (PREA_Calendario calendario in MiEntidad.SedeActual.CalendarioAsociado.BuscarCalendariosHijos(DC,dia))
                    {
                        if (calendario.ID != MiEntidad.SedeActual.CalendarioAsociado.ID)
                        {
                            dc = calendario.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia);
                            if (dc != null)
                            {
                                dc.AplicarATrabajadores = false;
                            }
                            if (calendario.EsCalendarioTrabajador)
                            {
                                calendario.TrabajadorAsociado.ActualizarFichajesTeoricosDia(MiEntidad.DC, dia);
                            }
                        }
                    }
                }

                ContenedorCliente.ActualizarProgresoAccion(contador * 100 / lista.Count, string.Format("Asignando prioridad: {0}/{1}", contador, lista.Count));
                contador++;
            }
            ContenedorCliente.FinalizarProgresoAccion();

            ActualizarDiasCalendario();
        }

        private void _PACalendarioSede_QuitarPrioridadJornada(object sender, List<DateTime> lista)
        {
            // Only the site day's mark is cleared; child calendars' days are left as they are, and
            // worker clockings are recomputed for the date.
            ContenedorCliente.ComenzarProgresoAccion("Quitando prioridad: 0/" + lista.Count);
            int contador = 1;
            foreach (DateTime dia in lista)
            {
                PREA_DiasCalendario dc = MiEntidad.SedeActual.CalendarioAsociado.PREA_DiasCalendarios.FirstOrDefault(x => x.Fecha.Date == dia.Date);
                if (dc != null)
                {
                    //Dia General
                    dc.AplicarATrabajadores = false;
                    //Actualizar fichajes teoricos de todos los trabajadores
                    foreach (PREA_Calendario calendario in MiEntidad.SedeActual.CalendarioAsociado.BuscarCalendariosHijos(DC,dia).ToList().Where(x => x.EsCalendarioTrabajador))
                    {
                        calendario.TrabajadorAsociado.ActualizarFichajesTeoricosDia(MiEntidad.DC, dia);
                    }
                }
                ContenedorCliente.ActualizarProgresoAccion(contador * 100 / lista.Count, string.Format("Quitando prioridad: {0}/{1}", contador, lista.Count));
                contador++;
            }
            ContenedorCliente.FinalizarProgresoAccion();

            ActualizarDiasCalendario();
        }
        #endregion
        #region Perfiles
        private void itemAbrirPerfil_Click(object sender, EventArgs e)
        {
            // Opens the profile window with the ID of the profile kept in the selected row's Tag;
            // the item is enabled only while a row is selected.
            ContenedorCliente.AbrirVentanaEntidad(ContenedorCliente.ClaseDeEntidad("Entidad_PerfilPresencia"),(_DGVPerfiles.CurrentRow.Tag as PREA_Perfil).ID);
        }

        private bool ActivarBotonPerfil()
        {
            return _DGVPerfiles.CurrentRow != null;
        }

        private void RellenarListaPerfiles()
        {
            // Rebuilds the grid with the site's profiles, sorted by profile name.
            _DGVPerfiles.Rows.Clear();
            foreach (PREA_Perfil_Sede p in MiEntidad.SedeActual.PREA_Perfil_Sedes.OrderBy(x=>x.PREA_Perfil.Nombre))
            {
                InsertarInfoPerfil(p.PREA_Perfil);
            }
        }

        private void InsertarInfoPerfil(PREA_Perfil p)
        {
            // The row comes from the grid's NuevaFila, and its Tag keeps the profile for the open
            // action. A null description shows as an empty string.
            DataGridViewRow r = _DGVPerfiles.NuevaFila();
            r.Tag = p;
            r.Cells[Col_NombrePerfil.Name].Value = p.Nombre;
            r.Cells[Col_DescripcionPerfil.Name].Value = string.IsNullOrEmpty(p.Descripcion) ? "" : p.Descripcion;
        }
        #endregion
        #region Trabajadores
        private void itemAbrirTrabajador_Click(object sender, EventArgs e)
        {
            // Opens the worker window with the IDPersona of the worker kept in the row's Tag.
            ContenedorCliente.AbrirVentanaEntidad(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), (_DGVTrab.CurrentRow.Tag as TRA_Trabajador).IDPersona);
        }

        private bool ActivarBotonTrabajador()
        {
            return _DGVTrab.CurrentRow != null;
        }

        private void RellenarListaTrabajadores()
        {
            // Lists the workers that the site's calendar reports as related, rebuilding the grid
            // each time.
            _DGVTrab.Rows.Clear();
            foreach (TRA_Trabajador t in MiEntidad.SedeActual.CalendarioAsociado.BuscarListaTrabajadoresRelacionados(DC))
            {
                DataGridViewRow r=_DGVTrab.NuevaFila();
                r.Tag=t;
                PGTextoCompuesto texto = new PGTextoCompuesto();
                texto.Titulo = t.PAC_Persona.NombreCompleto;
                texto.Descripcion = t.PAC_Persona.Observaciones;
                Image imagen;
                Size tamano;
                // Without a stored picture, the Alarma resource is drawn at 1x1; otherwise the
                // picture is drawn at 35x35.
                if (t.PAC_Persona.PAC_Imagen == null)
                {
                    imagen = PAComun.Properties.Resources.Alarma;
                    tamano = new Size(1, 1);
                }
                else
                {
                    imagen = t.PAC_Persona.PAC_Imagen.LeerImagen();
                    tamano = new Size(35, 35);
                }
                r.Cells[Col_Foto.Name].Value = PGUtilidades.GenerarBitmapDeImagen(imagen, tamano);
                // The name cell holds a PGTextoCompuesto with the full name as title and the
                // observations as description.
                r.Cells[Col_Nombre.Name].Value  =  texto;
                r.Cells[Col_Perfil.Name].Value = t.PREA_Perfil_Trabajador.PREA_Perfil.Nombre;
            }
        }
        #endregion
    }
}

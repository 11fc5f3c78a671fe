/*
 * Runs the worker action that sets or removes a worker's presence profile, together with the
 * worker's site, group and group-responsible flag. It loads the worker and checks that the session
 * user is responsible for the worker's current group. It then builds a GestorClase form with four
 * fields and prefills it from the worker's data, and shows it in a modal dialog whose accept
 * handler rejects a profile that has no group. After the dialog is accepted, the user picks a
 * change date and confirms it, and the worker's assignment methods are called. The user limit is
 * then checked before saving, followed by a second save that cleans up deleted day-type groups.
 * The fields _IDPerfil and _FechaCambioPerfil carry the starting profile and the chosen date
 * across these steps.
 */
using BD;
using PAComun.Clases;
using PAComun.Recursos;
using PGNucleo;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigAtributosInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigColumnasInforme;
using PGNucleo.Clases.Areas.PGConfigInforme.ConfigGrupoInforme;
using PGNucleo.Clases.Areas.PGSQL;
using PGNucleo.Recursos;
using PAComun.Buscadores;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public class Accion_AsociarPerfilPresencia : PGAccionApartado
    {
        /// <summary>
        /// Effective date of the change. It is reset to today once the dialog is accepted, and then
        /// overwritten by the date picker's out parameter in both the remove and the assign
        /// branches.
        /// </summary>
        private DateTime _FechaCambioPerfil = DateTime.Now;
        /// <summary>
        /// ID of the profile the worker had when the dialog opened, or null if there was none. It
        /// decides whether clearing the profile needs a removal date, and whether choosing a
        /// profile needs the change confirmation.
        /// </summary>
        private int? _IDPerfil = null;

        public override int IDApartado
        {
            get { return 1002; }
        }

        public override string Grupo
        {
            get { return global::Modulo_ControlPresencia.Properties.Resources.Modulo_ControlPresencia_Perfiles; }
        }

        public override string Nombre
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilDePresencia;
            }
        }

        public override string Descripcion
        {
            get
            {
                return global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_AsignaODesasignaUnPerfilDePresenciaALaPersonaS_Etc;
            }
        }

        public override int Posicion
        {
            get
            {
                return 1;
            }
        }

        public override System.Drawing.Image Imagen
        {
            get
            {
                return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Apartado_PerfilPresencia, PGTipoIcono.Anadir, TamañoImagenPorDefecto);
            }
        }

        /// <summary>
        /// Must stay true: EjecutarAccion reads idEntidad.Value, which throws when no entity ID is
        /// supplied.
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using BDDataContext bd = new BDDataContext();

            // Workers are keyed by the person ID that the section passes in.
            TRA_Trabajador trabajador = bd.TRA_Trabajadors.FirstOrDefault(x => x.IDPersona == idEntidad.Value);
            if (trabajador == null)
                throw new PGExcepcion_ElementoNoEncontrado(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_NoSeHaPodidoEncontrarAlTrabajadorIndicadoEnLaB_Etc);

            // Groups the session user is responsible for; an empty list means the user may not
            // manage any worker's presence.
            List<PREA_Grupo> grupos = PermisosPresencia.DaListaGruposResponsabilidad(bd);
            if (grupos.Count == 0)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                return;
            }

            // A worker who already belongs to a group may only be edited by a user responsible for
            // that group. A worker with no group passes this check.
            if (trabajador.PREA_Grupo_Trabajador != null)
            {
                if (!grupos.Select(x => x.ID).Contains(trabajador.PREA_Grupo_Trabajador.IDGrupo))
                {
                    PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }
            }

            PREA_Perfil_Trabajador perfil_trabajador = trabajador.PREA_Perfil_Trabajador;
            PREA_Grupo_Trabajador grupo_trabajador = trabajador.PREA_Grupo_Trabajador;
            if (grupo_trabajador == null)
            {
                // A new group link is queued for insert now; it is dropped again below if the
                // dialog leaves it without a group.
                grupo_trabajador = new PREA_Grupo_Trabajador();
                grupo_trabajador.TRA_Trabajador = bd.TRA_Trabajadors.First(x => x.IDPersona == idEntidad.Value);
                bd.PREA_Grupo_Trabajadors.InsertOnSubmit(grupo_trabajador);
            }

            GestorClase gc = new GestorClase();
            // The profile combo starts out with every profile, but any change to the site replaces
            // its list with that site's profiles through gc_ValorCambiado.
            GestorClase.CampoCombo cc = new GestorClase.CampoCombo(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_PerfilDe, "IDPerfil", global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_SeleccioneElPerfilDePresenciaDeseadoOEliminelo_Etc, bd.PREA_Perfils, "Nombre", "", false);
            gc.Configuracion.Add(cc);
            cc = new GestorClase.CampoCombo(global::Modulo_ControlPresencia.Properties.Resources.Entidad_PerfilPresencia_Sede, "IDSede", global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_SeleccioneLaSedeDelTrabajador, bd.PREA_Sedes, "Nombre", "", false);
            // Inserted at index 0, so the form shows its fields in the order site, profile, group,
            // responsible.
            gc.Configuracion.Insert(0, cc);

            cc = new GestorClase.CampoCombo(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_Grupo, "IDGrupo", global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_SeleccioneElGrupoDeseadoOElimineloPulsandoSupr_Etc, grupos.ToList(), "Nombre", "", false);
            gc.Configuracion.Add(cc);

            GestorClase.CampoCheck ch = new GestorClase.CampoCheck(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_EsResponsableDeGrupo, "EsResponsable", global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_MarqueEstaOpcionParaIndicarQueElTrabajadorSera_Etc, false);
            gc.Configuracion.Add(ch);
            // The handler is attached before the prefill on purpose, so setting IDSede below fires
            // it. That clears IDPerfil and reloads its list, which is why IDPerfil is always set
            // after IDSede.
            gc.ValorCambiado += new GestorClase.Delegate_ValorCambiado(gc_ValorCambiado);
            gc.SuspenderRepintado = true;
            // With exactly one site, that site is preselected and the field is hidden, so the
            // profile list is limited to it.
            if (bd.PREA_Sedes.Count() == 1)
            {
                gc["IDSede"].Valor = bd.PREA_Sedes.First();
                gc["IDSede"].Visible = false;
            }

            if (perfil_trabajador == null)
            {
                gc["IDPerfil"].Valor = null;
                _IDPerfil = null;
                gc.SuspenderRepintado = false;
                gc["IDGrupo"].Valor = null;
                gc["EsResponsable"].Valor = false;
            }
            else
            {
                // Setting the site first loads that site's profiles into the combo; only after
                // that is the current profile assigned, so it can be selected from the list.
                gc["IDSede"].Valor = perfil_trabajador.PREA_Perfil.SedeAsociada;
                gc.SuspenderRepintado = false;
                gc["IDPerfil"].Valor = perfil_trabajador.PREA_Perfil;
                _IDPerfil = perfil_trabajador.IDPerfil;
                gc["IDGrupo"].Valor = grupo_trabajador.PREA_Grupo;
                gc["EsResponsable"].Valor = grupo_trabajador.EsResponsable;
            }

            PGDialogoModal dialogo = new PGDialogoModal();
            // AsignarPerfil_OnAceptar can refuse the accept, so an accepted dialog never holds a
            // profile without a group.
            dialogo.OnAceptar += new PGDialogoModal.Delegate_General(AsignarPerfil_OnAceptar);
            bool resultado = dialogo.Mostrar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_GestionDelPerfilDePresenciaDeLaPersona,
                global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_SeleccioneAquiElPerfilDePresenciaDeLaPersonaSe_Etc, gc);

            // Stays null both when the dialog is cancelled and when the user cleared the profile;
            // the later branches check resultado to tell these apart.
            PREA_Perfil nuevoPerfil = null;
            if(resultado)
            {
                nuevoPerfil = gc["IDPerfil"].Valor as PREA_Perfil;

                if (gc["IDGrupo"].Valor != null)
                {
                    grupo_trabajador.PREA_Grupo = gc["IDGrupo"].Valor as PREA_Grupo;
                    // The cast holds because EsResponsable was prefilled with a bool in both
                    // prefill branches.
                    grupo_trabajador.EsResponsable = (bool)gc["EsResponsable"].Valor;
                }
                else
                {
                    // Without a group the link is removed, or not inserted when it is new.
                    bd.PREA_Grupo_Trabajadors.DeleteOnSubmit(grupo_trabajador);
                    grupo_trabajador.TRA_Trabajador = null;
                }
            }

            dialogo.Dispose();
            if (resultado)
            {
                _FechaCambioPerfil = DateTime.Now.Date;
                // Clearing the profile: this only does something if the worker had a profile.
                // Otherwise the method returns without saving, so any group edit made in the
                // dialog is not stored either.
                if (nuevoPerfil == null)
                {
                    if (_IDPerfil.HasValue)
                    {
                        // Cancelling the date picker aborts everything, and nothing is submitted.
                        if (!VentanaSeleccionFecha.SeleccionarFechaCambioPerfil(out _FechaCambioPerfil))
                        {
                            PGMessageBox.Avisar(
                                global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_LaEliminacionDeLaAsignacionDelPerfilHaSidoCanc_Etc);
                            return;
                        }
                        // The prompt shows the last second of the chosen day. For example,
                        // choosing 5 March displays 5 March 23:59:59.
                        if (
                            !PGMessageBox.Preguntar(
                                global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_ElPerfilDejaraDeTenerValidezEnLaFechaSiguiente +
                                ": " + _FechaCambioPerfil.AddDays(1).AddSeconds(-1) + "\n" +
                                global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_DeseaContiuar))
                        {
                            return;
                        }

                        // The passed limit is the one shown: 5 March gives 5 March 23:59:59.
                        trabajador.DesasignarPerfilPresencia(bd, _FechaCambioPerfil.Date.AddDays(1).AddSeconds(-1));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // Assigning a profile always asks for the change date, even when the same
                    // profile is chosen again.
                    if (!VentanaSeleccionFecha.SeleccionarFechaCambioPerfil(out _FechaCambioPerfil))
                    {
                        PGMessageBox.Avisar(
                            global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElCambioDePerfilHaSidoCanceladoPorElUsuario);
                        return;
                    }

                    // The confirmation is skipped when the chosen profile equals the starting one.
                    // When _IDPerfil is null, the comparison is always true, so a first assignment
                    // is always confirmed.
                    if (nuevoPerfil.ID != _IDPerfil && !PGMessageBox.Preguntar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_ElCambioDePerfilTendraLugarEnLaFechaSiguiente + ": " +
                        _FechaCambioPerfil.ToString() + "\n" + global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_DeseaContiuar))
                    {
                        return;
                    }

                    // Looks for assignments between the change date and two days after today that
                    // start on or after the change day or end on or after the change moment. For
                    // example, a change on 5 March with an existing assignment ending 10 March
                    // triggers the overlap warning, which the user may still accept.
                    if (trabajador.DaListaAsignacionPerfiles(_FechaCambioPerfil, DateTime.Today.AddDays(2), false).Any(x => x.FechaInicio.Date >= _FechaCambioPerfil.Date || (x.FechaFin != null && x.FechaFin >= _FechaCambioPerfil)) &&
                        !PGMessageBox.Preguntar(
                            global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_LaNuevaAsignacionDePerfilSeSolapaConAsignacion_Etc))
                    {
                        return;
                    }
                    // The new assignment starts at midnight of the chosen day.
                    trabajador.AsignarPerfilPresencia(bd, nuevoPerfil, _FechaCambioPerfil.Date);
                }
                
                // If the licensed user limit for module 11000 would be exceeded, the method
                // returns before SubmitChanges, so none of the pending changes are saved.
                if (!Entidad_PerfilPresencia.ValidarLimiteUsuariosPresencia(PGFContenedorCliente.IContenedorCliente.Licencia.GetLimiteUsuariosModulo(11000), bd))
                {
                    return;
                }
                // Saves the assignment and group changes first; the day-type cleanup below runs
                // against the saved state.
                bd.SubmitChanges();

                //Comprobamos si los grupos de los tipos de jornada ya no son usados y eliminamos los grupos eliminados                
                foreach (PREA_TipoJornada tipoJornada in bd.PREA_TipoJornadas.Where(x=>x.PREA_GrupoMarcaPeriodoTipoJornadas.Any(y=>y.Eliminado==true)))
                {
                    // Every day type that has at least one group mark flagged Eliminado is cleaned
                    // up, and the results are committed by the second SubmitChanges.
                    tipoJornada.EliminarGruposEliminados(bd);
                }
                bd.SubmitChanges();
            }
        }

        /// <summary>
        /// Only a change of site matters here. It clears the profile selection and refills the
        /// profile combo with that site's profiles, or with an empty list when the site is cleared.
        /// </summary>
        void gc_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            if (campo.Nombre == "IDSede")
            {
                GestorClase gc = sender as GestorClase;
                gc["IDPerfil"].Valor = null;

                List<PREA_Perfil> perfiles = new List<PREA_Perfil>();

                if (campo.Valor != null)
                {
                    // Profiles reach a site through the PREA_Perfil_Sedes link rows.
                    perfiles.AddRange((campo.Valor as PREA_Sede).PREA_Perfil_Sedes.Select(x => x.PREA_Perfil));
                }

                (gc["IDPerfil"] as GestorClase.CampoCombo).SetDataSource(perfiles, "Nombre", "");
            }            
        }

        /// <summary>
        /// Accept check for the dialog: returning false refuses the accept when a profile is chosen
        /// without a group. Clearing both the profile and the group is allowed.
        /// </summary>
        bool AsignarPerfil_OnAceptar(object sender)
        {
            GestorClase gc = (sender as PGDialogoModal).Control as GestorClase;
            if (gc["IDPerfil"].Valor != null && gc["IDGrupo"].Valor == null)
            {
                PGMessageBox.Avisar(global::Modulo_ControlPresencia.Properties.Resources.Acciones_Apartado_CuandoSeAsignaUnPerfilAUnTrabajadorHayQueAsign_Etc);
                return false;
            }

            return true;
        }

        public override bool ModificaDatos
        {
            get { return true; }
        }
    }
}

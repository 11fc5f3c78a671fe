using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using BD;
using PGNucleo;
using Modulo_GestionTrabajadores;
using PAComun;
using PAComun.Clases;
using Modulo_ControlPresencia.VentanasAcciones;



namespace Modulo_ControlPresencia
{
	/// <summary>
	/// Acción que permite gestionar los periodos trabajados del periodo actual de un trabajador
	/// a través de una ventana FGestionPeriodosTrabajados.
	/// </summary>
	public class Accion_GestionarPeriodosTrabajados : PGAccionApartado
    {
        /// <summary>
        /// ID del apartado.
        /// </summary>
        public override int IDApartado
        {
            get { return 1002; }
        }

        /// <summary>
        /// Muestra el grupo de la accion
        /// </summary>
        /// <returns>Devuelve el nombre del grupo donde pertenece la acción.</returns>
        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_CalendarioYFichajes; }
        }

        /// <summary>
        /// ORDEN en el que se mostrarán las acciones
        /// </summary>
        /// <returns>ORDEN</returns>
        public override int Posicion
        {
            get { return 5; }
        }

        /// <summary>
        /// Muestra el nombre de la accion
        /// </summary>
        /// <returns>Devuelve el nombre de la acción comprensible por el usuario.</returns>
        public override string Nombre
        {
            get { return Properties.Resources.GestionarPeriodoActual; }
        }

        /// <summary>
        /// Muestra la descripción que da (por defecto) PGNucleo
        /// </summary>
        /// <returns>Devuelve la descripción de la acción.</returns>
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_PermiteAnadirModificarOEliminarMarcasParaCorre_Etc; }
        }

        /// <summary>
        /// Muestra la imagen de la accion
        /// </summary>
        /// <returns>Icono compuesto con el tamaño por defecto.</returns>
        public override Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Presencia_Fichaje, PGTipoIcono.Derecha_Inferior, TamañoImagenPorDefecto); }
        }

        /// <summary>
        /// Se requiere identificador de evento?
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        /// <summary>
        /// Ejecuta la acción correspondiente para gestionar los periodos de trabajo actuales
        /// </summary>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            // The entity owns the data context shared with the window, so the window must be
            // closed and changes saved before the using block disposes it.
            using (Entidad_Trabajador ERestriccionTrabajador = new Entidad_Trabajador())
            {
                ERestriccionTrabajador.Cargar(idEntidad);

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, ERestriccionTrabajador.TrabajadorActual.IDPersona))
                {
                    PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                bool trabajadorSinPerfil = false;
                if (ERestriccionTrabajador.TrabajadorActual.PerfilPresenciaAsociado == null)
                {
                    // When the worker has no presence profile, borrow one so the window can load:
                    // take the most recent profile assignment since 2009-01-01 up to now, go to
                    // the first site linked to that profile, and pick the first profile of that
                    // site flagged as free schedule. Each First() throws if the worker has no
                    // assignment in that range, the profile has no site, or the site has no
                    // free-schedule profile, so the action fails before any window opens.
                    BD.PREA_Perfil perfil = ERestriccionTrabajador.TrabajadorActual.DaListaAsignacionPerfiles(new DateTime(2009, 1, 1), DateTime.Now, true).OrderByDescending(x => x.FechaInicio).First().PREA_Perfil.PREA_Perfil_Sedes.First().PREA_Sede.PREA_Perfil_Sedes.Select(x => x.PREA_Perfil).Where(x => x.EsHorarioLibre).First();
                    // The temporary profile link is written to the database straight away because
                    // the window reads the worker through the same data context; it must be
                    // removed again after the dialog closes, which is why trabajadorSinPerfil is
                    // remembered.
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = new PREA_Perfil_Trabajador();
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador.IDPerfil = perfil.ID;
                    ERestriccionTrabajador.DC.SubmitChanges();
                    trabajadorSinPerfil = true;
                }

                try
                {
                    FGestionPeriodosTrabajados Ventana = new FGestionPeriodosTrabajados();

                    // The window receives the ids of the current result list as well as the loaded
                    // worker.
                    Ventana.IdTrabajadores = IdentificadoresResultado;
                    // A null date list lets the window fall back to its own default period, the
                    // current one going by this action's name.
                    Ventana.FechasMostrar = null;
                    Ventana.Trabajador = ERestriccionTrabajador.TrabajadorActual;
                    Ventana.ConexionDatos = ERestriccionTrabajador.DC;
                    // A worker shown with a borrowed profile opens read-only, so nothing is recorded
                    // against a profile that is deleted right after.
                    Ventana.SoloLectura = trabajadorSinPerfil;

                    PGDialogoModal Dialogo = new PGDialogoModal();
                    Dialogo.Modo = PGDialogoModal.TModo.SoloGuardarCancelar;

                    // GuardarCambios runs only when the dialog returns true; cancelling leaves the
                    // window's changes unsaved, but the temporary profile is still removed below.
                    if (Dialogo.Mostrar(Properties.Resources.FGestionIncidencias_FichajesDe + ERestriccionTrabajador.TrabajadorActual.PAC_Persona.NombreCompleto, "", Ventana))
                        Ventana.GuardarCambios();

                    Dialogo.Dispose();
                }
                finally
                {
                    // Undo the temporary profile in the reverse order it was created: mark the row for
                    // deletion, detach it from the worker, then submit. This cleanup also runs when
                    // anything above throws, so the borrowed link is removed then too.
                    if (trabajadorSinPerfil)
                    {
                        ERestriccionTrabajador.DC.PREA_Perfil_Trabajadors.DeleteOnSubmit(ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador);
                        ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = null;
                        ERestriccionTrabajador.DC.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// ¿Esta acción modifica datos?
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }
	}

    public class Accion_GestionarOtrosPeriodos : PGAccionApartado
    {
        /// <summary>
        /// ID del apartado.
        /// </summary>
        public override int IDApartado
        {
            get { return 1002; }
        }

        /// <summary>
        /// Muestra el grupo de la accion
        /// </summary>
        /// <returns>Devuelve el nombre del grupo donde pertenece la acción.</returns>
        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_CalendarioYFichajes; }
        }

        /// <summary>
        /// ORDEN en el que se mostrarán las acciones
        /// </summary>
        /// <returns>ORDEN</returns>
        public override int Posicion
        {
            get { return 6; }
        }

        /// <summary>
        /// Muestra el nombre de la accion
        /// </summary>
        /// <returns>Devuelve el nombre de la acción comprensible por el usuario.</returns>
        public override string Nombre
        {
            get { return Properties.Resources.GestionarOtrosPeriodos; }
        }

        /// <summary>
        /// Muestra la descripción que da (por defecto) PGNucleo
        /// </summary>
        /// <returns>Devuelve la descripción de la acción.</returns>
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_PermiteAnadirModificarOEliminarMarcasParaCorre_Etc; }
        }

        /// <summary>
        /// Muestra la imagen de la accion
        /// </summary>
        /// <returns>Icono compuesto con el tamaño por defecto.</returns>
        public override Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Presencia_Fichaje, PGTipoIcono.Derecha_Inferior, TamañoImagenPorDefecto); }
        }

        /// <summary>
        /// Se requiere identificador de evento?
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        /// <summary>
        /// Same flow as the current-period action, but a month and year are asked for first;
        /// cancelling the selector ends the action before anything is loaded or written.
        /// </summary>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            FSeleccionarPeriodo FormularioSeleccion = new FSeleccionarPeriodo();
            if (FormularioSeleccion.ShowDialog() == DialogResult.Cancel)
            {
                FormularioSeleccion.Dispose();
                return;
            }

            int Mes = FormularioSeleccion.Mes;
            int Agno = FormularioSeleccion.Agno;

            FormularioSeleccion.Dispose();

            using (Entidad_Trabajador ERestriccionTrabajador = new Entidad_Trabajador())
            {
                ERestriccionTrabajador.Cargar(idEntidad);

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, ERestriccionTrabajador.TrabajadorActual.IDPersona))
                {
                    PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                bool trabajadorSinPerfil = false;
                if (ERestriccionTrabajador.TrabajadorActual.PerfilPresenciaAsociado == null)
                {
                    // Same profile borrowing as in the current-period action, with the same
                    // failure cases when any First() finds nothing.
                    BD.PREA_Perfil perfil = ERestriccionTrabajador.TrabajadorActual.DaListaAsignacionPerfiles(new DateTime(2009, 1, 1), DateTime.Now, true).OrderByDescending(x => x.FechaInicio).First().PREA_Perfil.PREA_Perfil_Sedes.First().PREA_Sede.PREA_Perfil_Sedes.Select(x => x.PREA_Perfil).Where(x => x.EsHorarioLibre).First();
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = new PREA_Perfil_Trabajador();
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador.IDPerfil = perfil.ID;
                    ERestriccionTrabajador.DC.SubmitChanges();
                    trabajadorSinPerfil = true;
                }

                try
                {
                    FGestionPeriodosTrabajados Ventana = new FGestionPeriodosTrabajados();

                    Ventana.IdTrabajadores = IdentificadoresResultado;
                    // Day 15 is always valid for any month, so the chosen month and year can never
                    // produce an invalid date; for example month 2 of 2023 gives 15 February 2023.
                    Ventana.FechaMostrada = new DateTime(Agno, Mes, 15);
                    Ventana.Trabajador = ERestriccionTrabajador.TrabajadorActual;
                    Ventana.ConexionDatos = ERestriccionTrabajador.DC;
                    Ventana.SoloLectura = trabajadorSinPerfil;

                    PGDialogoModal Dialogo = new PGDialogoModal();
                    Dialogo.Modo = PGDialogoModal.TModo.SoloGuardarCancelar;

                    if (Dialogo.Mostrar(Properties.Resources.FGestionIncidencias_FichajesDe + ERestriccionTrabajador.TrabajadorActual.PAC_Persona.NombreCompleto, "", Ventana))
                        Ventana.GuardarCambios();

                    Dialogo.Dispose();
                }
                finally
                {
                    if (trabajadorSinPerfil)
                    {
                        // Remove the borrowed profile after the dialog, saved, cancelled or failed, so
                        // the worker is left without a profile as before.
                        ERestriccionTrabajador.DC.PREA_Perfil_Trabajadors.DeleteOnSubmit(ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador);
                        ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = null;
                        ERestriccionTrabajador.DC.SubmitChanges();
                    }
                }
            }
        }

        /// <summary>
        /// ¿Esta acción modifica datos?
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }
    }

    public class Accion_GestionarVacaciones : PGAccionApartado
    {

        /// <summary>
        /// ID del apartado.
        /// </summary>
        public override int IDApartado
        {
            get { return 1002; }
        }

        /// <summary>
        /// Muestra el grupo de la accion
        /// </summary>
        /// <returns>Devuelve el nombre del grupo donde pertenece la acción.</returns>
        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_Vacaciones; }
        }

        /// <summary>
        /// ORDEN en el que se mostrarán las acciones
        /// </summary>
        /// <returns>ORDEN</returns>
        public override int Posicion
        {
            get { return 6; }
        }

        /// <summary>
        /// Muestra el nombre de la accion
        /// </summary>
        /// <returns>Devuelve el nombre de la acción comprensible por el usuario.</returns>
        public override string Nombre
        {
            get { return Properties.Resources.Acciones_Apartado_DiasDeVacaciones; }
        }

        /// <summary>
        /// Muestra la descripción que da (por defecto) PGNucleo
        /// </summary>
        /// <returns>Devuelve la descripción de la acción.</returns>
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_PermiteGestionarLosDiasDeVacacionesQueLeCorres_Etc; }
        }

        /// <summary>
        /// Muestra la imagen de la accion, vacaciones
        /// </summary>
        /// <returns>Icono compuesto con el tamaño por defecto.</returns>
        public override Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Presencia_Vacaciones, PGTipoIcono.Derecha_Inferior, TamañoImagenPorDefecto); }
        }

        /// <summary>
        /// Por defecto, se requiere un ID de entidad
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        /// <summary>
        /// Muestra la ventana donde se gestionan los días de vacaciones de un trabajador en concreto
        /// </summary>
        /// <param name="idEntidad">ID Entidad</param>
        /// <param name="ventana">Ventana actual</param>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Trabajador ERestriccionTrabajador = new Entidad_Trabajador())
            {
                ERestriccionTrabajador.Cargar(idEntidad);

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, ERestriccionTrabajador.TrabajadorActual.IDPersona))
                {
                    PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                bool trabajadorSinPerfil = false;
                // Here no real profile is looked up; the placeholder link uses IDPerfil -1 and is
                // submitted before the vacation window opens, then deleted afterwards.
                if (ERestriccionTrabajador.TrabajadorActual.PerfilPresenciaAsociado == null)
                {
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = new PREA_Perfil_Trabajador();
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador.IDPerfil = -1;
                    ERestriccionTrabajador.DC.SubmitChanges();
                    trabajadorSinPerfil = true;
                }

                FVacaciones VentanaVacaciones = new FVacaciones();
                // idEntidad.Value throws if no id is given; RequiereIDEntidad being true is what
                // keeps a value here.
                VentanaVacaciones.IDTrabajador = idEntidad.Value;
                VentanaVacaciones.SoloLectura = trabajadorSinPerfil;

                PGDialogoModal v_d = new PGDialogoModal();
                // GuardarDatos is called only when the dialog is accepted.
                if (v_d.Mostrar(Properties.Resources.Acciones_Apartado_VacacionesDe + ERestriccionTrabajador.TrabajadorActual.PAC_Persona.NombreCompleto, Properties.Resources.Acciones_Apartado_SiElTrabajadorNoTieneVacacionesAsociadasSeMues_Etc
                    + Properties.Resources.Acciones_Apartado_SiTampocoTieneVacacionesMuestraLasConfiguradas_Etc, VentanaVacaciones))
                    VentanaVacaciones.GuardarDatos();

                v_d.Dispose();

                // Delete the placeholder link and detach it so the worker ends with no profile,
                // whether or not the dialog was saved.
                if (trabajadorSinPerfil)
                {
                    ERestriccionTrabajador.DC.PREA_Perfil_Trabajadors.DeleteOnSubmit(ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador);
                    ERestriccionTrabajador.TrabajadorActual.PREA_Perfil_Trabajador = null;
                    ERestriccionTrabajador.DC.SubmitChanges();
                }
            }
        }

        /// <summary>
        /// ¿Esta acción modifica datos?
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }
    }

    public class Accion_GestionDocumentos : PGAccionApartado
    {
        /// <summary>
        /// ID del apartado.
        /// </summary>
        public override int IDApartado
        {
            get { return 1002; }
        }

        /// <summary>
        /// Congelar el orden de las acciones de los apartados
        /// </summary>
        /// <returns>ORDEN</returns>
        public override int Posicion
        {
            get { return 30; }
        }

        /// <summary>
        /// Muestra el grupo de la accion
        /// </summary>
        /// <returns>Devuelve el nombre del grupo donde pertenece la acción.</returns>
        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_Documentos; }
        }



        /// <summary>
        /// Muestra el nombre de la accion
        /// </summary>
        /// <returns>Devuelve el nombre de la acción comprensible por el usuario.</returns>
        public override string Nombre
        {
            get { return Properties.Resources.Acciones_Apartado_GestionDeDocumentos; }
        }

        /// <summary>
        /// Muestra la descripción que da (por defecto) PGNucleo
        /// </summary>
        /// <returns>Devuelve la descripción de la acción.</returns>
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_PermiteGuardarOEliminarDocumentosAsociadosAlMo_Etc; }
        }

        /// <summary>
        /// Muestra la imagen de la accion
        /// </summary>
        /// <returns>Icono compuesto con el tamaño por defecto.</returns>
        public override Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Documentos, PGTipoIcono.Derecha_Inferior, TamañoImagenPorDefecto); }
        }

        /// <summary>
        /// Se requiere identificador de evento?
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            using (Entidad_Trabajador ERestriccionTrabajador = new Entidad_Trabajador())
            {
                ERestriccionTrabajador.Cargar(idEntidad);

                if (!PermisosPresencia.TienePermisoSobreTrabajador(null, ERestriccionTrabajador.TrabajadorActual.IDPersona))
                {
                    PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                    return;
                }

                bool trabajadorSinPerfil = false;
                // Unlike the other actions, no temporary profile is created here; a worker without
                // a profile only opens the documents read-only, and nothing has to be undone
                // afterwards.
                if (ERestriccionTrabajador.TrabajadorActual.PerfilPresenciaAsociado == null)
                {
                    trabajadorSinPerfil = true;
                }

                FGestionDocumental VentanaDocumental = new FGestionDocumental();
                VentanaDocumental.DC = ERestriccionTrabajador.DC;
                VentanaDocumental.Trabajador = ERestriccionTrabajador.TrabajadorActual;
                // The window works with the module identifier 11000.
                VentanaDocumental.IDModulo = 11000;
                VentanaDocumental.SoloLectura = trabajadorSinPerfil;

                PGDialogoModal d = new PGDialogoModal();
                // The window works on the entity's data context, so accepting the dialog submits
                // whatever it changed; cancelling submits nothing, and the pending changes are
                // dropped when the context is disposed.
                if (d.Mostrar(Properties.Resources.Acciones_Apartado_GestionDeLosDocumentosAsociadosA + " " + ERestriccionTrabajador.TrabajadorActual.NombreCompleto, "", VentanaDocumental))
                    ERestriccionTrabajador.DC.SubmitChanges();

                d.Dispose();
            }
        }

        /// <summary>
        /// ¿Esta acción modifica datos?
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }
    }

    /// <summary>
    /// Opens the window that rebuilds expected clock-ins. It does not act on one worker, so no
    /// entity id is needed and the permission check is based only on the session user.
    /// </summary>
    public class Accion_RehacerFichajesTeoricos : PGAccionApartado
    {

        /// <summary>
        /// ID del apartado.
        /// </summary>
        public override int IDApartado
        {
            get { return 1002; }
        }

        /// <summary>
        /// Muestra el grupo de la accion
        /// </summary>
        /// <returns>Devuelve el nombre del grupo donde pertenece la acción.</returns>
        public override string Grupo
        {
            get { return Properties.Resources.Acciones_Apartado_CalendarioYFichajes; }
        }

        /// <summary>
        /// Muestra el nombre de la accion
        /// </summary>
        /// <returns>Devuelve el nombre de la acción comprensible por el usuario.</returns>
        public override string Nombre
        {
            get { return Properties.Resources.Acciones_Apartado_FichajesTeoricos; }
        }

        /// <summary>
        /// Muestra la descripción que da (por defecto) PGNucleo
        /// </summary>
        /// <returns>Devuelve la descripción de la acción.</returns>
        public override string Descripcion
        {
            get { return Properties.Resources.Acciones_Apartado_EsteApartadoPermiteRehacerLosFichajesTeoricosD_Etc; }
        }

        public override int Posicion
        {
            get
            {
                return 6;
            }
        }

        /// <summary>
        /// Muestra la imagen de la accion, vacaciones
        /// </summary>
        /// <returns>Icono compuesto con el tamaño por defecto.</returns>
        public override Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Presencia_Vacaciones, PGTipoIcono.Derecha_Inferior, TamañoImagenPorDefecto); }
        }

        /// <summary>
        /// No se requiere un ID de entidad
        /// </summary>
        public override bool RequiereIDEntidad
        {
            get { return false; }
        }

        /// <summary>
        /// Muestra la ventana donde se rehacen los fichajes teóricos
        /// </summary>
        /// <param name="idEntidad">ID Entidad</param>
        /// <param name="ventana">Ventana actual</param>
        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            // comprobamos que tiene permiso para hacer esto
            using BDDataContext DC = new BDDataContext();
            // The user passes only when the session worker belongs to at least one responsibility
            // group; an empty list means no rights at all and stops the action.
            List<PREA_ControlPresencia_GrupoResponsabilidad> gruposResponsabilidad = PermisosPresencia.DaListaGruposResponsabilidad(DC, PermisosPresencia.DaTrabajadorSesion(DC, null));
            if (gruposResponsabilidad.Count == 0)
            {
                PGMessageBox.Avisar(Properties.Resources.Acciones_Apartado_ElUsuarioQueHaAbiertoSesionNoTienePermisosSobr_Etc);
                return;
            }



            // mostramos ventana
            FRehacerFichajesTeoricos VentanaRehacer = new FRehacerFichajesTeoricos();
            // The window is handed the client container so it can use it itself.
            VentanaRehacer.ContenedorCliente = ContenedorCliente;

            PGDialogoModal D = new PGDialogoModal();
            D.Modo = PGDialogoModal.TModo.CancelarAceptar;
            // The dialog result is not checked, so any saving has to happen inside the window
            // itself.
            D.Mostrar(Properties.Resources.Acciones_Apartado_ActualizarFichajesTeoricos, "", VentanaRehacer);
            D.Dispose();
        }

        /// <summary>
        /// ¿Esta acción modifica datos?
        /// </summary>
        public override bool ModificaDatos
        {
            get { return true; }
        }

    }

}

/*
 * Manages presence profiles stored in the database: it creates them blank or as copies of another
 * profile, loads them by id, deletes them after guard checks, saves them after a license check,
 * and sets up the search screen. PerfilActual is the shared state, and NuevoBD or CargarBD must
 * set it before ID, NombreElemento, Eliminar or GuardarBD use it. Changes are queued on DC and are
 * written only by the SubmitChanges calls in Eliminar and GuardarBD. For copying,
 * SeleccionarPerfilACopiar builds a three-combo dialog, GC_ValorCambiado refills the profile combo
 * whenever the origin site changes, and Dialogo_OnAceptar returns the field validation result when
 * the user accepts.
 */
using System;
using System.Linq;
using PGNucleo;
using BD;
using System.Windows.Forms;
using PGNucleo.Clases.PGWrapper;
using PGNucleo.Areas.ACL;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.PGIConfiguracionAreas;

namespace Modulo_ControlPresencia
{
    class Entidad_PerfilPresencia : PGEntidadBD
    {
        /// <summary>
        /// Stays null until NuevoBD or CargarBD assigns it, and every member below that reads it
        /// depends on that.
        /// </summary>
        public PREA_Perfil PerfilActual { get; set; }
        public override void NuevoBD()
        {
            // If the user asks to copy and a profile comes back, the copy is queued for insert and
            // the blank path is skipped. Declining, cancelling, or choosing no origin profile all
            // fall through to a blank profile.
            if (PGMessageBox.Preguntar(Properties.Resources.DeseaCrearUnPerfilAPartirDeOtroExistente))
            {
                PerfilActual = SeleccionarPerfilACopiar();
                if (PerfilActual != null)
                {
                    this.DC.PREA_Perfils.InsertOnSubmit(PerfilActual);
                    return;
                }
            }

            // First throws if no PREA_TipoHoras row has ID -1, so NuevoBD depends on that row
            // existing.
            PerfilActual = PREA_Perfil.CrearPerfil("", "", false, 10, DC.PREA_TipoHoras.First(x => x.ID == -1), null);
            this.DC.PREA_Perfils.InsertOnSubmit(PerfilActual);
        }

        public override void CargarBD(int id)
        {
            this.PerfilActual = this.DC.PREA_Perfils.FirstOrDefault(x => x.ID == id);
            // Turns a missing row into the framework's not-found exception, so callers never
            // receive a null PerfilActual.
            if (this.PerfilActual == null || this.PerfilActual.ID != id)
                throw new PGExcepcion_ElementoNoEncontrado();
        }

        /// <summary>
        /// Dereferences PerfilActual, so it throws if no profile has been created or loaded.
        /// </summary>
        public override int? ID => this.PerfilActual.ID;

        public override PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador ConfiguracionBuscador
        {
            get
            {
                // The join yields one row per profile-site link, so a profile linked to several
                // sites appears once for each site. The IDSede column is what the site combo
                // filters on by equality.
                PGConfigBuscadorSQL confBusq = new PGConfigBuscadorSQL()
                {
                    VistaSQL = "SELECT p.ID, p.Nombre, s.ID as IDSede, s.Nombre as sede, p.Descripcion FROM prea_perfil p, PREA_Perfil_Sede ps, PREA_Sede s WHERE ps.IDPerfil = p.ID AND ps.IDSede = s.ID"
                };
                confBusq.Titulo = Properties.Resources.Entidad_PerfilPresencia_BuscadorDePerfilesDePresencia;
                confBusq.Descripcion = Properties.Resources.Entidad_PerfilPresencia_BuscadorPerfilesPresenciaDescripcion;
                confBusq.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(
                    new PGCampoBusqueda_Cadena("Nombre", Properties.Resources.Entidad_PerfilPresencia_Nombre), Properties.Resources.Entidad_PerfilPresencia_NombreDelPerfilDePresencia));
                confBusq.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(
                    new PGCampoBusqueda_ComboBox("IDSede", Properties.Resources.Entidad_PerfilPresencia_Sede, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(PREA_Sede), "ID", "Nombre"),
                    Properties.Resources.Entidad_PerfilPresencia_SedeALaQueEstaAsociadoElPerfil));

                confBusq.CampoID = "ID";
                confBusq.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
                confBusq.CamposResultado.Add(new PGCampoResultado("Nombre", Properties.Resources.Entidad_PerfilPresencia_Perfil));
                confBusq.CamposResultado.Add(new PGCampoResultado("Sede", Properties.Resources.Entidad_PerfilPresencia_Sede));
                confBusq.CamposResultado.Add(new PGCampoResultado("Descripcion", Properties.Resources.Entidad_PerfilPresencia_DescripcionDelPerfil));

                confBusq.BusquedaPorCamposActiva = true;
                return confBusq;
            }

        }

        public override bool Eliminar(int id)
        {
            // Ignores the id parameter and acts on PerfilActual. HorarioLibre profiles are refused
            // with a warning and nothing is removed.
            if (this.PerfilActual.EsHorarioLibre)
            {
                PGMessageBox.Avisar(Properties.Resources.Entidad_PerfilPresencia_ElPerfilSeleccionadoEsUnElementoDeSistemaYNoSe_Etc);
                return false;
            }
            // A profile whose ID is 0 returns false without any message.
            if (this.PerfilActual.ID != 0)
            {
                // Profiles reported as in use are refused, so linked rows are never removed here.
                if(this.PerfilActual.EstaEnUso())
                {
                    PGMessageBox.Avisar(Properties.Resources.Entidad_PerfilPresencia_ElPerfilIndicadoEstaAsignadoAAlgunTrabajadorPa_Etc);
                    return false;
                }
                // The removal is committed immediately, so a true result means the row is already
                // gone from the database.
                this.PerfilActual.EliminarDeBD(this.DC);
                this.DC.SubmitChanges();
                return true;
            }
            return false;
        }

        public override void GuardarBD()
        {
            try
            {
                // A la hora de guardar el perfil de presencia, validamos si este nos excede de la licencia actual

                if (!ValidarLimiteUsuariosPresencia(PGFContenedorCliente.IContenedorCliente.Licencia.GetLimiteUsuariosModulo(11000), this.DC))
                {
                    return;
                }

                // The calendar description is rebuilt from the current name on every save, so it
                // follows renames. This line needs CalendarioAsociado to be non-null.
                this.PerfilActual.CalendarioAsociado.Descripcion = Properties.Resources.Entidad_PerfilPresencia_CalendarioDelPerfil + " " + this.PerfilActual.Nombre;
                this.DC.SubmitChanges();
            }
            catch
            {
                throw;
            }
        }

        public override void Validar()
        {

        }

        public override string NombreTipo => Properties.Resources.Entidad_PerfilDePresencia;

        public override string NombreElemento => PerfilActual.Nombre;

        PREA_Perfil SeleccionarPerfilACopiar()
        {
            GestorClase gc = new GestorClase();

            var campo = new GestorClase.CampoCombo();
            campo.Nombre = "IDSedeOrigen";
            campo.Etiqueta = Properties.Resources.SedeDeOrigen;
            campo.TextoAyuda = Properties.Resources.SeleccionaLaSedeQueTieneAsociadoElPerfilQueQuieresCopiar;

            campo.SetDataSource(this.DC.PREA_Sedes.OrderBy(x => x.Nombre).ToList(), "Nombre", "ID");
            // The origin combo starts on PREA_Sede.EnumTipoSistema.HorarioLibre. ValorCambiado is
            // subscribed only later, so this initial value is set before the handler is attached.
            campo.Valor = PREA_Sede.EnumTipoSistema.HorarioLibre;
            campo.Obligatorio = true;

            gc.Configuracion.Add(campo);

            // The profile combo gets no data source here; GC_ValorCambiado fills it once an origin
            // site is chosen.
            campo = new GestorClase.CampoCombo();
            campo.Nombre = "IDPerfil";
            campo.Etiqueta = Properties.Resources.PerfilDeOrigen;
            campo.TextoAyuda = Properties.Resources.SeleccionaElPerfilQueQuieresCopiar;
            campo.Obligatorio = true;
            gc.Configuracion.Add(campo);

            campo = new GestorClase.CampoCombo();
            campo.Nombre = "IDSedeDestino";
            campo.Etiqueta = Properties.Resources.SedeDeDestino;
            campo.TextoAyuda = Properties.Resources.SeleccionaLaSedeQueSeAsociaraElNuevoPerfilCreado;
            campo.SetDataSource(this.DC.PREA_Sedes.OrderBy(x => x.Nombre).ToList(), "Nombre", "ID");
            campo.Obligatorio = true;
            gc.Configuracion.Add(campo);

            gc.ValorCambiado += GC_ValorCambiado;

            PREA_Perfil perfil = null;
            
            PGDialogoModal dialogo = new PGDialogoModal();
            dialogo.OnAceptar += Dialogo_OnAceptar;

            // On acceptance, the chosen ids are read back from the fields by name and cast to int.
            if (dialogo.Mostrar(Properties.Resources.SeleccioneElPerfilDeOrigenYLaSedeALaQueQuiereAsociarlo, "", gc))
            {
                var perfilOrigen = this.DC.PREA_Perfils.FirstOrDefault(x => x.ID == (int)gc["IDPerfil"].Valor);
                // A null destination site is still passed on to CopiarPerfil.
                var sedeDestino = this.DC.PREA_Sedes.FirstOrDefault(x => x.ID == (int)gc["IDSedeDestino"].Valor);

                if(perfilOrigen != null)
                {
                    perfil = PREA_Perfil.CopiarPerfil(perfilOrigen, sedeDestino);
                }
            }

            // The dialog is disposed on both paths, and the method returns null when the user
            // cancels or the origin profile is not found.
            dialogo.Dispose();
            return perfil;
        }

        private void GC_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            var gc = sender as GestorClase;

            // A profile counts as belonging to the chosen site only through its first
            // PREA_Perfil_Sedes link, so profiles linked to other sites through later links are
            // not listed.
            if (campo.Nombre == "IDSedeOrigen" && campo.Valor != null)
            {
                (gc["IDPerfil"] as GestorClase.CampoCombo).SetDataSource(
                    this.DC.PREA_Perfils.Where(x => x.PREA_Perfil_Sedes.First().IDSede == (int)campo.Valor).OrderBy(x => x.Nombre).ToList(), 
                    "Nombre", "ID");
            }
        }

        bool Dialogo_OnAceptar(object sender)
        {
            var dialogo = (sender as PGDialogoModal).Control as GestorClase;
            // Returning the ValidarCampos result lets the required-field checks decide whether the
            // dialog accepts.
            return dialogo.ValidarCampos();
        }

        /// <summary>
        /// TramoSinLimite always passes. TramoSinElementos passes only when the adjusted count is
        /// zero, and any other limit passes when count &lt;= limit.
        /// </summary>
        public static bool ValidarLimiteUsuariosPresencia(int limiteUsuarios, BDDataContext DC)
        {
            bool result = false;
            if (limiteUsuarios == PGLicencia.TramoSinLimite)
            {
                result = true;
            }
            else
            {
                int numTrabs = 0;
                // A fresh context counts only committed rows, so DC's pending changes are then
                // added or subtracted explicitly. Example: limit 5, 4 committed, 2 pending inserts
                // and 0 pending deletes gives 6, which exceeds 5, so the check fails.
                using (BDDataContext nDC = new BDDataContext())
                    numTrabs = nDC.PREA_Perfil_Trabajadors.Count();

                numTrabs += DC.GetChangeSet().Inserts.Count(x => x is PREA_Perfil_Trabajador);
                numTrabs -= DC.GetChangeSet().Deletes.Count(x => x is PREA_Perfil_Trabajador);

                if (limiteUsuarios == PGLicencia.TramoSinElementos && numTrabs == 0)
                {
                    result = true;
                }

                if (limiteUsuarios != PGLicencia.TramoSinElementos && numTrabs <= limiteUsuarios)
                {
                    result = true;
                }
            }

            if (!result)
            {
                // Shows the error itself, so callers only need to stop on false.
                PGMessageBox.Error("Se ha excedido el número de usuario licenciados para el Módulo de Control de Presencia.\n" +
                        "Póngase en contacto con su mayorista para actualizar la licencia");
                return false;
            }
            return true;
        }
    }
}

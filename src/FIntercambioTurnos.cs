/*
 * Shows the shift swaps that involve one worker in a chosen year and lets the user add or delete
 * them. DC and Trabajador are set from outside; without Trabajador the grid stays empty. On load
 * the year field is set to today and the grid is filled, and every later change of year refills
 * it. Each grid row keeps its swap entity in Tag, which the delete button reads back. New swaps
 * pass through an edit dialog and the shared swap routine, and are rolled back on the entity if
 * the dialog is cancelled or fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using ComponentFactory.Krypton.Toolkit;


namespace Modulo_ControlPresencia
{
    public partial class FIntercambioTurnos : KryptonForm
    {
        public BDDataContext DC { get; set; }
        public TRA_Trabajador Trabajador { get; set; }

        /// <summary>
        /// Rebuilt on every read by combining the swaps held in the worker's two swap collections;
        /// Union drops a swap that appears in both, so it is listed once.
        /// </summary>
        List<PREA_IntercambioTurno> _ListaIntercambios
        {
            get { return Trabajador.PREA_IntercambioTurnos.Union(Trabajador.IDPersonaPREA_IntercambioTurnos).ToList(); }
        }
        public FIntercambioTurnos()
        {
            InitializeComponent();
        }

        private void FIntercambioTurnos_Load(object sender, EventArgs e)
        {
            // Only the Year part of this date is used when filtering the list.
            _GCAnyo["Anyo"].Valor = DateTime.Now.Date;
            CargarLista();
        }

        private void _GCAnyo_ValorCambiado(object sender, GestorClase.Campo campo, EventArgs e)
        {
            // A cleared field is ignored because CargarLista casts the value to DateTime, which
            // would throw on null.
            if (campo.Valor == null) return;
            CargarLista();
        }

        #region Funciones y Métodos

        void CargarLista()
        {
            if (Trabajador == null) return;
            _DGVIntercambio.Rows.Clear();
            // Filters on the year of the swap's original day only, so with 2024 selected a swap
            // whose original day is 5 March 2024 is shown even if the exchanged day falls in 2025;
            // rows are ordered by that same date.
            foreach (PREA_IntercambioTurno intercambio in _ListaIntercambios.Where(x => x.PREA_DiasCalendario.Fecha.Year == ((DateTime)_GCAnyo["Anyo"].Valor).Year).OrderBy(x => x.PREA_DiasCalendario.Fecha))
            {
                // Rows.Add(1) appends one empty row and returns its index, which
                // InsertarFilaIntercambio then fills.
                int fila = _DGVIntercambio.Rows.Add(1);
                InsertarFilaIntercambio(fila, intercambio);
            }
        }

        void InsertarFilaIntercambio(int fila, PREA_IntercambioTurno intercambio)
        {
            DataGridViewRow r = _DGVIntercambio.Rows[fila];
            // The entity is kept on the row so deletion can recover it without searching.
            r.Tag = intercambio;

            PREA_DiasCalendario trabajadorCasaCalendario, trabajadorCambioCalendario;
            TRA_Trabajador trabajadorCambio;
            // Reference comparison decides which side the form's worker is on; in the else branch
            // both days and the partner are flipped so that both columns always read from this
            // worker's point of view.
            if (intercambio.TRA_Trabajador == Trabajador)
            {
                //el intercambio es del trabajador
                trabajadorCasaCalendario = intercambio.PREA_DiasCalendario;
                trabajadorCambioCalendario = intercambio.IDDiasCalendarioCambioPREA_DiasCalendario;
                trabajadorCambio = intercambio.IDTrabajadorCambioTRA_Trabajador;
            }
            else
            {
                //el trabajador es quien cambio los dias
                trabajadorCasaCalendario = intercambio.IDDiasCalendarioCambioPREA_DiasCalendario;
                trabajadorCambioCalendario = intercambio.PREA_DiasCalendario;
                trabajadorCambio = intercambio.TRA_Trabajador;
            }

            PGTextoCompuesto texto = new PGTextoCompuesto();
            texto.Titulo = Trabajador.PAC_Persona.NombreCompleto;
            // The turn this worker will work is the partner's day, and the one originally assigned
            // is the worker's own day.
            texto.AñadirApartado("", Properties.Resources.FIntercambioTurnoEdicion_TurnoQueRealizara, trabajadorCambioCalendario.TipoJornadaConCodigo + " " + Properties.Resources.FIntercambioTurnos_ElDia + " " + trabajadorCambioCalendario.Fecha.ToShortDateString());
            texto.AñadirApartado("", Properties.Resources.FIntercambioTurnos_TurnoAsignadoOriginalmente, trabajadorCasaCalendario.TipoJornadaConCodigo + " " + Properties.Resources.FIntercambioTurnos_ElDia + " " + trabajadorCasaCalendario.Fecha.ToShortDateString());
            r.Cells["Col_Original"].Value = texto;

            // Added to the first column's text after it has been placed in the cell and before the
            // variable is reused for the second column.
            texto.AñadirApartado("", Properties.Resources.FIntercambioTurnos_FechaDeSolicitudDelIntercambio, intercambio.FechaSolicitudIntercambio.ToString());

            texto = new PGTextoCompuesto();
            texto.Titulo = trabajadorCambio.NombreCompleto;
            // The partner's column mirrors the first: the partner works this worker's day and
            // gives up their own.
            texto.AñadirApartado("", Properties.Resources.FIntercambioTurnoEdicion_TurnoQueRealizara, trabajadorCasaCalendario.TipoJornadaConCodigo + " " + Properties.Resources.FIntercambioTurnos_ElDia + " " + trabajadorCasaCalendario.Fecha.ToShortDateString());
            texto.AñadirApartado("", Properties.Resources.FIntercambioTurnos_TurnoAsignadoOriginalmente, trabajadorCambioCalendario.TipoJornadaConCodigo + " " + Properties.Resources.FIntercambioTurnos_ElDia + " " + trabajadorCambioCalendario.Fecha.ToShortDateString());
            r.Cells["Col_Intercambiado"].Value = texto;
        }

        bool MostrarVentanaEdicionIntercambioTurnos(PREA_IntercambioTurno intercambio, TRA_Trabajador trabajador)
        {
            FIntercambioTurnoEdicion ventanaIntercambio = new FIntercambioTurnoEdicion();
            // A new swap has no original day yet, so it keeps the stored order, as does a swap
            // whose original day belongs to this worker's calendar; any other swap is flipped so
            // TurnoOriginal is always this worker's turn.
            if (intercambio.PREA_DiasCalendario == null)
            {
                ventanaIntercambio.TurnoOriginal = intercambio.PREA_DiasCalendario;
                ventanaIntercambio.TurnoCambiado = intercambio.IDDiasCalendarioCambioPREA_DiasCalendario;
            }
            else if (intercambio.PREA_DiasCalendario.PREA_Calendario.TrabajadorAsociado == Trabajador)
            {
                ventanaIntercambio.TurnoOriginal = intercambio.PREA_DiasCalendario;
                ventanaIntercambio.TurnoCambiado = intercambio.IDDiasCalendarioCambioPREA_DiasCalendario;
            }
            else
            {
                ventanaIntercambio.TurnoOriginal = intercambio.IDDiasCalendarioCambioPREA_DiasCalendario;
                ventanaIntercambio.TurnoCambiado = intercambio.PREA_DiasCalendario;
            }
            ventanaIntercambio.TrabajadorOriginal = trabajador;
            ventanaIntercambio.TrabajadorCambiado = intercambio.IDTrabajadorCambioTRA_Trabajador;
            ventanaIntercambio.DC = DC;

            PGDialogoModal dialogo = new PGDialogoModal();
            // The dialog's accept is tied to the edit control's own Validar result.
            dialogo.OnAceptar += dialogoIntercambio_OnAceptar;
            bool aceptar = dialogo.Mostrar(Properties.Resources.FCalendario_NuevoIntercambioDeTurnosDe + " " + trabajador.NombreCompleto, "", ventanaIntercambio);
            if (aceptar)
            {
                try
                {
                    // Values are written back onto the entity before the shared routine applies
                    // the swap in the data context.
                    ventanaIntercambio.LeerDatosDeControles();
                    intercambio.PREA_DiasCalendario = ventanaIntercambio.TurnoOriginal;
                    intercambio.IDDiasCalendarioCambioPREA_DiasCalendario = ventanaIntercambio.TurnoCambiado;
                    intercambio.TRA_Trabajador = trabajador;
                    intercambio.IDTrabajadorCambioTRA_Trabajador = ventanaIntercambio.TrabajadorCambiado;
                    PAComun.Clases.IntercambioTurnos.RealizarIntercambioTurnos(DC, intercambio);
                }
                catch (Exception ex)
                {
                    PGMessageBox.Avisar(ex.Message);
                    // A failure is reported as a cancellation so the caller undoes the entity
                    // changes.
                    aceptar = false;
                }
            }
            // The dialog is disposed whether it was accepted, cancelled or failed.
            dialogo.Dispose();
            return aceptar;
        }

        bool dialogoIntercambio_OnAceptar(object sender)
        {
            return ((sender as PGDialogoModal).Control as FIntercambioTurnoEdicion).Validar();
        }
        #endregion

        #region Botones
        private void _PanelIntercambio_BotonEliminarPulsado(object sender)
        {
            // Nothing happens unless a real row is selected.
            if (_DGVIntercambio.CurrentRow == null) return;
            if (_DGVIntercambio.CurrentRow.Index < 0) return;
            PREA_IntercambioTurno intercambio = _DGVIntercambio.CurrentRow.Tag as PREA_IntercambioTurno;
            if (!PGMessageBox.Preguntar(Properties.Resources.FIntercambioTurnos_EstaAccionEliminaraElIntercambioDeTurnoSelecci_Etc + "\n" + Properties.Resources.FIntercambioTurnos_DeseaContinuarYEliminarElIntercambioDeTurnosSe_Etc)) return;
            try
            {
                // The swap is cancelled before the entity is marked for deletion, and the grid row
                // is removed only if both steps succeed.
                PAComun.Clases.IntercambioTurnos.CancelarIntercambioTurnos(DC, intercambio);
                DC.PREA_IntercambioTurnos.DeleteOnSubmit(intercambio);
                _DGVIntercambio.Rows.Remove(_DGVIntercambio.CurrentRow);
            }
            catch (Exception ex)
            {
                PGMessageBox.Avisar(ex.Message);
            }
        }

        private void _PanelIntercambio_BotonNuevoPulsado(object sender)
        {
            PREA_IntercambioTurno intercambio = new PREA_IntercambioTurno();
            if (MostrarVentanaEdicionIntercambioTurnos(intercambio, Trabajador))
            {
                // The request date is set only once the swap has been applied, just before the row
                // that shows it is built.
                intercambio.FechaSolicitudIntercambio = DateTime.Now;
                int fila = _DGVIntercambio.Rows.Add(1);
                InsertarFilaIntercambio(fila, intercambio);
            }
            else
            {
                // A swap day whose ID is still 0 is unlinked from its calendar and day type and,
                // if the context tracks it, marked for deletion, so a cancelled swap leaves no
                // stray day behind.
                if (intercambio.IDDiasCalendarioCambio == 0 && intercambio.IDDiasCalendarioCambioPREA_DiasCalendario != null)
                {
                    intercambio.IDDiasCalendarioCambioPREA_DiasCalendario.PREA_Calendario = null;
                    intercambio.IDDiasCalendarioCambioPREA_DiasCalendario.PREA_TipoJornada = null;
                    if (DC.IsAttached(intercambio.IDDiasCalendarioCambioPREA_DiasCalendario)) DC.PREA_DiasCalendarios.DeleteOnSubmit(intercambio.IDDiasCalendarioCambioPREA_DiasCalendario);
                }
                // The reference is cleared whatever the ID, so the abandoned entity points at no
                // day.
                intercambio.IDDiasCalendarioCambioPREA_DiasCalendario = null;
                if (intercambio.IDDiasCalendarioOrigen == 0 && intercambio.PREA_DiasCalendario != null)
                {
                    intercambio.PREA_DiasCalendario.PREA_Calendario = null;
                    intercambio.PREA_DiasCalendario.PREA_TipoJornada = null;
                    if (DC.IsAttached(intercambio.PREA_DiasCalendario)) DC.PREA_DiasCalendarios.DeleteOnSubmit(intercambio.PREA_DiasCalendario);
                }
                intercambio.PREA_DiasCalendario = null;
                // Both worker links are cleared as well, leaving the unused swap detached from
                // both workers.
                intercambio.TRA_Trabajador = null;
                intercambio.IDTrabajadorCambioTRA_Trabajador = null;
            }
        }
        #endregion

    }
}

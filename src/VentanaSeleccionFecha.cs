using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo;
using PAComun;
using System.Data.Linq;

namespace Modulo_ControlPresencia
{
    /// <summary>
    /// Ventana para mostrar al usuario para que seleccione una fecha
    /// </summary>
    static class VentanaSeleccionFecha
    {
        /// <summary>
        /// Abre una ventana para que el usuario seleccione una fecha
        /// </summary>
        /// <param name="fecha">Fecha seleccionada por el usuario</param>
        /// <returns>Si se acepta la ventana modal</returns>
        static public bool SeleccionarFechaCambioPerfil(out DateTime fecha)
        {
            // Pre-set so the out parameter is assigned on every path; it is overwritten below with
            // whatever the field holds after the dialog closes.
            fecha = DateTime.Now.Date;
            GestorClase gc = new GestorClase();
            GestorClase.CampoFecha campoF = new GestorClase.CampoFecha(Properties.Resources.FGestionIncidencias_Fecha, "Fecha", Properties.Resources.Clases_FechaEnLaQueSeProduciraElCambioDelPerfil, false);
            campoF.Obligatorio = true;
            campoF.Valor = DateTime.Today;
            campoF.FormatoDateTime = PGFormatoFecha.Fecha;
            gc.Configuracion.Add(campoF);
            PGDialogoModal dlg = new PGDialogoModal();
            dlg.OnAceptar += panel_OnAceptar;
            bool resultado = dlg.Mostrar(Properties.Resources.Clases_FechaDeCambioDeAsignacion, "", gc);
            // Read back even when the dialog is cancelled, so a false return still yields the
            // field's value; callers must check the result before using the date.
            fecha = (DateTime)gc["Fecha"].Valor;
            dlg.Dispose();
            return resultado;
        }

        private static bool panel_OnAceptar(object sender)
        {
            PGDialogoModal dlg = sender as PGDialogoModal;
            GestorClase panel = dlg.Control as GestorClase;
            // Compares the date part only, so any time of day today passes and only dates from
            // tomorrow on are rejected.
            if (((DateTime)panel["Fecha"].Valor).Date > DateTime.Today)
            {
                PGMessageBox.Avisar(Properties.Resources.Clases_LaFechaDeModificacionNoPuedeSerDeMananaEnAdela_Etc);
                // Returning false keeps the modal dialog open so the user can correct the date.
                return false;
            }
            return true;
        }
    }
}

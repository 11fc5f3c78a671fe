/*
 * Recomputes theoretical clock-ins for selected workers, from a chosen start date through two
 * years after today. _BTrabajadores fills the ID list through a modal search. _BRehacer asks twice
 * for confirmation, creates a fresh BDDataContext and walks each worker day by day, submitting
 * once per worker. The run stays on the UI thread and calls Application.DoEvents, so the _BDetener
 * click can set the stop flag mid-run. One bar tracks days for the current worker and the other
 * tracks workers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BD;
using PAComun;
using PAComun.Buscadores;
using PGNucleo;
using Modulo_ControlPresencia.Properties;

using ComponentFactory.Krypton.Toolkit;

namespace Modulo_ControlPresencia
{
    public class FRehacerFichajesTeoricos : KryptonForm
    {
        /// <summary>
        /// Checked only before each worker starts, so a stop request takes effect once the current
        /// worker's days are submitted.
        /// </summary>
        private bool _Detener = false;
        /// <summary>
        /// The form owns this context; it is replaced at the start of each run and released in
        /// Dispose.
        /// </summary>
        private BDDataContext _DC;
        private List<int> _LIDTrabajadores = new List<int>();        

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar _Progreso;
        private System.Windows.Forms.ProgressBar _ProgresoTotal;
        private KryptonButton _BRehacer;
        private KryptonDateTimePicker _FechaDesde;
        private KryptonLabel kryptonLabel1;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel3;
        private KryptonLabel kryptonLabel4;
        private KryptonButton _BTrabajadores;
        private KryptonButton _BDetener;
        private KryptonLabel _LFin;

        public PGIContenedorCliente ContenedorCliente { get; set; }

        public FRehacerFichajesTeoricos()
        {
            InitializeComponent();
        }

        private void _BRehacer_Click(object sender, EventArgs e)
        {
            // Declining either question returns before the context or any control is touched.
            if (!PGMessageBox.Preguntar(Resources.FRehacerFichajesTeoricos_EsRecomendableRealizarUnaCopiaDeSeguridadAntes_Etc))
            {
                return;
            }
            if (!(PGMessageBox.Preguntar(Resources.FRehacerFichajesTeoricos_EstaSeguroDeQueDeseaActualizarLosFichajesTeori_Etc)))
            {
                return;
            }

            // A new context for each run means changes tracked by an earlier run are not submitted
            // again; the earlier one is released.
            _Detener = false;
            _DC?.Dispose();
            _DC = new BDDataContext();
            DateTime Desde = _FechaDesde.Value.Date;

            // This check runs after the new context is created, so an empty selection leaves that
            // context unused until the next run or Dispose.
            if (_LIDTrabajadores == null || _LIDTrabajadores.Count == 0)
            {
                PGMessageBox.Avisar(Resources.FRehacerFichajesTeoricos_NoHayNingunTrabajadorSeleccionado);
                return;
            }

            List<TRA_Trabajador> LstTrabajadores = _DC.TRA_Trabajadors.Where(x => _LIDTrabajadores.Contains(x.IDPersona)).ToList();
            // Sized from the selected IDs; each loaded worker advances it once in the finally
            // block.
            _ProgresoTotal.Maximum = _LIDTrabajadores.Count();
            _ProgresoTotal.Value = 0;

            _LFin.Visible = false;
            // The start button stays off while the run lasts, so no second run replaces the context.
            _BRehacer.Enabled = false;

            // Repaints the reset controls before the long loop blocks the thread.
            Application.DoEvents();
        
            foreach (TRA_Trabajador Trabajador in LstTrabajadores)
            {
                if (_Detener)
                {
                    PGMessageBox.Avisar(Resources.FRehacerFichajesTeoricos_ActualizacionDeFichajesTeoricosCanceladaPorElU_Etc);
                    break;
                }
                try
                {
                    // Recomputed for each worker, so the end is always two years after the current
                    // day.
                    DateTime Hasta = DateTime.Today.AddYears(2);
                    _Progreso.Value = 0;
                    // The loop is inclusive. Example: Desde ten days ago with a 730-day span gives
                    // Maximum 740 and 741 calls; Increment stops at Maximum. If Desde lies beyond
                    // Hasta, the negative Maximum throws and the catch ends the run.
                    _Progreso.Maximum = (int)(Hasta.Date - Desde).TotalDays;
                    for (DateTime Dia = Desde; Dia <= Hasta.Date; Dia = Dia.AddDays(1))
                    {
                        // The shared context is passed in so the day's changes are tracked until
                        // the SubmitChanges below.
                        Trabajador.ActualizarFichajesTeoricosDia(_DC, Dia);
                        _Progreso.Increment(1);
                    }
                    // Each worker's days are submitted together. An error is shown and ends the run,
                    // since its changes stay pending in the context.
                    _DC.SubmitChanges();
                }
                catch (Exception ex)
                {
                    // Leaves _LFin hidden; the finally still runs before the return.
                    PGMessageBox.Error(ex.Message);
                    _BRehacer.Enabled = true;
                    return;
                }
                finally
                {
                    // Runs on success and on error, and lets queued clicks such as _BDetener be
                    // handled between workers.
                    _ProgresoTotal.Increment(1);
                    Application.DoEvents();
                }
            }

            // Reached both on completion and after a user stop, so _LFin also appears after a
            // cancelled run.
            _BRehacer.Enabled = true;
            _LFin.Visible = true;
        }

        private void _BDetener_Click(object sender, EventArgs e)
        {
            // This only sets the flag; the loop in _BRehacer_Click reads it.
            _Detener = true;
        }

        private void _BTrabajadores_Click(object sender, EventArgs e)
        {
            // Null means the search was cancelled and the earlier selection is kept; an empty list
            // clears it.
            List<int> LstSeleccionados = this.ContenedorCliente.BuscarElementosModal(BuscadoresPresencia.PREA_BuscadorTrabajadores());
            if (LstSeleccionados == null)
            {
                return;
            }
            _LIDTrabajadores.Clear();
            _LIDTrabajadores.AddRange(LstSeleccionados);
            _BTrabajadores.Text = string.Format("{0} " + Resources.TrabajadoresSeleccionados, LstSeleccionados.Count);
        }
        private void FRehacerFichajesTeoricos_Load(object sender, EventArgs e)
        {            
            _LFin.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the context left over from the last run.
            if (disposing) _DC?.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRehacerFichajesTeoricos));
            this._Progreso = new System.Windows.Forms.ProgressBar();
            this._ProgresoTotal = new System.Windows.Forms.ProgressBar();
            this._BRehacer = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._FechaDesde = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this._BTrabajadores = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._BDetener = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this._LFin = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.SuspendLayout();
            // 
            // _Progreso
            // 
            this._Progreso.BackColor = System.Drawing.Color.LightGray;
            this._Progreso.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this._Progreso, "_Progreso");
            this._Progreso.Name = "_Progreso";
            // 
            // _ProgresoTotal
            // 
            this._ProgresoTotal.BackColor = System.Drawing.Color.LightGray;
            this._ProgresoTotal.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            resources.ApplyResources(this._ProgresoTotal, "_ProgresoTotal");
            this._ProgresoTotal.Name = "_ProgresoTotal";
            // 
            // _BRehacer
            // 
            resources.ApplyResources(this._BRehacer, "_BRehacer");
            this._BRehacer.Name = "_BRehacer";
            this._BRehacer.Values.Text = resources.GetString("_BRehacer.Values.Text");
            this._BRehacer.Click += new System.EventHandler(this._BRehacer_Click);
            // 
            // _FechaDesde
            // 
            this._FechaDesde.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this._FechaDesde, "_FechaDesde");
            this._FechaDesde.Name = "_FechaDesde";
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel4
            // 
            resources.ApplyResources(this.kryptonLabel4, "kryptonLabel4");
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Values.Text = resources.GetString("kryptonLabel4.Values.Text");
            // 
            // _BTrabajadores
            // 
            resources.ApplyResources(this._BTrabajadores, "_BTrabajadores");
            this._BTrabajadores.Name = "_BTrabajadores";
            this._BTrabajadores.Values.Text = resources.GetString("_BTrabajadores.Values.Text");
            this._BTrabajadores.Click += new System.EventHandler(this._BTrabajadores_Click);
            // 
            // _BDetener
            // 
            resources.ApplyResources(this._BDetener, "_BDetener");
            this._BDetener.Name = "_BDetener";
            this._BDetener.Values.Text = resources.GetString("_BDetener.Values.Text");
            this._BDetener.Click += new System.EventHandler(this._BDetener_Click);
            // 
            // _LFin
            // 
            resources.ApplyResources(this._LFin, "_LFin");
            this._LFin.Name = "_LFin";
            this._LFin.Values.Text = resources.GetString("_LFin.Values.Text");
            // 
            // FRehacerFichajesTeoricos
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this._LFin);
            this.Controls.Add(this._BDetener);
            this.Controls.Add(this._BTrabajadores);
            this.Controls.Add(this.kryptonLabel4);
            this.Controls.Add(this.kryptonLabel3);
            this.Controls.Add(this.kryptonLabel2);
            this.Controls.Add(this.kryptonLabel1);
            this.Controls.Add(this._FechaDesde);
            this.Controls.Add(this._BRehacer);
            this.Controls.Add(this._ProgresoTotal);
            this.Controls.Add(this._Progreso);
            this.Name = "FRehacerFichajesTeoricos";
            this.Load += new System.EventHandler(this.FRehacerFichajesTeoricos_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

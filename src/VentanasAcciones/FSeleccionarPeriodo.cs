/*
 * Lets the user pick a month and a year: the constructor fills both lists and preselects the
 * current month and year, and OnAceptar turns the chosen indexes back into a 1-based Mes and a
 * calendar Agno before closing with OK.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Modulo_ControlPresencia.VentanasAcciones
{
    public partial class FSeleccionarPeriodo : KryptonForm
    {
        public int Mes;
        public int Agno;

        public FSeleccionarPeriodo()
        {
            InitializeComponent();

            DateTime hoy = DateTime.Now;
            Agno = hoy.Year;
            // Zero-based so it can be used as CtrlMes.SelectedIndex; in March this is 2, which
            // selects Marzo. After Cancel, Mes keeps this zero-based value.
            Mes = hoy.Month - 1;

            CtrlMes.Items.Add("Enero");
            CtrlMes.Items.Add("Febrero");
            CtrlMes.Items.Add("Marzo");
            CtrlMes.Items.Add("Abril");
            CtrlMes.Items.Add("Mayo");
            CtrlMes.Items.Add("Junio");
            CtrlMes.Items.Add("Julio");
            CtrlMes.Items.Add("Agosto");
            CtrlMes.Items.Add("Septiembre");
            CtrlMes.Items.Add("Octubre");
            CtrlMes.Items.Add("Noviembre");
            CtrlMes.Items.Add("Diciembre");

            // Item i holds year 2010 + i, which is why the index math below subtracts or adds
            // 2010.
            for (int i = 2010; i <= Agno; i++)
            {
                CtrlAgno.Items.Add(i.ToString());
            }

            CtrlMes.SelectedIndex = Mes;
            CtrlAgno.SelectedIndex = Agno - 2010;
        }

        private void OnCancelar(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void OnAceptar(object sender, EventArgs e)
        {
            Mes = CtrlMes.SelectedIndex + 1;
            Agno = CtrlAgno.SelectedIndex + 2010;
            DialogResult = DialogResult.OK;
        }
    }
}

/*
 * Edits one year's holiday entry for a worker: year, number of days and holiday type. The caller
 * fills the public properties and lists, sets NuevaEntradaVacaciones, then calls
 * EscribirDatosEnControles to load the fields and the grid of dates. Validar checks the input, and
 * LeerDatosDeControles copies the edited values back into Anyo, Dias and IDTipoVacaciones. A new
 * entry unlocks the year field and leaves the grid empty; an existing entry locks the year and
 * lists the dates already used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static PAComun.Clases.ProcesamientoFichajes;

namespace Modulo_ControlPresencia
{
    public partial class FVacacionesEdicion : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public FVacacionesEdicion()
        {
            InitializeComponent();
        }
        bool _NuevaEntradaVacaciones;
        public bool NuevaEntradaVacaciones
        {
            get { return _NuevaEntradaVacaciones; }
            // Sets the year's read-only state and the form height together: 159 for a new entry
            // and 447 for an existing one, where the grid of used dates is filled.
            set
            {
                _NuevaEntradaVacaciones = value;
                if (_NuevaEntradaVacaciones)
                {
                    _GCVacaciones["Anyo"].SoloLectura = false;
                    this.Height = 159;
                }
                else
                {
                    _GCVacaciones["Anyo"].SoloLectura = true;
                    this.Height = 447;
                }
            }
        }

        public int Anyo { get; set; }
        public Decimal Dias { get; set; }
        public int IDTipoVacaciones { get; set; }
        public bool UsaHorasVacaciones { get; set; }

        public List<int> ListaAñosConVacaciones { get; set; }
        public List<DateTime> ListaDiasGastados { get; set; }
        public List<PAComun.Clases.ProcesamientoFichajes.HorasVacaciones> ListaHorasVacacionesTrabajador { get; set; }

        /// <summary>
        /// Fills the type combo with every row of PREA_TipoVacaciones, shown by name with its ID as
        /// value, so IDTipoVacaciones must match one of those IDs.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            List<PGNucleo.ParCombo> Lista = new List<PGNucleo.ParCombo>();
            using (BD.BDDataContext BD = new BD.BDDataContext())
            {
                foreach (BD.PREA_TipoVacacione Tipo in BD.PREA_TipoVacaciones)
                    Lista.Add(new PGNucleo.ParCombo(Tipo.Nombre, Tipo.ID));
            }
            ((PGNucleo.GestorClase.CampoCombo)_GCVacaciones["Tipo"]).SetDataSource(Lista, "Texto", "Valor");

            _GCVacaciones["Anyo"].Valor = Anyo;
            // Rounds to three decimals, then formats with at most two, so 20 shows as "20" and
            // 22.5 as "22.5".
            _GCVacaciones["Dias"].Valor = string.Format("{0:0.##}", Decimal.Round(Dias, 3));
            _GCVacaciones["Tipo"].Valor = IDTipoVacaciones;

            // The fraction column is shown only when hours are in use and the worker already has
            // hour entries. This is checked before the spent days are appended below.
            if (!UsaHorasVacaciones || ListaHorasVacacionesTrabajador.Count == 0)
            {
                _DGVVacaciones.Columns[1].Visible = false;
                _DGVVacaciones.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                _DGVVacaciones.Columns[1].Visible = true;
                _DGVVacaciones.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // Appends each spent date to the caller's ListaHorasVacacionesTrabajador as a full day
            // (1/1), so it shows as "1" in the fraction column.
            foreach (DateTime Fecha in ListaDiasGastados)
            {
                HorasVacaciones H = new HorasVacaciones();
                H.Fecha = Fecha;
                H.MinutosVacaciones = 1;
                H.MinutosTeoricosDia = 1;
                ListaHorasVacacionesTrabajador.Add(H);
            }

            if (!NuevaEntradaVacaciones)
            {
                // Rows are added in date order, and each shows the date and, when hours are in
                // use, the fraction of the day taken. For example, 240 holiday minutes against a
                // 480-minute day shows "0.5".
                foreach (HorasVacaciones H in ListaHorasVacacionesTrabajador.OrderBy(x => x.Fecha))
                {
                    DataGridViewRow R = _DGVVacaciones.Rows[_DGVVacaciones.Rows.Add(1)];
                    R.Cells[0].Value = H.Fecha.ToShortDateString();
                    if (UsaHorasVacaciones)
                        R.Cells[1].Value = String.Format("{0:0.##}", (Decimal)H.MinutosVacaciones / H.MinutosTeoricosDia);
                }
            }
        }

        public void LeerDatosDeControles()
        {
            // int.Parse and Decimal.Parse throw if a field is empty or not numeric. The cast
            // requires the combo value to be a boxed int.
            Anyo = int.Parse(_GCVacaciones["Anyo"].Valor.ToString());
            Dias = Decimal.Parse(_GCVacaciones["Dias"].Valor.ToString());
            IDTipoVacaciones = (int)_GCVacaciones["Tipo"].Valor;
        }

        public bool Validar()
        {
            // Runs the field-level checks first, such as required fields and no negatives, before
            // the year or day rules below.
            if (!_GCVacaciones.ValidarCampos())
                return false;

            if (NuevaEntradaVacaciones)
            {
                int A = int.Parse(_GCVacaciones["Anyo"].Valor.ToString());
                // A new year is rejected if it already has holidays. This is checked before the
                // 1900–2100 range.
                if (ListaAñosConVacaciones.Contains(A))
                {
                    _GCVacaciones["Anyo"].Error = global::Modulo_ControlPresencia.Properties.Resources.FVacacionesEdicion_ElAnoIndicadoYaTieneDefinidasLasVacaciones;
                    return false;
                }
                if (A < 1900 || A > 2100)
                {
                    _GCVacaciones["Anyo"].Error = global::Modulo_ControlPresencia.Properties.Resources.FEntidad_PerfilPresencia_ElAnoTieneQueEstarEntra1900Y2100;
                    return false;
                }
            }
            else
            {
                // When editing, fewer days than dates already used only asks for confirmation.
                // Declining makes validation fail, and accepting lets it pass.
                if (Decimal.Parse(_GCVacaciones["Dias"].Valor.ToString()) < ListaDiasGastados.Count)
                {
                    string Mensaje = global::Modulo_ControlPresencia.Properties.Resources.FVacacionesEdicion_EstaIntentandoAsignarUnNumeroDeDiasDeVacacione_Etc;
                                        
                    Mensaje = Mensaje + "\n" + global::Modulo_ControlPresencia.Properties.Resources.FVacacionesEdicion_DeseaContinuar;

                    if (!PGNucleo.PGMessageBox.Preguntar(Mensaje))
                        return false;
                }
            }

            return true;
        }
    }
}

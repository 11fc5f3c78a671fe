using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;

namespace Modulo_ControlPresencia.Clases
{
    /// <summary>
    /// Editor de una rueda de turnos: nombre, descripción y la secuencia de tipos de jornada que se repite.
    /// Edita la rueda recibida en RuedaTurno; los días quitados se eliminan a través de DC.
    /// </summary>
    public class FGestionRuedaTurnos : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        public PREA_RuedaTurno RuedaTurno { get; set; }
        public List<PREA_RuedaTurno> ListaRuedasTurnos { get; set; }
        public List<PREA_TipoJornada> ListaTipoJornada { get; set; }
        public BDDataContext DC { get; set; }

        private readonly GestorClase _GC = new GestorClase { Dock = DockStyle.Top, Height = 110 };
        private readonly PGControlPanelGestion _PanelJornadas = new PGControlPanelGestion { Dock = DockStyle.Fill, BotonEditarVisible = false, BotonExtra1Visible = false, BotonExtra2Visible = false };
        private readonly DataGridView _DGVJornadas = new DataGridView { AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly DataGridViewComboBoxColumn _ColTipoJornada = new DataGridViewComboBoxColumn { DisplayMember = "NombreConCodigo", ValueMember = "ID" };

        public FGestionRuedaTurnos()
        {
            Size = new System.Drawing.Size(520, 420);
            _GC.Configuracion.Add(new GestorClase.CampoTexto(Properties.Resources.Entidad_PerfilPresencia_Nombre, "Nombre", Properties.Resources.FConfiguracion_NombreDelElementoAEditar, true) { Tamano = 100, EnOrigenDatos = true });
            _GC.Configuracion.Add(new GestorClase.CampoTexto(Properties.Resources.FGestionRuedaTurnos_Descripcion, "Descripcion", "", false) { EnOrigenDatos = true });
            _ColTipoJornada.HeaderText = Properties.Resources.FGestionRuedaTurnos_TipoDeJornada;
            _DGVJornadas.Columns.Add(_ColTipoJornada);
            _PanelJornadas.Titulo = Properties.Resources.FGestionRuedaTurnos_JornadasDeLaRueda;
            _PanelJornadas.Controls.Add(_DGVJornadas);
            _PanelJornadas.BotonNuevoPulsado += s => _DGVJornadas.Rows.Add(ListaTipoJornada.FirstOrDefault()?.ID);
            _PanelJornadas.BotonEliminarPulsado += s => { if (_DGVJornadas.CurrentRow != null) _DGVJornadas.Rows.Remove(_DGVJornadas.CurrentRow); };
            _PanelJornadas.BotonSubirPulsado += s => Mover(-1);
            _PanelJornadas.BotonBajarPulsado += s => Mover(1);
            Controls.Add(_PanelJornadas);
            Controls.Add(_GC);
        }

        private void Mover(int desplazamiento)
        {
            var fila = _DGVJornadas.CurrentRow;
            if (fila == null) return;
            int destino = fila.Index + desplazamiento;
            if (destino < 0 || destino >= _DGVJornadas.Rows.Count) return;
            _DGVJornadas.Rows.Remove(fila);
            _DGVJornadas.Rows.Insert(destino, fila);
            _DGVJornadas.CurrentCell = fila.Cells[0];
        }

        public void EscribirDatosEnControles()
        {
            _ColTipoJornada.DataSource = ListaTipoJornada.ToList();
            _GC.OrigenDatos = new GestorClase.OrigenDatos_Objeto(typeof(PREA_RuedaTurno), RuedaTurno);
            _GC.EscribirDatosEnControles();
            _DGVJornadas.Rows.Clear();
            foreach (var j in RuedaTurno.PREA_RuedaTurnosJornadas.OrderBy(x => x.Posicion))
                _DGVJornadas.Rows.Add(j.IDTipoJornada);
        }

        /// <summary>
        /// El nombre es obligatorio y no puede repetirse en otra rueda; la rueda necesita al menos una jornada.
        /// </summary>
        public bool Validar()
        {
            if (!_GC.ValidarCampos())
                return false;
            string nombre = Convert.ToString(_GC["Nombre"].Valor).Trim();
            if (ListaRuedasTurnos.Any(r => r != RuedaTurno && string.Equals(r.Nombre, nombre, StringComparison.CurrentCultureIgnoreCase)))
            {
                PGMessageBox.Avisar(Properties.Resources.FGestionRuedaTurnos_YaExisteUnaRuedaDeTurnosConEseNombre);
                return false;
            }
            if (_DGVJornadas.Rows.Count == 0)
            {
                PGMessageBox.Avisar(Properties.Resources.FGestionRuedaTurnos_LaRuedaDebeTenerAlMenosUnaJornada);
                return false;
            }
            return true;
        }

        public void LeerDatosDeControles()
        {
            _GC.LeerDatosDeControles();
            foreach (var j in RuedaTurno.PREA_RuedaTurnosJornadas.ToList())
            {
                if (DC.IsAttached(j))
                    DC.PREA_RuedaTurnosJornadas.DeleteOnSubmit(j);
                j.PREA_RuedaTurno = null;
            }
            int posicion = 0;
            foreach (DataGridViewRow fila in _DGVJornadas.Rows)
            {
                PREA_TipoJornada tipo = ListaTipoJornada.First(t => t.ID == (int)fila.Cells[0].Value);
                RuedaTurno.PREA_RuedaTurnosJornadas.Add(new PREA_RuedaTurnosJornada { PREA_TipoJornada = tipo, Posicion = posicion++ });
            }
        }
    }
}

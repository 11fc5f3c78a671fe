/*
 * Shows the documents attached to the worker's person for one module in a read-only grid, where
 * each row's Tag holds its DOC_Documento. Callers must set Trabajador, DC and IDModulo before the
 * form loads, because Load copies SoloLectura to the panel and then fills the grid from them. The
 * panel buttons all act on the current row, except New. New and Edit host
 * FGestionDocumentalEdicion in a PGDialogoModal, and both share d_OnAceptar to validate input and
 * copy it into the document. Delete asks for confirmation and then removes the document through
 * DC. Extra1 opens the attached file.
 */
using BD;
using PAComun.Clases;
using PGNucleo;
using PGNucleo.Controles;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_ControlPresencia
{
    public partial class FGestionDocumental : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
       #region Propiedades.
       /// <summary>
       /// Read only at Load, so changing it afterwards does not reach the panel.
       /// </summary>
       public bool                       SoloLectura    { get; set; }
       public BD.TRA_Trabajador          Trabajador     { get; set; }
       /// <summary>
       /// Handed to the editing form and used by EliminarDeBD; this form never submits changes
       /// itself.
       /// </summary>
       public BD.BDDataContext           DC             { get; set; }
       /// <summary>
       /// Filters which documents are listed and is stamped on each document created here.
       /// </summary>
       public int                        IDModulo       { get; set; }
       #endregion
       #region Constructor.
       public FGestionDocumental()
        {
            InitializeComponent();
        }
       #endregion
       #region ListaDatos.
        private void FGestionDocumental_Load(object sender, EventArgs e)
        {
            _PanelDocumentos.SoloLectura = SoloLectura;
            CargarListaDocumentos();
        }

        /// <summary>
        /// Fills an already-added row, and the edit, delete and view handlers later read the
        /// document back from its Tag. Size text uses integer division: 1023 bytes shows "1023
        /// bytes", 1536 shows "1 KB" and 2047 still shows "1 KB". A document with no PAC_Imagen
        /// shows the no-attachment text in parentheses.
        /// </summary>
        private void CargarFilaDocumento(DOC_Documento d, int fila)
        {
            DataGridViewRow fr = _DGVDocumentos.Rows[fila];
            fr.Tag = d;
            PGTextoCompuesto td = new PGTextoCompuesto();
            td.Titulo     = d.Nombre;
            td.Descripcion= d.Descripcion;
            fr.Cells["Col_Documento"].Value = td;
            string textoTamano = "(" + Properties.Resources.FGestionDocumental_SinAdjunto + ")";
            PAC_Imagen imgDoc = d.PAC_Imagen;
            if (imgDoc != null)
            {
                int tamano = imgDoc.Imagen.Length;
                if (tamano < 1024)
                {
                    textoTamano = string.Format("{0} bytes", tamano);
                }
                else
                {
                    textoTamano = string.Format("{0} KB", tamano / 1024);
                }
            }            
            fr.Cells["Col_Tamano"].Value    = textoTamano;
            fr.Cells["Col_Fecha"].Value     = d.FechaSubida.ToString();
            // With IDPersonaResponsable set, this shows the responsible person's full name;
            // otherwise it shows the administrator label.
            fr.Cells["Col_Responsable"].Value= (d.IDPersonaResponsable.HasValue?d.IDPersonaResponsablePAC_Persona.NombreCompleto:Properties.Resources.FGestionDocumental_Administrador);

        }

        private void CargarListaDocumentos()
        {
            // Clearing first keeps a repeated load from duplicating rows.
            _DGVDocumentos.Rows.Clear();
            foreach (DOC_Documento d in Trabajador.PAC_Persona.DOC_Documentos.Where(x=> x.IDModulo == IDModulo))
            {
                // Rows.Add(1) returns the index of the new row, which becomes the row to fill.
                CargarFilaDocumento(d, _DGVDocumentos.Rows.Add(1));
            }

        }
        #endregion

        #region Eventos.

        #region Panel.
        /// <summary>
        /// PULSADO NUEVO.
        /// </summary>
        private void _PanelDocumentos_BotonNuevoPulsado(object sender)
        {
            // Starts from a blank document with both the information and the image editable.
            FGestionDocumentalEdicion f    = new FGestionDocumentalEdicion();
            BD.DOC_Documento             d = new BD.DOC_Documento();
            f.Documento                    = d;
            f.DC                           = DC;
            f.EditandoElemento             = false;
            f.InfoSoloLectura              = false;
            f.ImagenSoloLectura            = false;
            PGDialogoModal pg               = new PGDialogoModal();
            pg.OnAceptar                   += new PGDialogoModal.Delegate_General(d_OnAceptar);
            bool resul                      = pg.Mostrar(Properties.Resources.FGestionDocumental_InsertarNuevoDocumento, Properties.Resources.FGestionDocumental_IntroduzcaLaInformacionDelNuevoDocumentoAsocia_Etc, f);
            // These links are set only on acceptance. Owner is the listed worker's person,
            // responsible is the session worker's person when one exists, and the module comes
            // from IDModulo.
            if (resul)
            {
                d.PAC_Persona             = Trabajador.PAC_Persona;
                BD.TRA_Trabajador trabajadorSesion = PermisosPresencia.DaTrabajadorSesion(DC, null);
                if (trabajadorSesion != null)
                {
                    d.IDPersonaResponsablePAC_Persona = trabajadorSesion.PAC_Persona;
                }
                d.IDModulo                = IDModulo;
            }
            // The dialog is disposed before the grid is touched, and the new row is added only
            // after acceptance.
            pg.Dispose();
            if (resul)
            {
                CargarFilaDocumento(d, _DGVDocumentos.Rows.Add(1));
            }
        }
        /// <summary>
        /// ACEPTAR DEL DIALOGO : EVALUA VALIDACIONES.
        /// </summary>
        private bool d_OnAceptar(object sender)
        {
            // The cast assumes the dialog hosts a FGestionDocumentalEdicion. The result is true
            // only when Validar passes, after the control values have been copied into the
            // document.
            FGestionDocumentalEdicion f = (((sender as PGDialogoModal).Control) as FGestionDocumentalEdicion);
            if (f.Validar())
            {
                f.LeerDatosDeControles();
                return true;
            }
            else
            {
                return false;
            }
            
        }
        /// <summary>
        /// PULSADO ELIMINAR.
        /// </summary>
        private void _PanelDocumentos_BotonEliminarPulsado(object sender)
        {
            // This guard is repeated in the edit and view handlers: no current row, a negative
            // index or an empty selection means nothing happens.
            if (_DGVDocumentos.CurrentRow == null)
            {
                return;
            }
            if (_DGVDocumentos.CurrentRow.Index < 0)
            {
                return;
            }
            if (_DGVDocumentos.SelectedRows.Count == 0)
            {
                return;
            }
            DOC_Documento d     = _DGVDocumentos.CurrentRow.Tag as DOC_Documento;
            bool respuesta      = PGMessageBox.Preguntar(Properties.Resources.FGestionDocumental_EstaSeguroDeQueDeseaEliminarEsteDocumento);
            if (respuesta)
            {
                // The document is removed through DC first, then the row at the current index is
                // dropped from the grid.
                d.EliminarDeBD(DC);
                _DGVDocumentos.Rows.RemoveAt(_DGVDocumentos.CurrentRow.Index);
            }
        }
        /// <summary>
        /// PULSADO EDITAR.
        /// </summary>
        private void _PanelDocumentos_BotonEditarPulsado(object sender)
        {
            if (_DGVDocumentos.CurrentRow == null)
            {
                return;
            }
            if (_DGVDocumentos.CurrentRow.Index < 0)
            {
                return;
            }
            if (_DGVDocumentos.SelectedRows.Count == 0)
            {
                return;
            }
            BD.DOC_Documento d              = _DGVDocumentos.CurrentRow.Tag as BD.DOC_Documento;
            FGestionDocumentalEdicion f     = new FGestionDocumentalEdicion();
            f.Documento                     = d;
            f.DC                            = DC;
            // Unlike New, this path does not set InfoSoloLectura or ImagenSoloLectura.
            f.EditandoElemento              = true;
            PGDialogoModal pg               = new PGDialogoModal();
            pg.OnAceptar                   += new PGDialogoModal.Delegate_General(d_OnAceptar);
            bool resul                      = pg.Mostrar(Properties.Resources.FGestionDocumental_EditarLaInformacionDelDocumento, Properties.Resources.FGestionDocumental_ModifiqueElTituloOLaDescripcionDelDocumentoSel_Etc, f);
            if (resul)
            {
                // d_OnAceptar has already read the controls once, and this reads them again. The
                // current row is then redrawn in place from the same document object.
                f.LeerDatosDeControles();
                CargarFilaDocumento(d, _DGVDocumentos.CurrentRow.Index);
            }
            pg.Dispose();
        }
        /// <summary>
        /// PULSADO EXTRA1 -- VISUALIZAR IMAGEN ANEXADA.
        /// </summary>
        private void _PanelDocumentos_BotonExtra1Pulsado(object sender)
        {
            if (_DGVDocumentos.CurrentRow == null)
            {
                return;
            }
            if (_DGVDocumentos.CurrentRow.Index < 0)
            {
                return;
            }
            if (_DGVDocumentos.SelectedRows.Count == 0)
            {
                return;
            }
            BD.DOC_Documento d              = _DGVDocumentos.CurrentRow.Tag as BD.DOC_Documento;
            FGestionDocumentalEdicion f     = new FGestionDocumentalEdicion();
            f.Documento                     = d;
            // The editing form is never shown here; it only serves MostrarFicheroDocumento and is
            // disposed when the using block ends.
            using (f)
            {
                f.MostrarFicheroDocumento(d);
            }
        }
        #endregion

        #endregion
   }
}

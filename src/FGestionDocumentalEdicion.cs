/*
 * Edits one DOC_Documento and its single attached file. On load the field manager _GC is bound to
 * Documento and filled, and the read-only rules and the responsible person are applied. The
 * attachment grid then shows either a thumbnail of the file or an icon for its type, which is
 * looked up in the Windows registry and shell32. The New and Edit buttons replace the file through
 * a picker, Delete removes it, and Extra1 opens it. The caller must set Documento, DC and the
 * flags before the form loads, and later call Validar and LeerDatosDeControles to copy the fields
 * back.
 */
namespace Modulo_ControlPresencia
{
	#region Using directives
	using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using BD;
    using PGNucleo;
    using PAComun;
    using System.Data.Linq;
    using Microsoft.Win32;
    using System.Runtime.InteropServices;
    #endregion Using directives

	public partial class FGestionDocumentalEdicion : Form
	{
        /// <summary>
        /// Used by ObtenerIconoTipoFichero; the handles it returns are copied to a Bitmap and then
        /// released with DestroyIcon.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern uint ExtractIconEx(string szFileName, int nIconIndex, [Out] IntPtr[] phiconLarge, [Out] IntPtr[] phiconSmall, uint nIcons);
        [DllImport("user32.dll")]
        static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Must be set before Load, since nearly every method dereferences it without a null check.
        /// </summary>
        public DOC_Documento Documento
        {
            get;
            set;
        }

        /// <summary>
        /// Used for user lookups and for deleting stored images from the database.
        /// </summary>
        public BDDataContext DC
        {
            get;
            set;
        }

        /// <summary>
        /// When true, the responsible person comes from the document; when false the form treats it
        /// as new, stamps FechaSubida and takes the responsible person from the session user.
        /// </summary>
        public bool EditandoElemento
        {
            get;
            set;
        }

        public bool MostrarTrabajador { get; set; }

        /// <summary>
        /// ImagenSoloLectura hides the attachment buttons, while InfoSoloLectura makes only the _GC
        /// fields read-only.
        /// </summary>
        public bool ImagenSoloLectura{get; set;}
        public bool InfoSoloLectura { get; set; }

        public FGestionDocumentalEdicion()
		{
			InitializeComponent();
		}

		private void FGestionDocumentalEdicion_Load(object sender, EventArgs e)
		{
			// Replaces the designer's data source with one bound to this Documento instance; it
			// must run before EscribirDatosEnControles fills the controls.
			_GC.OrigenDatos = new GestorClase.OrigenDatos_Objeto( typeof(DOC_Documento), Documento);
            // The grid holds a single preview row, so that row is made as tall as the grid.
            _DGVAdjunto.RowTemplate.Height = _DGVAdjunto.Height;
			EscribirDatosEnControles();
		}

		private void EscribirDatosEnControles()
		{
			_GC.EscribirDatosEnControles();

            _GC.SoloLectura = InfoSoloLectura;

            #region Reglas
            // The New, Edit and Delete buttons are hidden for any saved document (ID not 0), not
            // only when ImagenSoloLectura is set; the Extra1 view button is left as it is.
            if ( ImagenSoloLectura || Documento.ID != 0 )
			{
				_PanelAdjunto.BotonEditarVisible = _PanelAdjunto.BotonEditarEnabled = false;
				_PanelAdjunto.BotonNuevoVisible = _PanelAdjunto.BotonNuevoEnabled = false;
				_PanelAdjunto.BotonEliminarVisible = _PanelAdjunto.BotonEliminarEnabled = false;
                _PanelAdjunto.SoloLectura = true;
				_DGVAdjunto.ReadOnly = true;
                _PanelAdjunto.SoloLectura = false;
            }
			// When shown, the field displays the person's full name instead of the numeric ID,
			// which requires Documento.PAC_Persona to be loaded.
			_GC["IDPersonaAsociada"].Visible = MostrarTrabajador;
			if(MostrarTrabajador)
			{
				_GC["IDPersonaAsociada"].Valor = Documento.PAC_Persona.NombreCompleto;
			}
			#endregion Reglas

			if (EditandoElemento)
			{
				// With no responsible person, the name of the user with ID -1 is shown; First
				// throws if that user does not exist.
				if(!Documento.IDPersonaResponsable.HasValue)
					_GC["IDPersonaResponsable"].Valor = DC.PGT_Usuarios.First(x => x.ID == -1).Nombre;
		        else
					_GC["IDPersonaResponsable"].Valor  = Documento.IDPersonaResponsablePAC_Persona.NombreCompleto;
			}
			else
			{
				_GC["FechaSubida"].Valor = DateTime.Now;
				// For a new document the responsible person is the worker linked to the session
				// user, falling back to user -1 when there is no linked worker.
				TRA_Trabajador trab = DC.PGT_Usuarios.First(x => x.ID == PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario).DaTrabajadorAsociado();
				if ( trab == null )
					_GC["IDPersonaResponsable"].Valor = DC.PGT_Usuarios.First(x => x.ID == -1).Nombre;
				else
					_GC["IDPersonaResponsable"].Valor  = trab.NombreCompleto;
			}
			RellenarListaFichero();
		}

		public bool Validar()
        {
			return _GC.ValidarCampos();
		}

		public void LeerDatosDeControles()
		{
			_GC.LeerDatosDeControles();

			// Fills a missing responsible person from the session user's worker; the ?. leaves it
			// null when that user has no worker.
			if ( !Documento.IDPersonaResponsable.HasValue && PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario != -1)
				Documento.IDPersonaResponsablePAC_Persona = DC.PGT_Usuarios.First(x => x.ID == PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario).DaTrabajadorAsociado()?.PAC_Persona;

		}

		private void GuardarFichero()
		{
			OpenFileDialog dialogo = new OpenFileDialog();
			dialogo.Title = Properties.Resources.FGestionDocumentalEdicion_SeleccioneElFicheroQueContieneElJustificante;
			dialogo.Filter = Properties.Resources.FGestionDocumentalEdicion_TodosFicheros + "(*.*)|*.*";
			using ( dialogo )
			{
				if ( dialogo.ShowDialog() == DialogResult.OK )
				{
					// The limit is 1048576 = 1024 × 1024 bytes. For example, a 2,000,000-byte file
					// is rejected before the current attachment is touched.
					int tam = (int)new FileInfo(dialogo.FileName).Length;
					if ( tam > 1048576 )
					{
						PGMessageBox.Avisar(Properties.Resources.FGestionDocumentalEdicion_ElFicheroSeleccionadoEsDemasiadoGrandeElTamano_Etc);
						return;
					}
					// The old image is deleted from the database as soon as a valid file is
					// chosen, so cancelling the dialog keeps it.
					if(Documento.PAC_Imagen != null)
						Documento.PAC_Imagen.EliminarDeBD( DC );

					Documento.PAC_Imagen = null;
					Documento.PAC_Imagen = new PAC_Imagen();
					using(BinaryReader lector = new BinaryReader(new FileStream(dialogo.FileName, FileMode.Open, FileAccess.Read)))
					{
						byte[] datos = lector.ReadBytes(tam);
						Documento.PAC_Imagen.EscribirFichero(dialogo.FileName, datos);
						RellenarListaFichero();
					}
				}
			}
		}

		private void RellenarListaFichero()
		{
			// The grid has at most one row, the current attachment, and it is left empty when
			// there is none.
			_DGVAdjunto.Rows.Clear();
			if (Documento.PAC_Imagen == null)
				return;

			_DGVAdjunto.Rows.Add(1);
			var tamano = _DGVAdjunto.Size;
			// The thumbnail is a square of the grid height minus 15; for example, a 120-pixel grid
			// gives 105×105. Files that are not images get a 64×64 type icon instead.
			tamano.Width = tamano.Height = tamano.Height - 15;
			if(Documento.PAC_Imagen.TieneFormatoImagen)
				_DGVAdjunto.Rows[0].Cells[0].Value = PGUtilidades.GenerarBitmapDeImagen(Documento.PAC_Imagen.LeerImagen(), tamano);
			else
				_DGVAdjunto.Rows[0].Cells[0].Value = PGUtilidades.GenerarBitmapDeImagen(ObtenerIconoTipoFichero(Documento.PAC_Imagen.Formato), new Size(64, 64));
		}

        /// <summary>
        /// Resolves the extension to a ProgID through the default value in HKEY_CLASSES_ROOT,
        /// follows an optional CurVer key, then reads DefaultIcon. It returns null when the
        /// extension is not registered or the CurVer lookup throws, and it expects a non-empty
        /// extension.
        /// </summary>
        public Bitmap ObtenerIconoTipoFichero(string extension)
        {
            if ( extension[0] != '.' )
                extension = "." + extension;
            RegistryKey Ext = Registry.ClassesRoot;
            RegistryKey Tipo = Ext.OpenSubKey(extension);
            if ( Tipo == null )
                return null;
            Tipo.GetValueNames();
            RegistryKey RutaTipo = Ext.OpenSubKey(Tipo.GetValue("").ToString());
            RegistryKey Curver = null;
            try
            {
                // Without a CurVer key the type's own key is used.
                RegistryKey claveCurVer = RutaTipo.OpenSubKey("CurVer");
                if ( claveCurVer != null )
                    Curver = Ext.OpenSubKey(claveCurVer.GetValue("").ToString());
            }
            catch(Exception)
            {
                return null;
            }

            if(Curver != null)
                RutaTipo = Curver;
            // DefaultIcon holds "path,index". For example, "C:\x.dll,3" extracts icon 3 from
            // C:\x.dll, and a value with no comma uses index 0.
            string[] Icono = RutaTipo.OpenSubKey("DefaultIcon").GetValue("").ToString().Split(',');
            IntPtr[] ptrIcon = null;
            IntPtr[] ptrIconSmall = null;
            int nIndice = 0;
            if(Icono.Length > 1)
                nIndice = 1;
            else
                nIndice = 0;
            if ( Icono[ nIndice ] == null )
                Icono[ nIndice ] = "0";
            ptrIcon = new IntPtr[ 1 ];
            ptrIconSmall = new IntPtr[ 1 ];
            if ( nIndice > 0 )
                ExtractIconEx( Icono[ 0 ], Convert.ToInt16( Icono[ nIndice ] ), ptrIcon, ptrIconSmall, 1 );
            else
                ExtractIconEx(Icono[0], Convert.ToInt16(0), ptrIcon, ptrIconSmall, 1);
            // The Bitmap copy is taken before DestroyIcon frees the native handles.
            Bitmap icono = Icon.FromHandle(ptrIcon[0]).ToBitmap();
            DestroyIcon(ptrIcon[0]);
            DestroyIcon(ptrIconSmall[0]);
            return icono;
        }

		private void _PanelAdjunto_BotonExtra1Pulsado(object sender)
		{
			MostrarFicheroDocumento(Documento);
		}

		/// <summary>
		/// Image files open in VisorImagenes inside a modal dialog. Other files are written to
		/// "fich.&lt;Formato&gt;" in the current directory and opened with their associated
		/// program, and any failure shows a warning.
		/// </summary>
		public void MostrarFicheroDocumento(DOC_Documento doc)
		{
			if(doc.PAC_Imagen == null)
				return;
			if ( doc.PAC_Imagen.TieneFormatoImagen )
			{
				var form = new VisorImagenes();
				form.Documento = doc;
				var dialogo = new PGDialogoModal() { Modo = PGDialogoModal.TModo.Email };
				dialogo.Mostrar(Properties.Resources.FGestionDocumental_VisorDeDocumentos, "", form);
				dialogo.Dispose();
			}
			else
			{
				try
				{
					string nom = "fich." + doc.PAC_Imagen.Formato;
					using ( FileStream fs = new FileStream(nom, FileMode.Create) )
					{
						var bytes = doc.PAC_Imagen.Imagen.ToArray();
						fs.Write(bytes, 0, bytes.Length);
						fs.Close();
						System.Diagnostics.Process p = System.Diagnostics.Process.Start(nom);
						p.EnableRaisingEvents = true;
						p.Exited += p_Exited;
					}
				}
				catch(Exception)
				{
					PGMessageBox.Avisar(Properties.Resources.FGestionDocumentalEdicion_SeHaProducidoUnErrorAbriendoElFicheroVerifique_Etc);
				}
			}
		}

		/// <summary>
		/// Deletes the temporary copy once the program opened by MostrarFicheroDocumento exits.
		/// </summary>
		void p_Exited(object sender, EventArgs e)
		{
			System.IO.File.Delete("fich." + Documento.PAC_Imagen.Formato);
		}

		private void _PanelAdjunto_BotonEliminarPulsado(object sender)
		{
			if ( Documento.PAC_Imagen == null )
				return;

			if ( !PGMessageBox.Preguntar(Properties.Resources.FGestionDocumental_EstaSeguroDeQueDeseaEliminarEsteDocumento) )
				return;

			// The removal reaches the database right after confirmation, not when the form is
			// saved.
			Documento.PAC_Imagen.EliminarDeBD(DC);
			Documento.PAC_Imagen = null;
			RellenarListaFichero();
		}

		private void _PanelAdjunto_BotonNuevoPulsado(object sender)
		{
			GuardarFichero();
		}

		/// <summary>
		/// Edit and New both replace the attachment through the same picker.
		/// </summary>
		private void _PanelAdjunto_BotonEditarPulsado(object sender)
		{
			GuardarFichero();
		}
	}
}

// Stand-in for the third-party ComponentFactory.Krypton.Navigator: a navigator is a tab control and each page a tab
// page; the bar, button and panel settings the designers write are stored.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { Individual, SameWidthAndHeight }
    public enum ButtonDisplay { Logic, Hide, ShowDisabled, ShowEnabled }
    public enum ButtonDisplayLogic { None, Context, NextPrevious }
    public enum CloseButtonAction { None, RemovePage }

    public class KryptonPage : TabPage, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string UniqueName { get; set; }
        public Size AutoHiddenSlideSize { get; set; }
    }

    public class KryptonNavigator : TabControl, System.ComponentModel.ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public KryptonNavigator() { Pages = new ColeccionPaginas(this); }
        public ColeccionPaginas Pages { get; }
        /// <summary>
        /// Bar, Button and Panel settings are only kept: the tab control draws its tabs alike
        /// whatever they hold and has no close button, whereas Krypton's navigator lays out its bar
        /// and buttons by them.
        /// </summary>
        public OpcionesBarra Bar { get; } = new OpcionesBarra();
        public OpcionesBoton Button { get; } = new OpcionesBoton();
        public OpcionesPanel Panel { get; } = new OpcionesPanel();

        public class ColeccionPaginas
        {
            readonly KryptonNavigator _Navegador;
            public ColeccionPaginas(KryptonNavigator navegador) { _Navegador = navegador; }
            public void Add(KryptonPage pagina) { _Navegador.TabPages.Add(pagina); }
            public void AddRange(KryptonPage[] paginas) { _Navegador.TabPages.AddRange(paginas); }
            public int Count => _Navegador.TabPages.Count;
            public KryptonPage this[int i] => (KryptonPage)_Navegador.TabPages[i];
        }
        public class OpcionesBarra { public ButtonOrientation ItemOrientation { get; set; } public BarItemSizing ItemSizing { get; set; } }
        public class OpcionesBoton { public ButtonDisplayLogic ButtonDisplayLogic { get; set; } public CloseButtonAction CloseButtonAction { get; set; } public ButtonDisplay CloseButtonDisplay { get; set; } }
        public class OpcionesPanel { public PaletteBackStyle PanelBackStyle { get; set; } }
    }
}

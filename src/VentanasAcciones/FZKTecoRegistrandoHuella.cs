using ComponentFactory.Krypton.Toolkit;
using System.Windows.Forms;

namespace Modulo_ControlPresencia.VentanasAcciones
{
    /// <summary>
    /// Formulario mini de espera para el registro de huella
    /// </summary>
    public partial class FZKTecoRegistrandoHuella : KryptonForm
    {
        /// <summary>
        /// Has no logic; the caller shows and closes it around the capture.
        /// </summary>
        public FZKTecoRegistrandoHuella()
        {
            InitializeComponent();
        }
    }
}

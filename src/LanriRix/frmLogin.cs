/*
 * Login dialog whose constructor builds its username, masked password, OK and Cancel controls.
 */
using System.Windows.Forms;

namespace LanriRix
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }
    }
}

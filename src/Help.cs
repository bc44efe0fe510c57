using System.Windows.Forms;

namespace CompoundGearCalculator
{
    /// <summary>
    /// Help window on the gear arrangements and the calculation criteria
    /// </summary>
    public partial class Help : Form
    {
        /// <summary>
        /// Constructor - Creates form
        /// </summary>
        public Help()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Configuration;
using System.Windows.Forms;
using CompoundGearCalculator.Properties;

namespace CompoundGearCalculator
{
    /// <summary>
    /// Dialog to edit the user settings: gear sets, default criteria and maximum solutions
    /// </summary>
    public partial class frmAppOptions : Form
    {
        /// <summary>
        /// Constructor - Creates form
        /// </summary>
        public frmAppOptions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the current settings each time the dialog opens
        /// </summary>
        private void frmAppOptions_Load(object sender, EventArgs e)
        {
            grdSettings.SelectedObject = Settings.Default;
            // The grid keeps showing the values it read before, so it reads them again.
            grdSettings.Refresh();
        }

        /// <summary>
        /// OK keeps the edits, anything else drops them
        /// </summary>
        private void frmAppOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                // Every value is set again so that Mono's settings provider writes them all, not
                // just the edited ones, to the user settings file.
                foreach (SettingsPropertyValue v in Settings.Default.PropertyValues)
                    v.PropertyValue = v.PropertyValue;
                Settings.Default.Save();
            }
            else
                Settings.Default.Reload();
        }
    }
}

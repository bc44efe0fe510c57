using System;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace CompoundGearCalculator
{
    /// <summary>
    /// Form used to show target period data in a DataGridview and display results
    /// </summary>
    public partial class frmPeriods : Form
    {
        /// <summary>
        /// Hash table of available period identifiers (names) and values
        /// </summary>
        private Hashtable Periods;

        /// <summary>
        /// Array list of available preset sets
        /// </summary>
        private ArrayList PeriodSets;

        /// <summary>
        /// Constructor - Creates form and populates standard data
        /// </summary>
        public frmPeriods()
        {
            InitializeComponent();
            InitialiseDataGrid();
            InitialisePeriodSets();
        }

        /// <summary>
        /// Reads period data from XML file into array list 
        /// </summary>
        /// 
        private void InitialisePeriodSets()
        {
            Periods = new Hashtable();
            PeriodSets = new ArrayList();

            // hide presets group box
            grpPresets.Visible = false;

            // create file reader
            XmlTextReader xmlReader = null;
            try
            {
                StreamReader reader = new StreamReader(Path.Combine(Application.StartupPath, "PeriodData.xml"));
                xmlReader = new XmlTextReader(reader);
                // With no resolver, external entities and DTDs referenced by the data file are not
                // fetched.
                xmlReader.XmlResolver = null;
                string SetName;
                ArrayList Periods_in_current_set;

                // read and load Xml
                while (xmlReader.Read())
                {
                  
                    // Period lookups for a set go through the Periods table, so every Period must
                    // appear in the file before any Set that refers to its id. A duplicate id
                    // makes Hashtable.Add throw, and the catch below reports it.
                    switch (xmlReader.LocalName)
                    {
                        case "Period":
                            Periods.Add(xmlReader.GetAttribute("id"), new NamedPeriod(xmlReader.GetAttribute("name"), xmlReader.GetAttribute("value")));
                            break;
                        case "Set":
                            SetName = xmlReader.GetAttribute("name");
                            Periods_in_current_set = new ArrayList();

                            // This inner loop reads the set's children. It stops at the first end
                            // element, so PeriodRef entries must be empty elements or the set
                            // closes early.
                            while (xmlReader.Read())
                            {
                                if (xmlReader.NodeType == XmlNodeType.EndElement)
                                {
                                    PeriodSets.Add(new PeriodList(SetName, (NamedPeriod[])Periods_in_current_set.ToArray(typeof(NamedPeriod))));
                                    break;
                                }

                                if (xmlReader.LocalName == "PeriodRef")
                                {
                                    // An idref with no matching Period adds a null entry to the
                                    // set.
                                    Periods_in_current_set.Add((NamedPeriod)Periods[xmlReader.GetAttribute("idref")]);
                                }
                            }

                            break;
                    }
                }

                // populate combobox
                cboPresets.Items.Clear();
                foreach (PeriodList s in PeriodSets)
                {
                    cboPresets.Items.Add(s);
                }

                // The presets group stays hidden unless at least one set loaded, so the Add button
                // can never run with no selected item.
                if (cboPresets.Items.Count > 0)
                {
                    cboPresets.SelectedIndex = 0;
                    grpPresets.Visible = true;
                }
            }
            catch (Exception ex)
            {
                // Any read or parse failure lands here. The grid keeps working, but no presets are
                // offered.
                MessageBox.Show("There was an error reading refernce period data from " + Path.Combine(Application.StartupPath, "PeriodData.xml") + "\r\n" + ex.Message);
            }
            finally
            {
                // Closing the xml reader closes the file under it.
                if (xmlReader != null)
                    xmlReader.Close();
            }
        }

        /// <summary>
        /// Retrieves period data from form as a typed set
        /// </summary>
        /// <returns>Typed set of period data PeriodList</returns>
        public PeriodList GetPeriodList()
        {
            // Returned with no periods when validation fails.
            PeriodList result = new PeriodList("");

            int NumRows;

            if (CheckPeriodCells(out NumRows))
            {
                // Row 0 is always the input drive. Column 2 is the EquivPeriod value in days that
                // CheckPeriodCells has just written.
                result.InputPeriod = Convert.ToDouble(dgPeriods.Rows[0].Cells[2].Value);
                // NumRows counts named rows including the input row. Named rows are assumed to run
                // without gaps from row 1, and the unnamed new-row placeholder is not counted.
                NumRows--;
                NamedPeriod[] r = new NamedPeriod[NumRows];
                for (int i = 0; i < NumRows; i++)
                {
                    r[i] = new NamedPeriod(dgPeriods.Rows[i + 1]);
                }
                result.Periods = r;
            }

            return result;
        }

        /// <summary>
        /// Sets the result columns in dgPeriods for a target
        /// </summary>
        /// <param name="TargetIndex">Zero based target index (the grid row after the input drive row)</param>
        /// <param name="Result">Computed gearing result for the target</param>
        /// <param name="ReferencePeriod">Elongated period representing input drive period for both calculated periods</param>
        public void AddResultForTarget(int TargetIndex, ResultRow Result, double ReferencePeriod)
        {

            PeriodUtils pu = new PeriodUtils();

            PeriodUnit targetUnit;

            // The offset of 1 skips the input drive row.
            DataGridViewRow Row = dgPeriods.Rows[TargetIndex + 1];

            // get target in days
            double target = pu.ConvertPeriod(dgPeriods.Rows[TargetIndex + 1].Cells[1].Value.ToString(), out targetUnit);
            
            // calc period and percentage stage gearing error
            double calculatedPeriod = ReferencePeriod / Result.TransmissionRatio * (Result.ReverseSense ? -1.0 : 1.0);
            Row.Cells["CalculatedPeriod"].Value = pu.FormatPeriod(calculatedPeriod, targetUnit);
            Row.Cells["PCError"].Value = (100.0 * (calculatedPeriod - target) / target).ToString();

            Row.Cells["GearSpec"].Value = Result.Pair1 + " x " + Result.Pair2;
            Row.Cells["Idler"].Value = Result.Idler;
        }



        /// <summary>
        /// Adds row 0 to dgPeriods setting default values
        /// </summary>
        private void InitialiseDataGrid()
        {
            dgPeriods.Rows.Clear();
            dgPeriods.Rows.Add(new string[] { "Input Drive", "365.256" });
        }

        /// <summary>
        /// Clears grid results
        /// </summary>
        public void ClearResults()
        {
            foreach (DataGridViewRow Row in dgPeriods.Rows)
            {
                Row.Cells["CalculatedPeriod"].Value = "";
                Row.Cells["PCError"].Value = "";
                Row.Cells["GearSpec"].Value = "";
                // Idler is a checkbox column, so it is reset to false rather than an empty string.
                Row.Cells["Idler"].Value = false;
            }
        }

        /// <summary>
        /// Validates user data in first two cells of all rows in dgPeriods
        /// </summary>
        /// <returns>True if all data is sensible</returns>
        private bool CheckPeriodCells(out int rows)
        {
            bool result = false;
            PeriodUtils pu = new PeriodUtils();
            rows = 0;
            // EndEdit commits the cell being edited so that its text is validated too.
            dgPeriods.EndEdit();
            try
            {
                PeriodUnit unused;
                for (int i = 0; i < dgPeriods.Rows.Count; i++)
                {
                    // Rows with no name, including the new-row placeholder, are skipped and not
                    // counted.
                    if (dgPeriods.Rows[i].Cells[0].Value != null)
                    {
                        dgPeriods.Rows[i].Cells["EquivPeriod"].Value = pu.ConvertPeriod(dgPeriods.Rows[i].Cells[1].Value.ToString(), out unused);
                        rows++;
                    }
                }

                // This is reached only if every named row converted without throwing.
                result = true;
            }
            catch
            {
                MessageBox.Show("NB: Target Periods must either be valid numbers of days or a valid number followed by \"h\",\"d\" or \"y\" for hours, days or years respectively");
            }
           
            return result;
        }

        /// <summary>
        /// Warns the user if they try to delete the input drive row
        /// </summary>
        private void dgPeriods_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (e.Row.Index == 0)
            {
                MessageBox.Show("The input drive row cannot be deleted");
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Validates data on form closure
        /// </summary>
        private void frmPeriods_FormClosing(object sender, FormClosingEventArgs e)
        {
            int rows;

            // Closing is refused while any target period cannot be parsed.
            e.Cancel = !CheckPeriodCells(out rows);
        }


        /// <summary>
        /// Saves grid as a CSV file
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dlgSave.ShowDialog() == DialogResult.OK)
            {
                DataGridViewUtils dgu = new DataGridViewUtils();
                dgu.SaveAsCSV(ref dgPeriods, dlgSave.FileName);
            }

        }

        /// <summary>
        /// Adds period data to grid from combobox
        /// </summary>
        private void btnAddPreset_Click(object sender, EventArgs e)
        {
            PeriodList PL = (PeriodList)cboPresets.SelectedItem;
            for (int i = 0; i < PL.Periods.Length; i++)
            {
                dgPeriods.Rows.Add(new String[] { PL.Periods[i].Name, PL.Periods[i].FormattedValue });
            }
        }

        /// <summary>
        /// Clears all data from dgPeriods except input which is reset to default 
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            InitialiseDataGrid();
        }

        /// <summary>
        /// Clears calulated period on edit of period data
        /// </summary>
        private void dgPeriods_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The stale equivalent value is blanked so it cannot be mistaken for the new entry
            // until the next validation.
            dgPeriods.Rows[e.RowIndex].Cells["EquivPeriod"].Value = "";
        }
    }

}

/*
 * Displays stored gear result sets side by side in a read-only grid, with four columns per set: A,
 * B, R and Err. Sets are added with AddResults, and every change rebuilds the grid through
 * UpdateGrid. UpdateGrid asks each ResultSet for its filtered lists and pads shorter sets with
 * blanks and zeros. Double-clicking a cell refilters all shown sets by that value, and the delete
 * group removes sets by index. In pick mode only one set is shown, and a row header double-click
 * or AutoPickIf1Row builds a ResultRow that the caller reads from PickedResultRow. Closing the
 * form resets pick mode and filtering, and Load clears the previous pick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CompoundGearCalculator
{
	public class frmAnalyse : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.DataGridView data;
		private System.Windows.Forms.Button btnClearFilter;
		private System.Windows.Forms.Button btnClearAllSets;
		private System.Windows.Forms.NumericUpDown numSet;
		private System.Windows.Forms.Button btnDeleteSet;
		private System.Windows.Forms.GroupBox grpDelete;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.SaveFileDialog dlgSave;
		/// <summary>
		/// Holds ResultSet objects in the order they were added; an item's index is the set number
		/// shown in headers and used by numSet and PickIndex.
		/// </summary>
		private System.Collections.ArrayList allResults;
		/// <summary>
		/// Last filter applied, with its type on the next line, so deleting a set can redraw the
		/// same filtered view.
		/// </summary>
		private string lastFilter;
		private FilterType lastFilterType;
		private ResultRow PickedRow;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			var cellStyle = new DataGridViewCellStyle();
			this.data = new System.Windows.Forms.DataGridView();
			this.btnClearFilter = new System.Windows.Forms.Button();
			this.btnClearAllSets = new System.Windows.Forms.Button();
			this.numSet = new System.Windows.Forms.NumericUpDown();
			this.btnDeleteSet = new System.Windows.Forms.Button();
			this.grpDelete = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.dlgSave = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)this.data).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numSet).BeginInit();
			this.grpDelete.SuspendLayout();
			this.SuspendLayout();
			//
			//data
			//
			this.data.AllowUserToAddRows = false;
			this.data.AllowUserToDeleteRows = false;
			this.data.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Control;
			cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.True;
			this.data.ColumnHeadersDefaultCellStyle = cellStyle;
			this.data.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			cellStyle = new DataGridViewCellStyle();
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Window;
			cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.data.DefaultCellStyle = cellStyle;
			this.data.Location = new System.Drawing.Point(9, 36);
			this.data.Name = "data";
			this.data.ReadOnly = true;
			cellStyle = new DataGridViewCellStyle();
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Control;
			cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			cellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
			cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			cellStyle.WrapMode = DataGridViewTriState.True;
			this.data.RowHeadersDefaultCellStyle = cellStyle;
			this.data.Size = new System.Drawing.Size(646, 500);
			this.data.TabIndex = 0;
			this.data.CellDoubleClick += data_CellDoubleClick;
			this.data.RowHeaderMouseDoubleClick += data_RowHeaderMouseDoubleClick;
			//
			//btnClearFilter
			//
			this.btnClearFilter.Enabled = false;
			this.btnClearFilter.Location = new System.Drawing.Point(127, 7);
			this.btnClearFilter.Name = "btnClearFilter";
			this.btnClearFilter.Size = new System.Drawing.Size(100, 24);
			this.btnClearFilter.TabIndex = 1;
			this.btnClearFilter.Text = "Clear Filter";
			this.btnClearFilter.UseVisualStyleBackColor = true;
			this.btnClearFilter.Click += btnClearFilter_Click;
			//
			//btnClearAllSets
			//
			this.btnClearAllSets.Location = new System.Drawing.Point(141, 10);
			this.btnClearAllSets.Name = "btnClearAllSets";
			this.btnClearAllSets.Size = new System.Drawing.Size(85, 23);
			this.btnClearAllSets.TabIndex = 2;
			this.btnClearAllSets.Text = "Clear All Data";
			this.btnClearAllSets.UseVisualStyleBackColor = true;
			this.btnClearAllSets.Click += btnClearAllSets_Click;
			//
			//numSet
			//
			this.numSet.Location = new System.Drawing.Point(84, 11);
			this.numSet.Name = "numSet";
			this.numSet.Size = new System.Drawing.Size(36, 20);
			this.numSet.TabIndex = 3;
			//
			//btnDeleteSet
			//
			this.btnDeleteSet.Location = new System.Drawing.Point(7, 10);
			this.btnDeleteSet.Name = "btnDeleteSet";
			this.btnDeleteSet.Size = new System.Drawing.Size(71, 23);
			this.btnDeleteSet.TabIndex = 4;
			this.btnDeleteSet.Text = "Delete Set #";
			this.btnDeleteSet.UseVisualStyleBackColor = true;
			this.btnDeleteSet.Click += btnDeleteSet_Click;
			//
			//grpDelete
			//
			this.grpDelete.Controls.Add(this.numSet);
			this.grpDelete.Controls.Add(this.btnDeleteSet);
			this.grpDelete.Controls.Add(this.btnClearAllSets);
			this.grpDelete.Location = new System.Drawing.Point(250, -3);
			this.grpDelete.Name = "grpDelete";
			this.grpDelete.Size = new System.Drawing.Size(232, 35);
			this.grpDelete.TabIndex = 5;
			this.grpDelete.TabStop = false;
			//
			//label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "dbl click cells to filter";
			//
			//btnSave
			//
			this.btnSave.Location = new System.Drawing.Point(579, 7);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 24);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save as CSV";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += btnSave_Click;
			//
			//dlgSave
			//
			this.dlgSave.DefaultExt = "csv";
			this.dlgSave.Filter = "*.csv|*.csv";
			//
			//frmAnalyse
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(661, 542);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.grpDelete);
			this.Controls.Add(this.btnClearFilter);
			this.Controls.Add(this.data);
			this.Name = "frmAnalyse";
			this.Text = "frmAnalyse";
			this.Load += frmAnalyse_Load;
			this.FormClosing += frmAnalyse_FormClosing;
			((System.ComponentModel.ISupportInitialize)this.data).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numSet).EndInit();
			this.grpDelete.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// -1 shows every set with the delete controls visible; any other value is the index of the
		/// single set being picked from.
		/// </summary>
		private int PickIndex = -1;
		/// <summary>
		/// Set to false by the forced-filter SetPickMode and restored to true only when the form
		/// closes, so Clear does not re-enable filtering.
		/// </summary>
		private bool AllowFilter = true;
		public frmAnalyse()
		{
			InitializeComponent();
			this.Clear();
		}

		/// <summary>
		/// Leaves AllowFilter and PickedRow unchanged.
		/// </summary>
		public void Clear()
		{
			this.allResults = new System.Collections.ArrayList();
			this.lastFilter = "";
			this.lastFilterType = FilterType.None;
			this.data.Rows.Clear();
			this.data.ColumnCount = 0;
			this.PickIndex = -1;
			this.btnClearFilter.Enabled = false;
		}

		public System.Collections.ArrayList AllResults {
			get { return allResults; }
		}

		/// <summary>
		/// Redraws unfiltered and limits numSet to valid indices; for example, three sets give a
		/// range of 0 to 2.
		/// </summary>
		public void AddResults(ResultSet results)
		{
			allResults.Add(results);
			UpdateGrid("", FilterType.None);
			numSet.Minimum = 0;
			numSet.Maximum = allResults.Count - 1;
		}

		public void SetPickMode(int ResultIndex)
		{
			// An index past the end falls back to -1, which shows all sets rather than failing.
			if (ResultIndex >= allResults.Count)
				ResultIndex = -1;
			PickIndex = ResultIndex;
			SetUIForMode();
			this.UpdateGrid("", FilterType.None);
		}

		public void SetPickMode(int ResultIndex, string ForceFilter, FilterType ForceFilterType)
		{
			// Filtering is disabled before the grid is drawn, so the forced filter cannot be
			// replaced by a double-click; the grid is built unfiltered first, then again with the
			// forced filter.
			AllowFilter = false;
			SetPickMode(ResultIndex);
			btnClearFilter.Enabled = false;
			UpdateGrid(ForceFilter, ForceFilterType);
		}
		private void SetUIForMode()
		{
			grpDelete.Visible = (PickIndex == -1);
		}
		/// <summary>
		/// Picks only in pick mode when exactly one row remains. A and B are read as text and R and
		/// Err as doubles, while idler and reverse sense come from the picked set. Closing is left
		/// to the caller.
		/// </summary>
		public bool AutoPickIf1Row()
		{
			bool Result = false;
			if (data.RowCount == 1 && PickIndex > -1) {
				// select one row for returning
				DataGridViewRow myrow = data.Rows[0];
				PickedRow = new ResultRow(myrow.Cells[0].Value.ToString(), myrow.Cells[1].Value.ToString(), ((ResultSet)allResults[PickIndex]).IdlerRequired, Convert.ToDouble(myrow.Cells[2].Value), ((ResultSet)allResults[PickIndex]).ReverseSense, Convert.ToDouble(myrow.Cells[3].Value));
				Result = true;
			}
			return Result;
		}

		// if this analyser was called on pick on of the results, this will return the row selected
		public ResultRow PickedResultRow {
			get { return PickedRow; }
		}

		private void UpdateGrid(string Filter, FilterType fType)
		{
			// add a filter so that we only see the sets that match the criteria entered
			// get the column data that matches the filter of every saved result
			// add that data in a horizontal way for each results set
			ArrayList Pair1Filt;
			ArrayList Pair2Filt;
			ArrayList RatioFilt;
			ArrayList ErrorFilt;

			ArrayList[] ResultSets;
			ArrayList ResultsWithFilter = new ArrayList();
			string ResultsSetStr;
			int rowCount = 0;
			// Recorded before drawing so btnDeleteSet_Click can reapply it.
			lastFilterType = fType;
			lastFilter = Filter;

			data.Rows.Clear();
			if (PickIndex == -1) {
				data.ColumnCount = 4 * this.allResults.Count;
			} else {
				data.ColumnCount = 4;
			}
			for (int Set = 0; Set < data.ColumnCount / 4; Set++) {
				int RealSet;
				if (PickIndex == -1) {
					RealSet = Set;
				} else {
					RealSet = PickIndex;
				}
				((ResultSet)this.allResults[RealSet]).FilterInfo(Filter, fType, out Pair1Filt, out Pair2Filt, out RatioFilt, out ErrorFilt);

				ResultSets = new ArrayList[] { Pair1Filt, Pair2Filt, RatioFilt, ErrorFilt };
				ResultsWithFilter.Add(ResultSets);
				// The grid gets as many rows as the longest filtered set; for example, sets with 5
				// and 3 matches give 5 rows, and the shorter set is padded.
				rowCount = System.Math.Max(rowCount, ResultSets[1].Count);

				ResultsSetStr = "Set " + RealSet.ToString() + " ";
				this.data.Columns[4 * Set].Name = ResultsSetStr + "A";
				this.data.Columns[4 * Set + 1].Name = ResultsSetStr + "B";
				this.data.Columns[4 * Set + 2].Name = ResultsSetStr + "R";
				this.data.Columns[4 * Set + 3].Name = ResultsSetStr + "Err";
				this.data.Columns[4 * Set].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				this.data.Columns[4 * Set + 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				this.data.Columns[4 * Set + 2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				this.data.Columns[4 * Set + 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
				// Typed double to match the doubles stored in these cells.
				this.data.Columns[4 * Set + 2].ValueType = typeof(double);
				this.data.Columns[4 * Set + 3].ValueType = typeof(double);
			}
			for (int Row = 0; Row < rowCount; Row++) {
				object[] NewRow = new object[4 * allResults.Count];
				for (int Set = 0; Set < data.ColumnCount / 4; Set++) {
					// Rows beyond this set's matches get empty text and 0.0 so every row has a
					// value in every column.
					if (((ArrayList[])ResultsWithFilter[Set])[0].Count > Row) {
						NewRow[Set * 4] = ((ArrayList[])ResultsWithFilter[Set])[0][Row].ToString();
						NewRow[Set * 4 + 1] = ((ArrayList[])ResultsWithFilter[Set])[1][Row].ToString();
						NewRow[Set * 4 + 2] = Convert.ToDouble(((ArrayList[])ResultsWithFilter[Set])[2][Row]);
						NewRow[Set * 4 + 3] = Convert.ToDouble(((ArrayList[])ResultsWithFilter[Set])[3][Row]);
					} else {
						NewRow[Set * 4] = "";
						NewRow[Set * 4 + 1] = "";
						NewRow[Set * 4 + 2] = 0.0;
						NewRow[Set * 4 + 3] = 0.0;
					}
				}
				data.Rows.Add(NewRow);
			}
		}

		private void data_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// ignore double clicks to column headers
			if (AllowFilter) {
				if (e.RowIndex < 0)
					return;

				btnClearFilter.Enabled = true;
				// Column index maps to a set and a slot within it; for example, column 7 gives Set
				// 1, Val 3, the Err column, which filters by MaxTransmissionError.
				int Set = e.ColumnIndex / 4;
				int Val = e.ColumnIndex - Set * 4;
				if (Val >= 0) {

					var columnFilterTypes = new FilterType[] {
						FilterType.Pair1,
						FilterType.Pair2,
						FilterType.None,
						FilterType.MaxTransmissionError
					};

					var fType = columnFilterTypes[Val];
					// Only A, B and Err can filter. The R slot holds None, so a
					// double-click there does nothing.
					if (fType != FilterType.None) {
						// The clicked cell's text becomes the filter for every displayed set, not
						// only the clicked one.
						this.UpdateGrid(data.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), fType);
					}
				}
			}
		}
		private void btnClearFilter_Click(object sender, System.EventArgs e)
		{
			btnClearFilter.Enabled = false;
			this.UpdateGrid("", FilterType.None);
		}

		private void btnClearAllSets_Click(object sender, System.EventArgs e)
		{
			// Owner must be a frmMain, or the cast throws before the form closes.
			allResults = new System.Collections.ArrayList();
			data.Rows.Clear();
			((frmMain)this.Owner).ResetAnalyserButtons();
			this.Close();
		}
		private void btnDeleteSet_Click(object sender, System.EventArgs e)
		{
			// A maximum of 0 means one set is left, so deleting it is treated as clearing
			// everything.
			if (numSet.Maximum == 0) {
				btnClearAllSets_Click(null, null);
				return;
			}
			allResults.RemoveAt((int)numSet.Value);
			numSet.Maximum = allResults.Count - 1;
			UpdateGrid(lastFilter, lastFilterType);
		}
		private void data_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Ignored outside pick mode. Builds the same ResultRow as AutoPickIf1Row from the
			// clicked row, then closes so the caller can read it.
			if (PickIndex > -1) {
				DataGridViewRow myrow = data.Rows[e.RowIndex];
				PickedRow = new ResultRow(myrow.Cells[0].Value.ToString(), myrow.Cells[1].Value.ToString(), ((ResultSet)allResults[PickIndex]).IdlerRequired, Convert.ToDouble(myrow.Cells[2].Value), ((ResultSet)allResults[PickIndex]).ReverseSense, Convert.ToDouble(myrow.Cells[3].Value));
				this.Close();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Saves the grid as currently shown, including the active filter and any padding rows.
			if (dlgSave.ShowDialog() == DialogResult.OK) {
				var dgvu = new DataGridViewUtils();
				dgvu.SaveAsCSV(ref this.data, dlgSave.FileName);
			}
		}

		private void frmAnalyse_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Resets pick mode so the next showing starts as a plain viewer; PickedRow is kept for
			// the caller to read.
			PickIndex = -1;
			AllowFilter = true;
			SetUIForMode();
		}

		private void frmAnalyse_Load(object sender, EventArgs e)
		{
			// Cleared on each load so closing without picking leaves PickedResultRow null.
			PickedRow = null;
		}

	}
}

using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace CompoundGearCalculator {
	/// <summary>
	/// Utility methods to handle Datagridview data.
	/// </summary>
	public class DataGridViewUtils {
		/// <summary>
		/// Converts a grid to csv data.
		/// </summary>
		/// <param name="Data">DatagridView to export.</param>
		/// <returns>String to write in csv format.</returns>
		public string ConvertToCSV(ref DataGridView Data) {
			StringBuilder sb = new StringBuilder();
			// Assumes at least one column. Values are not quoted, so a comma inside a cell shifts
			// the later columns.
			sb.Append(Data.Columns[0].HeaderText);
			for(int i =1; i<Data.ColumnCount; i++) {
				sb.Append ("," + Data.Columns[i].HeaderText);
			}

			sb.Append("\r\n");
			foreach(DataGridViewRow r in Data.Rows) {
				// Null cells become empty fields so every line keeps the same column count.
				if(r.Cells[0].Value != null) sb.Append(r.Cells[0].Value.ToString());
				for(int i =1; i< Data.ColumnCount; i++) {
					sb.Append(",");
					if(r.Cells[i].Value != null) sb.Append(r.Cells[i].Value.ToString());
				}
				sb.Append("\r\n");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Saves the data to a csv file.
		/// </summary>
		/// <param name="Data">Datagridview</param>
		/// <param name="FileName">File to save.</param>
		public void SaveAsCSV(ref DataGridView Data, string FileName) {
			using (StreamWriter w = new StreamWriter(FileName)) {
				w.Write(ConvertToCSV(ref Data));
			}
		}

	}
}

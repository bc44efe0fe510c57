using System.Windows.Forms;

namespace CompoundGearCalculator {
	/// <summary>
	/// A pair of named periods, for generic use.
	/// </summary>
	public class NamedPeriod {

		/// <summary>
		/// Value is always in days whatever unit FormattedValue was written in.
		/// </summary>
		private string name;
		private double _value;
		private string formattedValue;

		#region Properties

		/// <summary>
		/// Pair's name.
		/// </summary>
		public string Name {
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Formatted value (unit is d, h or y).
		/// </summary>
		public string FormattedValue {
			get { return formattedValue; }
			set { formattedValue = value; }
		}

		/// <summary>
		/// Numerical value (unit is always d)
		/// </summary>
		public double Value {
			get { return _value; }
			set { _value = value; }
		}

		#endregion

		/// <summary>
		/// NamedPeriod default constructor.
		/// </summary>
		/// <param name="Name">Name of the period.</param>
		/// <param name="FormattedValue">Period value in formatted string.</param>
		public NamedPeriod(string Name, string FormattedValue) {
			// Throws if the period string is empty or not numeric once its unit letter is removed.
			PeriodUtils pu = new PeriodUtils();
			name = Name;
			formattedValue = FormattedValue;
			PeriodUnit unitIgnore;
			_value = pu.ConvertPeriod(formattedValue, out unitIgnore);
		}

		/// <summary>
		/// Builds a NamedPeriod from a DataGridViewRow, suitable to be built up from
		/// various datagridviews.
		/// </summary>
		/// <param name="r"></param>
		public NamedPeriod(DataGridViewRow r) {
			PeriodUtils pu = new PeriodUtils();
			// Expects the name in the first cell and the formatted period in the second; a null
			// cell throws.
			name = r.Cells[0].Value.ToString();
			formattedValue = r.Cells[1].Value.ToString();
			PeriodUnit unitIgnore;
			_value = pu.ConvertPeriod(formattedValue, out unitIgnore);
		}
	}
}

using System;

namespace CompoundGearCalculator {
	/// <summary>
	/// A list of NamedPeriods.
	/// </summary>
	public class PeriodList {

		/// <summary>
		/// Periods stays null when built with the name-only constructor, so callers must check
		/// before use.
		/// </summary>
		private double inputPeriod;
		private NamedPeriod[] periods;
		private string listName;

		#region Properties

		/// <summary>
		/// Original input period.
		/// </summary>
		public double InputPeriod {
			get { return inputPeriod; }
			set { inputPeriod = value; }
		}

		/// <summary>
		/// Periods as array
		/// </summary>
		public NamedPeriod[] Periods {
			get { return periods; }
			set { periods = value; }
		}

		#endregion Properties

		/// <summary>
		/// Displays the contained period's name instead of type
		/// </summary>
		public override string ToString() {
			// Lets list controls show the list name.
			return listName;
		}


		/// <summary>
		/// PeriodList default constructor.
		/// </summary>
		/// <param name="ListName">List name</param>
		/// <param name="Periods">List of NamedPeriods.</param>
		public PeriodList(string ListName, NamedPeriod[] Periods) {
			listName = ListName;
			periods = Periods;
		}


		/// <summary>
		/// PeriodList constructor builds list out of
		/// arrays of names and formatted period strings.
		/// </summary>
		/// <param name="ListName">List name</param>
		/// <param name="PeriodNames">Array of period names.</param>
		/// <param name="FormattedPeriods">Array of formatted periods.</param>
		public PeriodList(string ListName, string[] PeriodNames, string[] FormattedPeriods) {
			listName = ListName;
			// FormattedPeriods must be at least as long as PeriodNames, otherwise the loop runs
			// past its end.
			periods = new NamedPeriod[PeriodNames.Length];
			for(int i = 0; i< periods.Length; i++) {
				// Each entry parses its period at once, so one malformed string stops the whole
				// list.
				periods[i] = new NamedPeriod(PeriodNames[i], FormattedPeriods[i]);
			}
		}


		/// <summary>
		/// Creates a blank period list by just specifying its name.
		/// </summary>
		/// <param name="ListName">List Name.</param>
		public PeriodList(string ListName) {
			listName = ListName;
		}
	}
}

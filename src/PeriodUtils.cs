using System;

namespace CompoundGearCalculator {
	/// <summary>
	/// Converts periods from one to another.
	/// </summary>
	public class PeriodUtils {

		/// <summary>
		/// Converts a formatted period (h, d or y) to day period.
		/// </summary>
		/// <param name="Period">Formatted period.</param>
		/// <returns>Period in days.</returns>
		public double ConvertPeriod(string Period, out PeriodUnit InputUnit) {
			// The last character picks the unit; with no h, d or y suffix the number is taken as
			// days, e.g. "36" is 36 days.
			double val = 0;
			Period = Period.Trim();
			// An empty or blank string throws here, since there is no last character.
			switch(Period[Period.Length-1]) {
				case 'h':
					InputUnit = PeriodUnit.Hour;
					Period = Period.Substring(0,Period.Length-1).Trim();
					break;
				case 'y':
					InputUnit = PeriodUnit.Year;
					Period = Period.Substring(0,Period.Length-1).Trim();
					break;
				case 'd':
					InputUnit = PeriodUnit.Day;
					Period = Period.Substring(0,Period.Length-1).Trim();
					break;
				default:
					InputUnit = PeriodUnit.Day;
					break;
			}

			val = Convert.ToDouble(Period);
			switch(InputUnit) {
				case PeriodUnit.Hour:
					// Example: "36h" becomes 1.5 days; "2y" becomes 730.512726 days.
					val = val/24;
					break;
				case PeriodUnit.Year:
					val = val * Utils.EARTH_YEAR;
					break;
			}
			return val;
		}


		/// <summary>
		/// Converts day period to a specified unit
		/// </summary>
		/// <param name="Period">Period in days.</param>
		/// <param name="OutputUnit">Unit to express the period.</param>
		/// <returns>Period as single string.</returns>
		public string FormatPeriod(double Period, PeriodUnit OutputUnit) {
			// An unknown unit returns an empty string.
			string sOutput = "";
			switch(OutputUnit) {
				case PeriodUnit.Hour:
					// Example: 1.5 days as hours gives "36h".
					sOutput = (24*Period)+"h";
					break;
				case PeriodUnit.Day:
					sOutput = Period+"d";
					break;
				case PeriodUnit.Year:
					sOutput = (Period/Utils.EARTH_YEAR)+"y";
					break;
			}
			return sOutput;
		}

	}

}

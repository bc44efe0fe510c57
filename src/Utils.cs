using System;

namespace CompoundGearCalculator {

	public enum GearArrangement {
		SimpleCompound,
		EpicyclicA,
		EpicyclicB
	}

	public enum OrreryCalcType
	{
		CommonDrive,
		SharedPair1,
		Cascaded
	}

	public enum FilterType {
		None,
		Pair1,
		Pair2,
		MaxTransmissionError,
	}

	public enum PeriodUnit {
		Hour,
		Day,
		Year
	}

	/// <summary>
	/// Static utilities
	/// </summary>
	public static class Utils {
		/// <summary>
		/// Days per year used by every year/day conversion.
		/// </summary>
		public const double EARTH_YEAR = 365.256363;

		/// <summary>
		/// Checks whether a string can be converted to valid double.
		/// </summary>
		/// <param name="text">Any string.</param>
		/// <param name="converted">Converted double if true.</param>
		/// <returns>Valid string or blank.</returns>
		public static string ValidateDoubleString(string text, bool abs, out double converted, out bool ok)
		{
			// Throws on a null text. Returns the value reformatted, so "  -3.50 " with abs becomes
			// "3.5".
			text = text.Trim();
			ok = false;
			try {
				converted = Convert.ToDouble(text);
				if(abs)converted = Math.Abs(converted);
				text = converted.ToString();
				ok =true;
				return text;
			}
			catch {
				text = "";converted = 0;
				return text;
			}
		}
	}
}

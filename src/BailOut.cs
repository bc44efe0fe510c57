using System;

namespace CompoundGearCalculator {
	/// <summary>
	/// BailOut exception
	/// </summary>
	public class BailOut : Exception {
		/// <summary>
		/// Carries no message or data; it only signals that the run should stop.
		/// </summary>
		public BailOut() { }
	}
}

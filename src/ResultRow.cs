using System;

namespace CompoundGearCalculator {
	/// <summary>
	/// Holds information for a single row of result.
	/// </summary>
	public class ResultRow {

		/// <summary>
		/// An immutable snapshot of one solution; it holds no link back to the ResultSet it came
		/// from.
		/// </summary>
		private double ratio;
		private double error;
		private string pair1;
		private string pair2;
		private bool idler;
		private bool reverseSense;

		#region Properties
	
		/// <summary>
		/// String representation of first pair.
		/// </summary>
		public string Pair1 { get { return pair1; } }

		/// <summary>
		/// String representation of second pair.
		/// </summary>
		public string Pair2 { get { return pair2; } }

		/// <summary>
		/// Transmission ratio.
		/// </summary>
		public double TransmissionRatio { get { return ratio; } }

		/// <summary>
		/// Transmission error.
		/// </summary>
		public double Error { get { return error; } }

		/// <summary>
		/// Idler required?
		/// </summary>
		public bool Idler { get { return idler; } }

		/// <summary>
		/// Reverse intput-output sense?
		/// </summary>
		public bool ReverseSense { get { return reverseSense; } }
		#endregion

		/// <summary>
		/// ResultRow constructor.
		/// </summary>
		/// <param name="Pair1">First pair as x/y</param>
		/// <param name="Pair2">Second pair as x/y</param>
		/// <param name="Idler">Is idler required?</param>
		/// <param name="TransmissionRatio">TransmissionRatio</param>
		/// <param name="ReverseSense">Reverse sense of rotation?</param>
		/// <param name="Error">Transmission Error</param>
		public ResultRow(
			string Pair1,
			string Pair2,
			bool Idler,
			double TransmissionRatio,
			bool ReverseSense,
			double Error) {

				// Pairs arrive preformatted as gear/pinion text, e.g. "60/12"; they are stored as
				// given.
				pair1 = Pair1;
				pair2 = Pair2;
				idler = Idler;
				this.ratio = TransmissionRatio;
				this.reverseSense = ReverseSense;
				this.error = Error;
		}
	}
}

using System;
using System.Collections;

namespace CompoundGearCalculator {
	/// <summary>
	/// Holds a list of results for a compound gear calculation.
	/// </summary>
	public class ResultSet {

		/// <summary>
		/// The six lists are parallel: entry i of each describes the same solution, so they must
		/// always grow and shrink together.
		/// </summary>
		private ArrayList pinion1;
		private ArrayList pinion2;
		private ArrayList gear1;
		private ArrayList gear2;
		private ArrayList transmissionErrors;
		private ArrayList transmissionRatio;
		/// <summary>
		/// Idler and reverse flags apply to the whole set, not to single rows.
		/// </summary>
		private bool idlerRequired;
		private bool reverse;
		private string name;

		#region Properties

		/// <summary>
		/// The number of possible results.
		/// </summary>
		public int Length {
			// Counts pinion1 only, relying on all lists having equal length.
			get { return pinion1.Count; }
		}

		/// <summary>
		/// List of 1st pinion teeth.
		/// </summary>
		public ArrayList Pinion1 {
			get { return pinion1; }
		}

		/// <summary>
		/// List of 1st gear teeth.
		/// </summary>
		public ArrayList Gear1 {
			get { return gear1; }
		}

		/// <summary>
		/// List of 2nd pinion teeth.
		/// </summary>
		public ArrayList Pinion2 {
			get { return pinion2; }
		}

		/// <summary>
		/// List of 2nd gear teeth.
		/// </summary>
		public ArrayList Gear2 {
			get { return gear2; }
		}

		/// <summary>
		/// List of transmission ratios.
		/// </summary>
		public ArrayList TransmissionRatio {
			get { return transmissionRatio; }
		}


		/// <summary>
		/// Indicates whether gear setup will cause an inverted transmission sense
		/// between input and output gears due to additional idlers.
		/// </summary>
		public bool ReverseSense {
			get { return reverse; }
		}


		/// <summary>
		/// List of transmission errors.
		/// </summary>
		public ArrayList TransmissionErrors {
			get { return transmissionErrors; }
		}


		/// <summary>
		/// Indicates whether an idler is required to mesh the gears together.
		/// </summary>
		public bool IdlerRequired {
			get { return idlerRequired; }
		}


		/// <summary>
		/// Optional name, can be shown in the result grid.
		/// </summary>
		public string Name {
			get { return name; }
			set { name = value; }
		}


		/// <summary>
		/// Gets the minimum transmission error from the set.
		/// </summary>
		public double MinError {
			get {
				// Starts at 100000, so an empty set reports 100000 rather than zero; errors above
				// that are never reported.
				double mini = 100000;
				for(int i = 0; i<transmissionErrors.Count; i++) {
					if((double)transmissionErrors[i] < mini)mini =
						(double)transmissionErrors[i];
				}
				return mini;
			}
		}

		#endregion

		/// <summary>
		/// ResultSet default constructor.
		/// </summary>
		public ResultSet() {
			pinion1 = new ArrayList();
			pinion2 = new ArrayList();
			gear1 = new ArrayList();
			gear2 = new ArrayList();
			transmissionErrors = new ArrayList();
			transmissionRatio = new ArrayList();
			idlerRequired = false;
			name = "";
		}


		/// <summary>
		/// ResultSet constructor.
		/// </summary>
		public ResultSet(
			ArrayList p1,
			ArrayList g1,
			ArrayList p2,
			ArrayList g2,
			bool idler,
			ArrayList tr,
			bool reverseSense,
			ArrayList te			) {
				// The lists are stored by reference, so later changes by the caller show up here.
				name = "";
				pinion1 = p1;
				pinion2 = p2;
				gear1 = g1;
				gear2 = g2;
				idlerRequired = idler;
				transmissionErrors = te;
				reverse = reverseSense;
				transmissionRatio = tr;

		}

		/// <summary>
		/// Gets a single row at specified index.
		/// </summary>
		/// <param name="Index">Zero based index.</param>
		/// <returns>Result row.</returns>
		public ResultRow GetRowAt(int Index) {
			// Out of range returns null instead of throwing.
			if(Index < 0 || Index >= gear1.Count) return null;
			// Pairs are written gear/pinion, e.g. gear 60 on pinion 12 gives "60/12".
			return new ResultRow(
				gear1[Index].ToString()+"/"+pinion1[Index].ToString(),
				gear2[Index].ToString()+"/"+pinion2[Index].ToString(),
				idlerRequired,
				Convert.ToDouble(transmissionRatio[Index]),
				reverse,
				Convert.ToDouble(transmissionErrors[Index])
				);
		}


		/// <summary>
		/// Gets a single row at specified index, using filter settings.
		/// </summary>
		/// <param name="Index">Zero based index.</param>
		/// <param name="Filter">Search string.</param>
		/// <param name="fType">Filter type.</param>
		/// <returns>Result row, null if not found.</returns>
		public ResultRow GetRowAt(int Index, string Filter, FilterType fType) {
			// Index is checked against the unfiltered count first; the filtered count is checked
			// again after filtering.
			if(Index < 0 || Index >= gear1.Count) return null;
			
			// Filter must not be null; a blank filter falls back to the unfiltered row.
			Filter = Filter.Trim();
			if(Filter == "") fType = FilterType.None;
			if(fType == FilterType.None) return GetRowAt(Index);
			else {
				ArrayList tmpP1;
				ArrayList tmpP2;
				ArrayList tmpTR;
				ArrayList tmpTE;
				// Rebuilds the whole filtered list on every call, so fetching n rows this way
				// costs n full scans.
				FilterInfo(Filter, fType, out tmpP1, out tmpP2, out tmpTR, out tmpTE);
				if(Index >= tmpP1.Count) return null;

				// Filtered lists hold strings already in gear/pinion form, so no further joining
				// is needed.
				return new ResultRow(
					tmpP1[Index].ToString(),
					tmpP2[Index].ToString(),
					idlerRequired,
					Convert.ToDouble(tmpTR[Index]),
					reverse,
					Convert.ToDouble(tmpTE[Index])
					);
			}
		}


		/// <summary>
		/// Retreives filtered gear ratios.
		/// </summary>
		/// <param name="Filter">Filter string</param>
		/// <param name="fType">Use which field for search.</param>
		/// <param name="Pair1">Pair 1 solutions.</param>
		/// <param name="Pair2">Pair 2 solutions.</param>
		/// <param name="TransmissionRatio">Matching transmission ratios.</param>
		/// <param name="TransmissionError">Matching transmission errors.</param>
		public void FilterInfo(
			string Filter,
			FilterType fType,
			out ArrayList Pair1,
			out ArrayList Pair2,
			out ArrayList TransmissionRatio,
			out ArrayList TransmissionError) {

				// Outputs are always new lists, even when nothing matches.
				Pair1 = new ArrayList();
				Pair2 = new ArrayList();
				TransmissionRatio = new ArrayList();
				TransmissionError = new ArrayList();

				Filter = Filter.Trim();
				if(Filter == "") fType = FilterType.None;

				string pair1, pair2;
				for(int i =0; i<pinion1.Count; i++) {
					// Pair strings are built the same way as GetRowAt so a filter copied from a
					// shown row matches exactly.
					pair1 = gear1[i].ToString() + "/" + pinion1[i].ToString();
					pair2 = gear2[i].ToString() + "/" + pinion2[i].ToString();
					switch(fType) {
							case FilterType.None:
							Pair1.Add(pair1);
							Pair2.Add(pair2);
							TransmissionRatio.Add(transmissionRatio[i].ToString());
							TransmissionError.Add(transmissionErrors[i].ToString());
							break;
							case FilterType.Pair1:
							// Pair filters need an exact string match, spacing included, e.g.
							// "60/12" but not "60 / 12".
							if(pair1 == Filter) {
								Pair1.Add(pair1);
								Pair2.Add(pair2);
								TransmissionRatio.Add(transmissionRatio[i].ToString());
								TransmissionError.Add(transmissionErrors[i].ToString());
							}
							break;						
							case FilterType.Pair2:
							if(pair2 == Filter) {
								Pair1.Add(pair1);
								Pair2.Add(pair2);
								TransmissionRatio.Add(transmissionRatio[i].ToString());
								TransmissionError.Add(transmissionErrors[i].ToString());
							}
							break;
							case FilterType.MaxTransmissionError:
							// Filter must parse as a number or Convert throws; the 1e-15 slack
							// keeps an error equal to the limit from being dropped by rounding.
							if(Convert.ToDouble(transmissionErrors[i]) <= Convert.ToDouble(Filter)+1e-15) {
								Pair1.Add(pair1);
								Pair2.Add(pair2);
								TransmissionRatio.Add(transmissionRatio[i].ToString());
								TransmissionError.Add(transmissionErrors[i].ToString());
							}
							break;
							
						}
				}
		}
	}
}

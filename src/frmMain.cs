/*
 * Finds gear-tooth combinations for a target speed or period ratio and passes the results to the
 * analyser, periods and help dialogs. In Single mode the ratio box, the speed boxes and the period
 * boxes keep each other in step, and Calculate passes the ratio, the tolerance and the tooth
 * limits to Algorithm.Solve2Stage. In Orrery mode CalculateO solves one stage per period from
 * frmPeriods and chooses a row for each stage automatically or by a pick in frmAnalyse. With a
 * shared first pair it first narrows to first pairs that every stage has, then keeps the candidate
 * with the lowest summed error. Refine and Relax scale the tolerance before either calculation is
 * run again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;

namespace CompoundGearCalculator
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		// private members
		private ResultSet results;
		/// <summary>
		/// Created once in the constructor and reused, so results added to the analyser stay there
		/// until it is cleared.
		/// </summary>
		private frmAnalyse fa;
		private frmAppOptions fAO;
		private frmPeriods fP;
		private Help fHelp;
		private EventLog EventLog;

		// private methods
		private void InitialiseAllowedGearSet()
		{
			ddlGearSet.Items.Clear();
			string GearSetName;
			GearSet gs;
			// Each setting whose name starts with "GearSet_" becomes one entry in the drop-down,
			// and its value holds that set's definition.
			foreach(System.Configuration.SettingsPropertyValue mySetting in Properties.Settings.Default.PropertyValues)
			{
				GearSetName = mySetting.Name;
				if (GearSetName.StartsWith("GearSet_"))
				{
					// Removes the 8-character "GearSet_" prefix, so a setting named
					// "GearSet_Small" is listed as "Small".
					GearSetName = GearSetName.Substring(8,GearSetName.Length-8);
					gs = new GearSet(GearSetName, mySetting.PropertyValue.ToString());
					ddlGearSet.Items.Add(gs);
				}
			}
			// With no gear sets, limiting cannot be switched on, because SelectedGearSet would
			// index an empty list.
			if(ddlGearSet.Items.Count ==0)
			{
				chkLimitedGearSet.Enabled = false;
				ddlGearSet.Enabled = false;
			}
			else
			{
				// Setting SelectedIndex raises ddlGearSet_SelectedIndexChanged, which ticks the
				// limit box, so the next line must come after it to leave limiting off.
				ddlGearSet.SelectedIndex = 0;
				chkLimitedGearSet.Checked = false;
			}
		}
		private void InitialiseBasicParameters()
		{
			txtMaxErrPC.Text = Properties.Settings.Default.Default_Tolerance.ToString();
			txtMaxTeeth.Text = Properties.Settings.Default.Default_MaxTeeth.ToString();
			txtMinTeeth.Text = Properties.Settings.Default.Default_MinTeeth.ToString();
		}
		private void InitialiseFromSettings()
		{
			InitialiseBasicParameters();
			InitialiseAllowedGearSet();

		}
		/// <summary>
		/// Simple Compound is the default, and a checked Epicyclic button replaces it; only one
		/// radio button in the group can be checked at a time.
		/// </summary>
		private GearArrangement SelectedGearType()
		{
			GearArrangement selectedArr = GearArrangement.SimpleCompound;
			if (radEpicyclicA.Checked) {selectedArr=GearArrangement.EpicyclicA;}
			if (radEpicyclicB.Checked) {selectedArr=GearArrangement.EpicyclicB;}
			return selectedArr;
		}
		private OrreryCalcType SelectedCalcType()
		{
			OrreryCalcType selectedArr = OrreryCalcType.CommonDrive;
			if (radSharedGears.Checked) {selectedArr=OrreryCalcType.SharedPair1;}
			if (radCascade.Checked) {selectedArr=OrreryCalcType.Cascaded;}
			return selectedArr;
			
		}
		/// <summary>
		/// When limiting is off, a GearSet made with the parameterless constructor is passed
		/// instead of the selected one.
		/// </summary>
		private GearSet SelectedGearSet()
		{
			GearSet selectedGearSet;
			if (chkLimitedGearSet.Checked)
				selectedGearSet = (GearSet)ddlGearSet.Items[ddlGearSet.SelectedIndex];
			else
				selectedGearSet = new GearSet();
			return selectedGearSet;
		}
		private void Calculate()
		{
			try
			{
				this.Cursor=Cursors.WaitCursor;
				double ratio;
				bool success;
				// The validated text is written back to the box, and ratio and success come back
				// through the out parameters.
				txtRatio.Text = Utils.ValidateDoubleString(txtRatio.Text, true, out ratio, out success);
				if (success)
				{
					// Disabled before solving, so if the solve fails or finds nothing, no stale
					// results can be copied to the analyser.
					btnCopyToAnalyser.Enabled=false;
					int ResultCount;
					bool IdlerRequired;
					string Hits;
					// The allowed error is an absolute ratio error: a ratio of 12 with 0.1 % gives
					// 12/100*0.1 = 0.012. Text that Convert cannot parse throws, and the catch
					// below reports it.
					results = Algorithm.Solve2Stage(ratio, chkReverse.Checked, ratio/100*(double)Convert.ToDecimal(txtMaxErrPC.Text),
					               Convert.ToInt32(txtMinTeeth.Text), Convert.ToInt32(txtMaxTeeth.Text), 
					               SelectedGearType(), SelectedGearSet(), out Hits, out ResultCount, out IdlerRequired);
					txtResults.Text = Hits;
					btnCopyToAnalyser.Enabled= ResultCount>0;
				}
				else
				{
					MessageBox.Show("Cannot calculate - problem with ratio");
				}
			}
			catch (System.Exception e)
			{
				// Shows the message to the user and writes the message and stack trace to the
				// event log under the source set in the constructor.
				MessageBox.Show("An error occurred during the calculation that prevented its completion\r\n" 
					+ e.Message + "\r\n (see the Windows event log for details)");
				EventLog.WriteEntry(this.Name + ": " + e.Message + "\r\n" + e.StackTrace, EventLogEntryType.Error);
			}
			finally
			{
				// Runs in every case, so the wait cursor never stays on after an error.
				this.Cursor=Cursors.Default;
			}

		}
		/// <summary>
		/// Uses the ratio to fill in the output speed and period from whichever inputs parse. With
		/// ratio 4, an input speed of 3 gives an output speed of 12, and an input period of 8 gives
		/// an output period of 2. Returns true only when the ratio parses and at least one input
		/// does.
		/// </summary>
		private bool SetOutValuesFromRatio()
		{
			bool success, success1, success2;
			double ratio = 0;

			// Only reads the ratio text and does not rewrite it, since this method runs inside
			// txtRatio's TextChanged handler.
			Utils.ValidateDoubleString(txtRatio.Text, true, out ratio, out success);
			if (success)
			{
				double inOmega;
				txtInOmega.Text = Utils.ValidateDoubleString(txtInOmega.Text, true, out inOmega, out success1);
				double inPeriod;
				txtInPeriod.Text = Utils.ValidateDoubleString(txtInPeriod.Text, true, out inPeriod, out success2);
				if (success1)
				{
					txtOutOmega.Text = (inOmega*ratio).ToString(); 
				}
				if (success2)
				{
					txtOutPeriod.Text = (inPeriod/ratio).ToString(); 
				}
				success = success && (success1 || success2);
			}
			return success;
		}

		/// <summary>
		/// Sets ratio = output speed / input speed, so an input of 2 and an output of 0.5 give
		/// 0.25, then clears both period boxes because they no longer match.
		/// </summary>
		private bool SetRatioFromOmega()
		{
			bool success;
			double Omega1=0;
			double Omega2=0;

			// validate In and Out values
			txtInOmega.Text = Utils.ValidateDoubleString(txtInOmega.Text, true, out Omega1, out success);
			if (success)
				txtOutOmega.Text = Utils.ValidateDoubleString(txtOutOmega.Text, true, out Omega2, out success);
			
			// If valid, calculate Ratio
			if (success)
			{
				// Stops division by zero and negative input speeds; in that case the ratio is
				// blanked.
				if (Omega1>0)
				{
					// Assigning txtRatio.Text raises TextChanged at once, so SetOutValuesFromRatio
					// runs here, before the period boxes are cleared on the next lines.
					txtRatio.Text = (Omega2/Omega1).ToString();
					txtInPeriod.Text = "";
					txtOutPeriod.Text = "";
				}
				else
				{
					success = false;
				}
			}

			// blank ratio if not
			if (!success) txtRatio.Text = "";

			return success;
		}

		/// <summary>
		/// Periods are the inverse of speeds, so ratio = input period / output period: an input of
		/// 1 and an output of 4 give 0.25, the same as the speed example. The speed boxes are then
		/// cleared.
		/// </summary>
		private bool SetRatioFromPeriods()
		{
			bool success;
			double Period1=0;
			double Period2=0;

			// validate In and Out values
			txtInPeriod.Text = Utils.ValidateDoubleString(txtInPeriod.Text, true, out Period1, out success);
			if (success)
				txtOutPeriod.Text = Utils.ValidateDoubleString(txtOutPeriod.Text, true, out Period2, out success);
			
			// If valid, calculate Ratio
			if (success)
			{
				// Only the divisor must be positive; a zero or negative output period blanks the
				// ratio and returns false.
				if (Period2>0)
				{
					txtRatio.Text = (Period1/Period2).ToString();
					txtInOmega.Text = "";
					txtOutOmega.Text = "";
				}
				else
				{
					success = false;
				}
			}

			// blank ratio if not
			if (!success) txtRatio.Text = "";

			return success;
		}
		// private events
		private void frmMain_Load(object sender, System.EventArgs e)
		{
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			Calculate();
		}

		private void txtRatio_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				Calculate();
			}
		}

		private void btnRefine_Click(object sender, System.EventArgs e)
		{
			if (Refine())
				Calculate();
		}
		/// <summary>
		/// Makes the tolerance ten times smaller, for example 0.1 to 0.01, and stops once it is at
		/// or below 0.00001. Returns false if the text does not parse or the floor is reached, so
		/// the caller does not run the calculation again.
		/// </summary>
		private bool Refine()
		{
			bool success;
			double RefineCheck;
			txtMaxErrPC.Text = Utils.ValidateDoubleString(txtMaxErrPC.Text, true, out RefineCheck, out success);
			if (success)
			{
				if (RefineCheck >0.00001)
				{
					// Converting to decimal rounds the double product to 15 significant digits, so
					// 0.1*0.1 is shown as 0.01 and not as 0.010000000000000002.
					txtMaxErrPC.Text = Convert.ToDecimal(.1*RefineCheck).ToString();
				}
				else
				{
					MessageBox.Show("Minimum tolerance limit of program has been reached");
					success = false;
				}
			}
			else
			{
				MessageBox.Show("Cannot calculate - problem with error limits");
			}
			return success;
		}
		private void btnRelax_Click(object sender, System.EventArgs e)
		{
			if (Relax())
				Calculate();
		}
		/// <summary>
		/// Makes the tolerance ten times larger only while it is below 10, so 0.1 goes to 1 and
		/// then to 10, after which further presses are refused.
		/// </summary>
		private bool Relax()
		{
			bool success;
			double RelaxCheck;
			txtMaxErrPC.Text = Utils.ValidateDoubleString(txtMaxErrPC.Text, true, out RelaxCheck, out success);
			if (success)
			{
				if (RelaxCheck <10)
				{
					txtMaxErrPC.Text = Convert.ToDecimal(10*RelaxCheck).ToString();
				}
				else
				{
					MessageBox.Show("Maximum tolerance limit of program has been met");
					success = false;
				}
			}
			else
			{
				MessageBox.Show("Cannot calculate - problem with error limits");
			}
			return success;
		}

		private void txtInOmega_Leave(object sender, System.EventArgs e)
		{
			SetRatioFromOmega();
		}

		private void txtOutOmega_Leave(object sender, System.EventArgs e)
		{
			SetRatioFromOmega();
		}

		private void txtInPeriod_Leave(object sender, System.EventArgs e)
		{
			SetRatioFromPeriods();
		}

		private void txtOutPeriod_Leave(object sender, System.EventArgs e)
		{
			SetRatioFromPeriods();
		}

		/// <summary>
		/// Enter recomputes the ratio and starts a calculation only if the ratio could be derived;
		/// the Leave handlers above only recompute it.
		/// </summary>
		private void txtInOmega_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (SetRatioFromOmega()) Calculate();
			}
		}

		private void txtInPeriod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (SetRatioFromPeriods()) Calculate();
			}
		}

		private void txtOutOmega_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (SetRatioFromOmega()) Calculate();
			}
		}

		private void txtOutPeriod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				if (SetRatioFromPeriods()) Calculate();
			}
		}

		private void btnOpenAnalyser_Click(object sender, System.EventArgs e)
		{
			fa.ShowDialog(this);
		}

		/// <summary>
		/// Copies the Single-mode result set held in the field and enables opening the analyser.
		/// </summary>
		private void btnCopyToAnalyser_Click(object sender, System.EventArgs e)
		{
			btnOpenAnalyser.Enabled = true;
			fa.AddResults(results);
		}
		public void ResetAnalyserButtons()
		{
			btnOpenAnalyser.Enabled = false;
			btnCopyToAnalyser.Enabled = false;
		}
		
		private void txtRatio_TextChanged(object sender, System.EventArgs e)
		{
			SetOutValuesFromRatio();
		}

		/// <summary>
		/// Choosing a gear set switches limiting on, so the choice takes effect.
		/// </summary>
		private void ddlGearSet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			chkLimitedGearSet.Checked = true;
		}

		private void btnOptions_Click(object sender, System.EventArgs e)
		{
			// Reloads the defaults and the gear-set list after the modal options dialog closes, so
			// changed settings apply at once.
			fAO.ShowDialog();
			InitialiseFromSettings();
		}

		private void btnDefinePeriods_Click(object sender, System.EventArgs e)
		{
			fP.ShowDialog();
			txtResults.Text = "";
		}

		private void btnCalculateO_Click(object sender, System.EventArgs e)
		{
			CalculateO();
		}

		/// <summary>
		/// Runs one Solve2Stage per target period and writes progress text to sb, which the finally
		/// block always copies to the results box.
		/// </summary>
		private void CalculateO()
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				this.Cursor = Cursors.WaitCursor;

				bool doAutomatic = chkAutomatic.Checked;

				int ResultCount=0;
				bool IdlerRequired;
				bool ReverseSense;
				string Hits;
				OrreryCalcType calcType = SelectedCalcType();
				double ratioCarryover=0;
				double targetPeriod, inputPeriod;
				// This local hides the results field, so an Orrery run leaves the Single-mode
				// results for Copy To Analyser unchanged.
				ResultSet results = new ResultSet();
				ResultRow theResult = new ResultRow("","",false,1.0,false,0);
				Hashtable commonGearSets = new Hashtable();
				Hashtable newCommonGearSets;
				// Signed ratio of the gears chosen for the previous stage, used by Cascaded mode;
				// starting at 1.0 makes the first stage use the base input period.
				double transRatioCarryover=1.0;

				GearSet callGearSet = SelectedGearSet();
				GearArrangement theArrangement = SelectedGearType();

				btnOpenAnalyser.Enabled=false;

				// clear out results
				fa.Clear();
				// The analyser is cleared first, so the result sets added below are stage 0, stage
				// 1 and so on in order.
				fP.ClearResults();
				txtResults.Text = "";

				PeriodList periods = fP.GetPeriodList();
				inputPeriod = periods.InputPeriod;
				if (periods.Periods.Length > 0) // Other period must be specified
				{
					for (int i = 0; i < periods.Periods.Length; i++)
					{
						switch (calcType)
						{
							case OrreryCalcType.CommonDrive:
							case OrreryCalcType.SharedPair1:
								inputPeriod = periods.InputPeriod;
								break;
							case OrreryCalcType.Cascaded:
								// Each cascaded stage is driven by the output of the one before:
								// an input period of 1 through a chosen ratio of 0.25 gives 4 for
								// the next stage.
								inputPeriod = inputPeriod / transRatioCarryover;
								break;
						}
						targetPeriod =  periods.Periods[i].Value;
						// An input period of 1 and a target of 12 give 1/12 ≈ 0.0833. A negative
						// value from a reversed carryover ticks Reverse, and the magnitude is what
						// gets solved.
						ratioCarryover = inputPeriod / targetPeriod;
						chkReverse.Checked = ratioCarryover<0;
						ratioCarryover = System.Math.Abs(ratioCarryover);
						results = Algorithm.Solve2Stage(ratioCarryover, chkReverse.Checked, 
							ratioCarryover/100*(double)Convert.ToDecimal(txtMaxErrPC.Text),
							Convert.ToInt32(txtMinTeeth.Text), Convert.ToInt32(txtMaxTeeth.Text), 
							theArrangement, callGearSet, out Hits, out ResultCount, out IdlerRequired);
						results.Name = periods.Periods[i].Name;
						sb.Append("Completed stage for " + periods.Periods[i].Name + ", found " 
							+ ResultCount.ToString() + " gear possibilities\r\n");
						if (IdlerRequired)
						{
							sb.Append("This stage requires an idler\r\n");
						}
						if (ResultCount == 0)
						{
							sb.Append("Stopping Orrery calculation because 0 solutions to stage.\r\nThis can sometimes be caused by" +
								" excessivly large ratios.\r\nIt can also occur if the input period and target period are close to identical" +
								" in an epicyclic arrangement.");	
							// BailOut ends the run early; the catch stays silent for it, and the
							// messages in sb are still shown.
							throw new BailOut();
						}
						fa.AddResults(results);
						if (calcType == OrreryCalcType.SharedPair1)
						{							
							// The first stage gives the starting set of candidate first pairs,
							// keyed "gear/pinion".
							if (i==0) // only for 1st pass
							{
								// Add common gear sets from first pass to hashtable of common gear sets
								string key;
								for (int j=0; j < results.Length; j++)
								{
									key =   results.Gear1[j].ToString() + "/" + results.Pinion1[j].ToString();
									if (!commonGearSets.Contains(key))
									{
										commonGearSets.Add(key, false);
									}
								}
							}
							else
							{
								// For other passes, keep only the gear sets that also occur in this result
								// first tag common ones
								string key;
								// Intersection step: keys found in this stage are tagged true, and
								// only tagged keys are copied to a fresh table reset to false. For
								// example, {40/10, 50/12} meeting a stage that has only 50/12
								// becomes {50/12}.
								for (int j = 0; j < results.Length; j++)
								{
									key =   results.Gear1[j].ToString() + "/" + results.Pinion1[j].ToString();
									if (commonGearSets.Contains(key))
									{
										commonGearSets[key] = true;
									}
								}
								// now copy any tagged over to new hashtable
								newCommonGearSets = new Hashtable();
								foreach(object gearPairKey in commonGearSets.Keys)
								{
									if ((bool)commonGearSets[gearPairKey])
									{
										newCommonGearSets.Add(gearPairKey, false);
									}
								}
								commonGearSets = newCommonGearSets;
							}
							// at this stage we have all the common gear sets in the hashtable
							if (commonGearSets.Count==0)
							{
								sb.Append("Stopping Orrery calculation because no common 1st pair of gears can be found");	
								throw new BailOut();
							}
						}
						else  //  Not limiting by shared init gear pair - Pick out a values for this stage
							// Regardless of how we work out which one it is, we set the output
							// period and continue
						{
							// Outside shared mode one row is fixed per stage: the only row, an
							// automatic pick, or a manual double-click in the analyser.
							if (ResultCount==1) // if 1 solution - continue with it automatically
							{
								sb.Append("1 solution found for stage: use it and continue.\r\n");
								theResult = results.GetRowAt(0);
							}
							else if (doAutomatic) // if many - and automatic set - pick according to min error with warning
							{
								theResult = results.GetRowAt(0,results.MinError.ToString(),FilterType.MaxTransmissionError);
								sb.Append("Automatic selection of gear combination " + theResult.Pair1 + "x" + theResult.Pair2 + " for " + 
									periods.Periods[i].Name + "\r\n");
							}
							else // Manual Pick
							{
								MessageBox.Show("About to show possible gear combinations for " + periods.Periods[i].Name + "\r\n" + 
									"Double-click a row to choose one combination");
								fa.SetPickMode(i);
								fa.ShowDialog();
								// A null pick means the dialog closed without a row being chosen,
								// and the whole run is cancelled.
								if (fa.PickedResultRow == null)
								{
									MessageBox.Show("That cancels the calculation - quitting");
									throw new BailOut();
								}
								theResult = fa.PickedResultRow;
								sb.Append("You selected gear combination " + theResult.Pair1 + "x" + theResult.Pair2 + " for " +
									periods.Periods[i].Name + "\r\n");
							}
							fP.AddResultForTarget(i,theResult, inputPeriod);
							transRatioCarryover = theResult.TransmissionRatio * (results.ReverseSense?-1:1);
						}
						// display progress
						txtResults.Text = sb.ToString();
						txtResults.Refresh();

					}
					// Reached only in shared mode after every stage kept at least one common first
					// pair; the user may cancel if there are many.
					if (ResultCount > 0 && calcType == OrreryCalcType.SharedPair1 && commonGearSets.Count > 0)
					{
						if (MessageBox.Show("There are " + commonGearSets.Count.ToString() + " possibilities for the first pair of gears.\r\n" +
							"If this is too many, you may cancel","Continue?",MessageBoxButtons.OKCancel)==DialogResult.OK)
						{
							// We allow them to pick a shared 1st pair from the remaining common sets, and then automatcially
							// ensure the 2nd pair is one of those sets.
			
							// add columns for first pick, min error second pick & max error
							ArrayList FilteredPair1, FilteredPair2, FilteredRatios, FilteredErrors;
							FilteredPair1 = new ArrayList();
							FilteredPair2 = new ArrayList();
							FilteredRatios = new ArrayList();
							FilteredErrors = new ArrayList();

							// The cleverness happens below where we try all possible combinations of 1st pair, and see how well we can meet all the criteria using 
							// any combination of 2nd pair that meet the common gear set criteria
							double SumErrors, minSumError = 100000;
							ResultRow[] minSumResults, currSumResults;
							minSumResults = new ResultRow[periods.Periods.Length];
							currSumResults = new ResultRow[periods.Periods.Length];

							foreach(object key in commonGearSets.Keys)
							{
								sb.Append("Assuming the first pair of gears is " + key.ToString() + ":\r\n");
								SumErrors = 0;
								for (int i=0; i < periods.Periods.Length; i++)
								{
									if (doAutomatic)
									{
										((ResultSet)fa.AllResults[i]).FilterInfo(key.ToString(),FilterType.Pair1,out FilteredPair1,out FilteredPair2,out FilteredRatios, out FilteredErrors);
										IdlerRequired = ((ResultSet)fa.AllResults[i]).IdlerRequired;
										ReverseSense = ((ResultSet)fa.AllResults[i]).ReverseSense;
										theResult = new ResultRow(FilteredPair1[0].ToString(),FilteredPair2[0].ToString(), IdlerRequired, Convert.ToDouble(FilteredRatios[0]), ReverseSense, Convert.ToDouble(FilteredErrors[0]));
										double MinError;
										MinError = Convert.ToDouble(FilteredErrors[0]);
										if (FilteredPair1.Count>1)
										{
											// Linear scan for the lowest-error filtered row; the
											// first row is used if no later row is strictly lower.
											for (int j=1; j<FilteredPair1.Count; j++)
											{
												if (Convert.ToDouble(FilteredErrors[j])<MinError)
												{
													MinError = Convert.ToDouble(FilteredErrors[j]);
													theResult = new ResultRow(FilteredPair1[j].ToString(),FilteredPair2[j].ToString(),IdlerRequired,Convert.ToDouble(FilteredRatios[j]),ReverseSense,Convert.ToDouble(FilteredErrors[j]));
												}
											}
										}
										SumErrors = SumErrors + theResult.Error;
										currSumResults[i]=theResult;
										sb.Append("Automatically selected 2nd gear pair " + theResult.Pair2 + " for " + periods.Periods[i].Name + "\r\n");
									}
									else
									{
										fa.SetPickMode(i,key.ToString(),FilterType.Pair1);
										// If the filter leaves one row it is picked without
										// showing the dialog; otherwise the user chooses.
										if (fa.AutoPickIf1Row())
										{
											sb.Append("Only one possible 2nd gear pair " + fa.PickedResultRow.Pair2 + " for " + periods.Periods[i].Name + "\r\n");
										}
										else
										{
											MessageBox.Show("About to show possible gear combinations for " + periods.Periods[i].Name + " with a candidate first pair of " 
												+ key.ToString() + "\r\n" + "Double-click a row to choose one combination");
											fa.ShowDialog();
										}
										if (fa.PickedResultRow == null)
										{
											MessageBox.Show("That cancels the calculation - quitting");
											throw new BailOut();
										}
										SumErrors = SumErrors + fa.PickedResultRow.Error;
										currSumResults[i] = fa.PickedResultRow;
										sb.Append("You selected 2nd gear pair " + fa.PickedResultRow.Pair2 + " for " + periods.Periods[i].Name + "\r\n");
									}
									txtResults.Text = sb.ToString();
									txtResults.Refresh();

								}
								// The comparison is strict, so on a tie the key visited first
								// stays; Hashtable key order is not defined.
								if (SumErrors < minSumError)
								{
									minSumError = SumErrors;
									// currSumResults is overwritten for each key, so the best row
									// set is kept as a copy of the array.
									minSumResults = (ResultRow[])currSumResults.Clone();
									sb.Append("The best gear set found/selected so far has an absolute error of " + minSumError.ToString() + "\r\n");
								}
								txtResults.Text = sb.ToString();
								txtResults.Refresh();
							}
							sb.Append("Finished looking for common first pair of gears\r\n");
							for (int i=0; i < periods.Periods.Length; i++)
							{
								// inputPeriod still equals periods.InputPeriod here, because
								// SharedPair1 never takes the cascaded branch.
								fP.AddResultForTarget(i,minSumResults[i],inputPeriod);
							}

						} // End Shared Options
					} 
					btnOpenAnalyser.Enabled=true;
				} // End if 
				else
				{
					MessageBox.Show("Insufficient Data in \"Orrery Periods\" Form");
				}
				// show results in grid
				fP.ShowDialog();
			}
			catch (System.Exception e)
			{
				// Compares the exact type, so only BailOut itself is kept out of the message box
				// and the event log.
				if (e.GetType()!=typeof(BailOut))
				{
					MessageBox.Show("An error occurred during the calculation that prevented its completion\r\n" 
						+ e.Message + "\r\n (see the Windows event log for details)");
					EventLog.WriteEntry(this.Name + ": " + e.Message + "\r\n" + e.StackTrace, EventLogEntryType.Error);
				}
			}
			finally
			{
				// Copies the progress text even after a BailOut, so the reason for stopping is
				// shown.
				txtResults.Text = sb.ToString();
				this.Cursor=Cursors.Default;
			}
		}

		private void btnRefineO_Click(object sender, System.EventArgs e)
		{
			if (Refine())
				CalculateO();
		}

		private void btnRelaxO_Click(object sender, System.EventArgs e)
		{
			if (Relax())
				CalculateO();
		}

		private void btnClearAnalyser_Click(object sender, System.EventArgs e)
		{
			fa.Clear();
			btnOpenAnalyser.Enabled = false;
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			fHelp.ShowDialog();
		}
		/// <summary>
		/// The settings are loaded before the dialogs and the event log are created; nothing in
		/// that path uses them.
		/// </summary>
		public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// populate restictted menu from properties
			InitialiseFromSettings();

			fa = new frmAnalyse();
			fAO = new frmAppOptions();
			fP = new frmPeriods();
			fHelp = new Help();
			EventLog = new System.Diagnostics.EventLog();
			// Every error written by Calculate and CalculateO is logged under this source name.
			EventLog.Source="CompoundGearCalc";
		}
	}
}

using System;
using System.Collections;
using System.Text;
using CompoundGearCalculator.Properties;


namespace CompoundGearCalculator
{
    ///////////////////////////////////////////////////////////////////////////////////////////////
    // ALGORITHM
    ///////////////////////////////////////////////////////////////////////////////////////////////


    /// <summary>
    /// Collection of methods common to all calculations
    /// </summary>
    public static class Algorithm
    {
        /// <summary>
        /// Common method for solving all compound gear ratio calculations
        /// </summary>
        /// <param name="transmissionRatio">The required ratio, a figure of &gt;= 1.0 means the input wheels are bigger than the outpout wheels.
        /// The value can be any +ve decimal  &gt;= 0.01</param>
        /// <param name="reverseSense">If true then the output rotates in the opposite direction to the input</param>
        /// <param name="maxTRError">Positive maximum acceptable error in the transmission ratio passed in. 
        /// Results returned may have a ratio from transRatio - maxTRError to transRatio + maxTRError.</param>
        /// <param name="minTeeth">The minimum size wheel allowed in the train. Must be &gt;= 12</param>
        /// <param name="maxTeeth">The largest wheel allowed in the train. Must be greater than minTeeth.</param>
        /// <param name="gearType">Type of geometric arrangement of gears</param>
        /// <param name="gearSet">The set of available gear sizes</param>
        /// <param name="resultInfo">A report on the compound gear ratio train that has bee found that best approximates the desired ratio</param>
        /// <param name="numSolutions">The number of solutions found</param>
        /// <param name="idlerRequired">True if an idler gear is needed to obtain the desired sense of rotation</param>
        public static ResultSet Solve2Stage(
            double transmissionRatio,
            bool reverseSense,
            double maxTRError,
            int minTeeth,
            int maxTeeth,
            GearArrangement gearType,
            GearSet gearSet,
            out string resultInfo,
            out int numSolutions, out bool idlerRequired)
        {
            idlerRequired = false;
            numSolutions = 0;

            if (transmissionRatio == 0.0)
            {
                throw new Exception("Input transmission ration = 0.0 is not sensible. Doh!");
            }

            int maxSolutions = 5000;
            // TryParse sets maxSolutions to 0 when the setting does not parse, which replaces the
            // 5000 given above.
            int.TryParse(Settings.Default.MaximumSolutions.ToString(), out maxSolutions);

            ArrayList SimpleSolutionsGear2 = new ArrayList();
            ArrayList SimpleSolutionsPinion1 = new ArrayList();
            ArrayList SimpleSolutionsPinion2 = new ArrayList();
            ArrayList SimpleSolutionsGear1 = new ArrayList();
            ArrayList SimpleSolutionsError = new ArrayList();
            ArrayList SimpleSolutionsRatio = new ArrayList();

            // The sign is dropped here; direction comes only from reverseSense.
            transmissionRatio = Math.Abs(transmissionRatio);

            // Generate allowed error in transmissionRatio
            double minRatioBorder = transmissionRatio - maxTRError;
            double maxRatioBorder = transmissionRatio + maxTRError;

            // compensate for special case for epicyclic B whose ratio is the reverse to compound and epicyclic A
            double temp;
            // Arrangement B works on the inverse ratio, so the bounds are inverted and swapped.
            // For example, 4 ± 0.1 becomes 0.25 with bounds 1/4.1 to 1/3.9.
            if (gearType == GearArrangement.EpicyclicB)
            {
                transmissionRatio = 1.0 / transmissionRatio;
                temp = minRatioBorder;
                minRatioBorder = 1.0 / maxRatioBorder;
                maxRatioBorder = 1.0 / temp;                
            }

            // Adapt to gear type
            double targetRatio, maxRatio, minRatio;
            bool inputWheelsBiggerThanOutput;
            switch (gearType)
            {
                case GearArrangement.SimpleCompound:
                    idlerRequired = reverseSense;
                    targetRatio = transmissionRatio;
                    minRatio = minRatioBorder;
                    maxRatio = maxRatioBorder;
                    break;


                case GearArrangement.EpicyclicA:
                case GearArrangement.EpicyclicB:
                    // For epicyclic trains a reversed output is modelled as a negative ratio.
                    transmissionRatio = transmissionRatio * (reverseSense ? -1.0 : 1.0);
                    minRatioBorder = minRatioBorder * (reverseSense ? -1.0 : 1.0);
                    maxRatioBorder = maxRatioBorder * (reverseSense ? -1.0 : 1.0);

                    // A ratio of exactly 1 would need a wheel ratio of 0.
                    if (transmissionRatio == 1.0)
                    {
                        throw new Exception("Invalid ratio (1.0) for selected epicyclic gear arrangement");
                    }

                    // The wheel ratio is the distance of the ratio from 1. For example, 3 gives a
                    // wheel ratio of 2 and needs an idler, 0.25 gives 0.75, and a reversed 2 (that
                    // is, -2) gives 3.
                    // A tolerance that reaches past 1 is cut at the smallest wheel ratio the teeth allow.
                    double minWheelRatio = (double)(minTeeth * minTeeth) / (maxTeeth * maxTeeth);
                    idlerRequired = transmissionRatio > 1;
                    if (idlerRequired)
                    {
                        targetRatio = transmissionRatio - 1.0;
                        minRatio = Math.Max(minWheelRatio, minRatioBorder - 1.0);
                        maxRatio = maxRatioBorder - 1.0;
                    }
                    else
                    {
                        targetRatio = 1.0 - transmissionRatio;
                        minRatio = 1.0 - minRatioBorder;
                        maxRatio = Math.Max(minWheelRatio, 1.0 - maxRatioBorder);
                    }
                    break;

                default:
                    throw new Exception("Unknown gear arragement type: " + gearType.ToString());
            }

            // The search below assumes a wheel ratio of at least 1. Smaller targets are inverted,
            // and their bounds are inverted and swapped; for example, 0.75 becomes 1.333.
            inputWheelsBiggerThanOutput = targetRatio < 1.0;

            // if wheel ratio (not transrmission ratio) < 1, then swap minRatio and maxRatio
            // and take their inverse back to wheel ratio
            if (inputWheelsBiggerThanOutput)
            {           
                targetRatio = 1.0 / targetRatio;
                double maxWheelRatio = 1.0 / maxRatio;
                minRatio = 1.0 / minRatio;

                if (maxWheelRatio < minRatio)
                {
                    maxRatio = minRatio;
                    minRatio = maxWheelRatio;
                }
                else
                {
                    maxRatio = maxWheelRatio;
                }
            }


            // Because i <= j and the product l*m cannot exceed maxTeeth squared, i*i*maxRatio must
            // stay within maxTeeth squared, which caps i at maxTeeth/sqrt(maxRatio).
            for (int i = minTeeth; i <= (int)(maxTeeth / Math.Sqrt(maxRatio)); i++)
            {
                if (gearSet.Contains(i))
                {
                    for (int j = i; j <= Math.Min(maxTeeth, (int)(maxTeeth * maxTeeth / maxRatio / i)); j++)
                    {
                        if (gearSet.Contains(j))
                        {
                            int maxValue = (int)(i * j * maxRatio);
                            // k runs over every integer product l*m whose ratio to i*j falls
                            // inside the bounds. The floor plus 1 keeps k strictly above
                            // i*j*minRatio.
                            int minValue = 1 + (int)(i * j * minRatio);
                            if (maxValue >= minValue)
                            {
                                for (int k = minValue; k <= maxValue; k++)
                                {
                                    // Starting l at the ceiling of minValue/maxTeeth keeps the
                                    // partner k/l near maxTeeth or below. Stopping l at
                                    // sqrt(k) keeps l <= m, so each factor pair is tried
                                    // once.
                                    for (int l = Math.Max(minTeeth, (minValue + maxTeeth - 1) / maxTeeth); l <= Math.Sqrt(k); l++)
                                    {
                                        // The cap is checked only here, so the outer loops still
                                        // run to the end after the limit is reached.
                                        if (gearSet.Contains(l) && SimpleSolutionsRatio.Count < maxSolutions)
                                        {                                       
                                            int remainder;
                                            Math.DivRem(k, l, out remainder);
                                            if (remainder == 0)
                                            {
                                                int m = k / l;
                                                if (gearSet.Contains(m))
                                                {
                                                    // The ratio is rechecked exactly, because the
                                                    // integer bounds on k are truncated.
                                                    double GearRatio = (double)k / (i * j);

                                                    if (GearRatio <= maxRatio && GearRatio >= minRatio)
                                                    {
                                                        // The two pairs are stored in whichever order makes
                                                        // gear1/pinion1 x gear2/pinion2 come out in the
                                                        // output sense.
                                                        if ((inputWheelsBiggerThanOutput && gearType != GearArrangement.EpicyclicB) || (gearType == GearArrangement.EpicyclicB && !inputWheelsBiggerThanOutput))
                                                        {
                                                            SimpleSolutionsPinion1.Add(l);
                                                            SimpleSolutionsPinion2.Add(m);
                                                            SimpleSolutionsGear1.Add(i);
                                                            SimpleSolutionsGear2.Add(j);
                                                        }
                                                        else
                                                        {
                                                            SimpleSolutionsPinion1.Add(i);
                                                            SimpleSolutionsPinion2.Add(j);
                                                            SimpleSolutionsGear1.Add(l);
                                                            SimpleSolutionsGear2.Add(m);
                                                        }

                                                        // For example, 30/60 x 20/40 gives 0.25.
                                                        double outputGearRatio = (Convert.ToDouble(SimpleSolutionsGear1[SimpleSolutionsGear1.Count - 1]) / Convert.ToDouble(SimpleSolutionsPinion1[SimpleSolutionsPinion1.Count - 1]) * Convert.ToDouble(SimpleSolutionsGear2[SimpleSolutionsGear2.Count - 1]) / Convert.ToDouble(SimpleSolutionsPinion2[SimpleSolutionsPinion2.Count - 1]));


                                                        double TrialRatio = outputGearRatio;
                                                        switch (gearType)
                                                        {

                                                            case GearArrangement.EpicyclicA:
                                                                if (idlerRequired)
                                                                {
                                                                    // For arrangement A the train ratio is 1 plus the
                                                                    // wheel ratio with an idler, and 1 minus it without
                                                                    // one.
                                                                    TrialRatio = 1.0 + outputGearRatio;
                                                                }
                                                                else
                                                                {
                                                                    TrialRatio = 1.0 - outputGearRatio;
                                                                }
                                                                break;

                                                            case GearArrangement.EpicyclicB:
                                                                if (idlerRequired)
                                                                {
                                                                    // Arrangement B uses the inverted form of the same
                                                                    // relation, matching the earlier inversion of its
                                                                    // target.
                                                                    TrialRatio = 1.0 / (1.0 + 1.0 / outputGearRatio);
                                                                }
                                                                else
                                                                {
                                                                    TrialRatio = 1.0 / (1.0 - 1.0 / outputGearRatio);
                                                                }
                                                                break;

                                                            case GearArrangement.SimpleCompound:
                                                                break;
                                                        }

                                                        SimpleSolutionsRatio.Add(TrialRatio);
                                                        if (gearType != GearArrangement.EpicyclicB)
                                                        {
                                                            SimpleSolutionsError.Add(Math.Abs(TrialRatio - transmissionRatio));
                                                        }
                                                        else
                                                        {
                                                            // transmissionRatio was inverted for B above, so its
                                                            // reciprocal restores the requested signed ratio.
                                                            SimpleSolutionsError.Add(Math.Abs(TrialRatio - 1.0 / transmissionRatio));
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            numSolutions = SimpleSolutionsRatio.Count;

            StringBuilder resultString = new StringBuilder(numSolutions.ToString() + " solutions found\r\n");
            // An equal count means the cap stopped the search.
            if (numSolutions == maxSolutions)
                resultString.Append(" ###### stopped finding solutions because program limit reached. A better solution may have been missed");

            if (idlerRequired)
            {
                resultString.Append("*** An idler gear is required ***\r\n");
            }

            for (int t = 0; t < numSolutions; t++)
                resultString.Append("Ratio=" + SimpleSolutionsRatio[t].ToString() + " (err=" + ((double)SimpleSolutionsError[t] * 100.0 / Math.Abs(gearType == GearArrangement.EpicyclicB ? 1.0 / transmissionRatio : transmissionRatio)).ToString() + "%) " + SimpleSolutionsGear1[t].ToString() + "/" + SimpleSolutionsPinion1[t].ToString() + " x " + SimpleSolutionsGear2[t].ToString() + "/" + SimpleSolutionsPinion2[t].ToString() + "\r\n");

            resultInfo = resultString.ToString();

            // All the lists are parallel: index t in each one describes the same solution.
            return new ResultSet(
                SimpleSolutionsPinion1,
                SimpleSolutionsGear1,
                SimpleSolutionsPinion2,
                SimpleSolutionsGear2, 
                idlerRequired,
                SimpleSolutionsRatio,
                reverseSense,
                SimpleSolutionsError);


        } // End of 2 stage
    }
}

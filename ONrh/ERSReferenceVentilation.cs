/*
 * Rewrites one house file's ventilation into a reference setup, sized from the other house file's
 * building type and whole-house ventilators. SetVentilationParams derives a lower and an upper
 * flow bound and picks a branch from two counts: the comparison house's whole-house ventilators
 * and the changed house's supplemental ventilators. It then calls one of two fan builders. When
 * there is more than one supplemental ventilator, it also resets the range hoods and bathroom
 * fans. Each builder clears the whole-house list and leaves one utility fan in it.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public class ERSReferenceVentilation
    {
        #region VENTILATION

        public static void SetVentilationParams(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            Ventilation houseToChange_Ventilation = houseToChange.House.Ventilation;
            Ventilation comparisonHouse_Ventilation = comparisonHouse.House.Ventilation;
            decimal totalExhaustFlow = 0;
            uint lowerVentilationBound = 0;
            uint upperVentilationBound = 0;

            // Building type 0 uses fixed bounds of 22 and 28; any other type scales 16 and 22 by a
            // unit count.
            if ((uint)comparisonHouse.House.Specifications.BuildingType == 0)
            {
                lowerVentilationBound = 22;
                upperVentilationBound = 28;
            }
            else
            {
                // Type 1 counts as one unit; other types add dwelling and non-residential units,
                // e.g. 3 dwelling units and 1 non-residential unit give 4, so bounds of 64 and 88.
                uint numDwellingUnits = ((uint)comparisonHouse.House.Specifications.BuildingType == 1) ? 1 : comparisonHouse.House.Specifications.NumberOf.DwellingUnits + comparisonHouse.House.Specifications.NumberOf.NonResUnits;
                lowerVentilationBound = 16 * numDwellingUnits;
                upperVentilationBound = 22 * numDwellingUnits;
            }

            // A null comparison ventilation leaves the house unchanged, and so does a changed
            // house with no supplemental ventilators, since no branch below matches a count of
            // zero.
            if (comparisonHouse_Ventilation != null)
            {
                if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
                {
                    totalExhaustFlow = getWholeHouseExhaustFlow(comparisonHouse_Ventilation);

                    // Only the lower bound is enforced on the summed flow; a sum above the upper
                    // bound is kept as is.
                    if (totalExhaustFlow < (decimal)lowerVentilationBound)
                    {
                        totalExhaustFlow = lowerVentilationBound;
                    }

                    buildWholeHouseSystem_NBC(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation);
                }
                else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
                {
                    totalExhaustFlow = getWholeHouseExhaustFlow(comparisonHouse_Ventilation);

                    if (totalExhaustFlow < (decimal)lowerVentilationBound)
                    {
                        totalExhaustFlow = lowerVentilationBound;
                    }

                    buildWholeHouseFanForMixedSystem_NBC(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    setSupplementalSystemNBC_noHRV(houseToChange_Ventilation, houseToChange);
                }
                else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
                {
                    // With no whole-house ventilators to sum, the upper bound becomes the flow
                    // directly.
                    totalExhaustFlow = upperVentilationBound;

                    buildWholeHouseFanForMixedSystem_NBC(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation);
                    setSupplementalSystemNBC_noHRV(houseToChange_Ventilation, houseToChange);
                }
                else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
                {
                    totalExhaustFlow = upperVentilationBound;
                    buildWholeHouseSystem_NBC(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation);
                }
            }
        }

        #region  building ventilation configurations
        //builds systems in the house file based on configuration in comparison file
        private static void buildWholeHouseSystem_NBC(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation)
        {
            // Scales the flow by 0.85 + 0.15 × 2.5 = 1.225, so 22 becomes 26.95 with a fan power
            // of 2.32 × 26.95 = 62.524; the mixed builder skips this scaling.
            totalExhaustFlow = 0.85m * totalExhaustFlow + 0.15m * totalExhaustFlow * 2.5m;

            //build an exhaust fan
            houseToChange_Ventilation.WholeHouseVentilatorList.Clear();
            // The list was cleared just above, so this fan becomes the only whole-house entry,
            // with supply and exhaust both set to the same flow.
            VentilatorObjects ventilator = new VentilatorObjects();
            ventilator.VentilatorType = VentilatorTypes.Utility;
            ventilator.IsDefaultFanpower = false;
            ventilator.ExhaustFlowrate = totalExhaustFlow;
            ventilator.SupplyFlowrate = totalExhaustFlow;
            ventilator.FanPower1 = 2.32m * totalExhaustFlow;
            houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0, ventilator);
            houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.FourHundredEightyMinsPerDay;
        }

        /// <summary>
        /// Same single-fan setup as buildWholeHouseSystem_NBC, but the flow is taken unscaled and
        /// the schedule is user-specified with a value of 408.0.
        /// </summary>
        private static void buildWholeHouseFanForMixedSystem_NBC(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation)
        {
            houseToChange_Ventilation.WholeHouseVentilatorList.Clear();
            VentilatorObjects ventilator = new VentilatorObjects();
            ventilator.VentilatorType = VentilatorTypes.Utility;
            ventilator.IsDefaultFanpower = false;
            ventilator.ExhaustFlowrate = totalExhaustFlow;
            ventilator.SupplyFlowrate = totalExhaustFlow;
            ventilator.FanPower1 = 2.32m * totalExhaustFlow;
            houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0, ventilator);
            // The value is written through a cast on the schedule object assigned here, so this
            // assignment must come first.
            houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule = OperationSchedules.UserSpecified;
            ((ResourceValueList)houseToChange_Ventilation.SupplyAndExhaust.OperationSchedule).Value = 408.0m;
        }

        /// <summary>
        /// Raises range hoods to at least 50 and bathroom fans to at least 25 per unit, then sets
        /// their supply to 0, their fan power to 2.32 × exhaust and a user-specified schedule of
        /// 72.0; other ventilator types are left alone.
        /// </summary>
        private static void setSupplementalSystemNBC_noHRV(Ventilation houseToChange_Ventilation, HouseFile houseToChange)
        {
            uint NBCMultiplier = 1;

            // Only building type 2 multiplies the minimums, using this house's units rather than
            // the comparison house's; e.g. 2 + 1 units give a range hood minimum of 150 and a
            // bathroom minimum of 75.
            if ((uint)houseToChange.House.Specifications.BuildingType == 2)
            {
                NBCMultiplier = houseToChange.House.Specifications.NumberOf.DwellingUnits + houseToChange.House.Specifications.NumberOf.NonResUnits;
            }

            for (uint i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
            {
                if (houseToChange_Ventilation.SupplementalVentilatorList[(int)i].VentilatorType == VentilatorTypes.RangeHood)
                {
                    if (houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate < (decimal)(50 * NBCMultiplier))
                    {
                        houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate = (decimal)(50 * NBCMultiplier);
                    }

                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].IsDefaultFanpower = false;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].SupplyFlowrate = 0;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].FanPower1 = 2.32m * houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].OperationSchedule = OperationSchedules.UserSpecified;
                    ((ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[(int)i].OperationSchedule).Value = 72.0m;
                }

                if (houseToChange_Ventilation.SupplementalVentilatorList[(int)i].VentilatorType == VentilatorTypes.Bathroom)
                {
                    if (houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate < (decimal)(25 * NBCMultiplier))
                    {
                        houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate = (decimal)(25 * NBCMultiplier);
                    }

                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].IsDefaultFanpower = false;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].SupplyFlowrate = 0;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].FanPower1 = 2.32m * houseToChange_Ventilation.SupplementalVentilatorList[(int)i].ExhaustFlowrate;
                    houseToChange_Ventilation.SupplementalVentilatorList[(int)i].OperationSchedule = OperationSchedules.UserSpecified;
                    ((ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[(int)i].OperationSchedule).Value = 72.0m;
                }
            }
        }
        #endregion
        #region misc
        /// <summary>
        /// Sums ExhaustFlowrate over the whole-house list, and an empty list gives 0.
        /// </summary>
        public static decimal getWholeHouseExhaustFlow(Ventilation comparisonHouse_Ventilation)
        {
            decimal totalExhaustFlow = 0;

            for (int i = 0; i < comparisonHouse_Ventilation.WholeHouseVentilatorList.Count; i++)
            {
                totalExhaustFlow += comparisonHouse_Ventilation.WholeHouseVentilatorList[i].ExhaustFlowrate;
            }

            return totalExhaustFlow;
        }
        #endregion
        #endregion
    }
}

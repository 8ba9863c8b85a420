/*
 * Rewrites the Ontario house's ventilation from a comparison house. A target flow is either taken
 * from per-unit bounds or from the comparison house's measured whole-house exhaust raised to a
 * floor. Every whole-house ventilator is then replaced by one HRV that buildHRV fills with fixed
 * settings and a fan-power curve. In the mixed branches, range hood and bathroom settings are
 * copied from the comparison house by list position, and non-dryer fans get a 72 schedule.
 * Efficiency setting runs last, so it applies to the HRV just inserted.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ONrh.Constants;
using System;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
	/// <summary>
	/// Ontario variant: the whole-house system is always an HRV, and HRV efficiency is taken from
	/// the Ontario tables by heating table, zone and package.
	/// </summary>
	public class VentilationOntario
    {
		#region VENTILATION

		/// <summary>
		/// Nothing changes when the comparison ventilation is null. Otherwise houseToChange
		/// ventilation is always dereferenced, so it must be non-null. Zone (cast to byte) and
		/// package index the Ontario RSI tables and must be within their ranges.
		/// </summary>
		public static void SetVentilationParams(HouseFile houseToChange, HouseFile comparisonHouse, Zones Zone, short package)
		{
			Ventilation houseToChange_Ventilation = houseToChange.House.Ventilation;
			Ventilation comparisonHouse_Ventilation = comparisonHouse.House.Ventilation;
			decimal totalExhaustFlow = 0;
			decimal lowerVentilationBound = 0;
			decimal upperVentilationBound = 0;

			// Type 0 uses a single flow of 22.5. Other types use 16 to 17.7 per unit, e.g. 2 units
			// give 32 to 35.4.
			if ((uint)comparisonHouse.House.Specifications.BuildingType == 0)
			{
				lowerVentilationBound = 22.5m;
				upperVentilationBound = 22.5m;
			}
			else
			{
				// Building type 1 counts as one unit. Other non-zero types with zero dwelling and
				// non-residential units give both bounds 0, so the floor has no effect and the
				// no-ventilator branches build an HRV with zero flow.
				uint numDwellingUnits = ((uint)comparisonHouse.House.Specifications.BuildingType == 1) ? 1 : comparisonHouse.House.Specifications.NumberOf.DwellingUnits + comparisonHouse.House.Specifications.NumberOf.NonResUnits;
				lowerVentilationBound = 16 * numDwellingUnits;
				// The uint count is promoted to decimal, so the upper bound keeps its fraction.
				// Example: 3 units give 53.1.
				upperVentilationBound = 17.7m * numDwellingUnits;
			}

			if (comparisonHouse_Ventilation != null)
			{
				// With no supplemental ventilators in this house, no branch matches. The
				// efficiency loops below still run over any existing whole-house HRVs.
				if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
				{
					totalExhaustFlow = ERSReferenceVentilation.getWholeHouseExhaustFlow(comparisonHouse_Ventilation);

					// Only a floor is applied. A measured flow above the upper bound is kept.
					if (totalExhaustFlow < lowerVentilationBound)
					{
						totalExhaustFlow = lowerVentilationBound;
					}

					buildWholeHouseSystem_Ontario(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation, comparisonHouse);
				}
				else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count >= 1 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
				{
					totalExhaustFlow = ERSReferenceVentilation.getWholeHouseExhaustFlow(comparisonHouse_Ventilation);

					if (totalExhaustFlow < lowerVentilationBound)
					{
						totalExhaustFlow = lowerVentilationBound;
					}

					buildWholeHouseFanForMixedSystem_Ontario(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation, comparisonHouse);
					// Each index i reads the comparison list at the same i. The comparison list
					// must be at least as long as this one, or indexing throws
					// ArgumentOutOfRangeException.
					for (int i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
					{
						if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.RangeHood || houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Bathroom)
						{
							// Copies by index from the comparison house. Both supplemental lists
							// must be at least as long as this one and in the same order.
							houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate = comparisonHouse_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate;
							houseToChange_Ventilation.SupplementalVentilatorList[i].IsDefaultFanpower = comparisonHouse_Ventilation.SupplementalVentilatorList[i].IsDefaultFanpower;
							houseToChange_Ventilation.SupplementalVentilatorList[i].SupplyFlowrate = comparisonHouse_Ventilation.SupplementalVentilatorList[i].SupplyFlowrate;
							houseToChange_Ventilation.SupplementalVentilatorList[i].FanPower1 = comparisonHouse_Ventilation.SupplementalVentilatorList[i].FanPower1;
						}
						// The dryer test reads the comparison house entry at the same index, not
						// this house's.
						if (comparisonHouse_Ventilation.SupplementalVentilatorList[i].VentilatorType != VentilatorTypes.Dryer)
						{
							houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.UserSpecified;
							((ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule).Value = 72.0m;
						}
					}
				}
				else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count > 1)
				{
					// With no whole-house ventilator to measure, the upper bound is the starting
					// flow.
					totalExhaustFlow = upperVentilationBound;

					bool HRVPresent = false;
					decimal HRVVal = 0;
					int HRVIndex = -1;

					// Only the first HRV/ERV is removed, and the loop stops right after RemoveAt,
					// so indices are not skipped. Removing it shifts later entries, so below they
					// are paired with the comparison entry one index further on.
					for (int i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
					{
						if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.HrvErv)
						{
							HRVPresent = true;
							HRVIndex = i;
							HRVVal = houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate;
							// The removed HRV's flow is kept in HRVVal and blended into the new
							// whole-house HRV below.
							houseToChange_Ventilation.SupplementalVentilatorList.RemoveAt(i);
							break;
						}
					}

					if (HRVPresent)
					{
						// Example: an upper bound of 22.5 and an HRV flow of 60 give 19.125 + 9 =
						// 28.125.
						totalExhaustFlow = 0.85m * totalExhaustFlow + 0.15m * HRVVal;
					}
					// The blended flow is passed unscaled. The 1.225 factor applies only in the
					// single-supplemental branches.
					buildWholeHouseFanForMixedSystem_Ontario(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation, comparisonHouse);


					for (int i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
					{
						// After the removal, entries from HRVIndex onward pair with the comparison
						// entry one position later. Example: an HRV at index 1 makes this house's
						// entries 0, 1, 2 pair with comparison entries 0, 2, 3. So the comparison
						// list must mirror this house's original order and length.
						int j = HRVIndex >= 0 && i >= HRVIndex ? i + 1 : i;
						if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.RangeHood || houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.Bathroom)
						{
							houseToChange_Ventilation.SupplementalVentilatorList[i].ExhaustFlowrate = comparisonHouse_Ventilation.SupplementalVentilatorList[j].ExhaustFlowrate;
							houseToChange_Ventilation.SupplementalVentilatorList[i].IsDefaultFanpower = comparisonHouse_Ventilation.SupplementalVentilatorList[j].IsDefaultFanpower;
							houseToChange_Ventilation.SupplementalVentilatorList[i].SupplyFlowrate = comparisonHouse_Ventilation.SupplementalVentilatorList[j].SupplyFlowrate;
							houseToChange_Ventilation.SupplementalVentilatorList[i].FanPower1 = comparisonHouse_Ventilation.SupplementalVentilatorList[j].FanPower1;
						}
						// Dryers, judged by the comparison entry, keep their existing schedule.
						if (comparisonHouse_Ventilation.SupplementalVentilatorList[j].VentilatorType != VentilatorTypes.Dryer)
						{
							houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule = OperationSchedules.UserSpecified;
							((ResourceValueList)houseToChange_Ventilation.SupplementalVentilatorList[i].OperationSchedule).Value = 72.0m;
						}
					}
				}
				else if (comparisonHouse_Ventilation.WholeHouseVentilatorList.Count == 0 && houseToChange_Ventilation.SupplementalVentilatorList.Count == 1)
				{
					// Same flow source as the mixed case, but the single HRV gets the 1.225
					// scaling inside buildWholeHouseSystem_Ontario.
					totalExhaustFlow = upperVentilationBound;
					buildWholeHouseSystem_Ontario(totalExhaustFlow, houseToChange_Ventilation, comparisonHouse_Ventilation, comparisonHouse);
				}

				// Efficiency setting runs after every branch, so it also covers HRVs built by
				// buildHRV. Table values outside 0 to 2 leave Efficiency1 unchanged.
				short whichtable = HeatingSystemsOntario.getWhichTable(comparisonHouse);

				for (int i = 0; i < houseToChange_Ventilation.SupplementalVentilatorList.Count; i++)
				{
					if (houseToChange_Ventilation.SupplementalVentilatorList[i].VentilatorType == VentilatorTypes.HrvErv)
					{
						// Any entry typed HrvErv must actually be an Hrv instance. Otherwise the
						// cast throws InvalidCastException.
						Hrv hvac_sys = (Hrv)(houseToChange_Ventilation.SupplementalVentilatorList[i]);

						// The second efficiency is fixed at 55 whatever the table.
						hvac_sys.Efficiency2 = 55.0m;
						switch (whichtable)
						{
							case 0:
								// The three cases differ only in which Ontario table is read. The
								// row, zone and package indices are the same in each.
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Electric_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							case 1:
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							case 2:
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							default:
								break;
						}
					}
				}
				// For the HRV that buildHRV inserted, this replaces its Efficiency2 of 45 with 55.
				// Its Efficiency1 of 55 is replaced only when whichtable is 0, 1 or 2.
				for (int i = 0; i < houseToChange_Ventilation.WholeHouseVentilatorList.Count; i++)
				{
					if (houseToChange_Ventilation.WholeHouseVentilatorList[i].VentilatorType == VentilatorTypes.HrvErv)
					{
						Hrv hvac_sys = (Hrv)(houseToChange_Ventilation.WholeHouseVentilatorList[i]);

						hvac_sys.Efficiency2 = 55.0m;
						switch (whichtable)
						{
							case 0:
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Electric_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							case 1:
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							case 2:
								hvac_sys.Efficiency1 = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[(int)ONrh.VentilatorInfo.HRV_IN, (byte)Zone, package];
								break;
							default:
								break;
						}
					}
				}
			}
		}

		#region  building ventilation configurations
		//builds systems in the house file based on configuration in comparison file
		private static Hrv buildHRV(decimal totalExhaustFlow, uint multiplier)
        {
			// Fan power is a quadratic in per-unit flow, multiplied back by unit count. Example: a
			// flow of 60 for one unit gives 0.0138*3600 + 0.7834*60 + 27 = 123.7 W.
			Hrv vent = new Hrv
			{VentilatorType = VentilatorTypes.HrvErv, IsDefaultFanpower = true, ExhaustFlowrate = totalExhaustFlow , SupplyFlowrate = totalExhaustFlow };

            // Guards the division. With multiplier 0 the full flow enters the formula and the
            // final product is 0 W.
            if (multiplier > 0)
            {
				// Decimal division, so the per-unit flow keeps its fraction. Example: 90 over 3
				// units gives 30.
				totalExhaustFlow = totalExhaustFlow / multiplier;
            }

            // Both curves are evaluated in double and converted back to decimal. FanPower2
            // example: a flow of 60 for one unit gives 0.0104*3600 + 1.3352*60 + 28 = 145.552 W.
            // Because the per-unit result is multiplied by the count, three units at 90 total give
            // three times the 30-flow value.
            vent.FanPower1 = ((decimal)(0.0138 * Math.Pow((double)totalExhaustFlow, 2) + 0.7834 * (double)totalExhaustFlow + 27)) * multiplier;
            vent.FanPower2 = ((decimal)(0.0104 * Math.Pow((double)totalExhaustFlow, 2) + 1.3352 * (double)totalExhaustFlow + 28)) * multiplier;
            vent.IsEnergyStar = false;
            vent.IsHomeVentilatingInstituteCertified = false;
            // These efficiencies are defaults. SetVentilationParams later sets Efficiency2 to 55
            // and may replace Efficiency1 from a table.
            vent.Efficiency1 = 55.0M;
            vent.Efficiency2 = 45.0M;
            vent.TemperatureCondition1 = 0.0M;
            vent.TemperatureCondition2 = -25.0M;
            vent.PreheaterCapacity = 0.0M;
            vent.LowTempVentReduction = 0.0M;
            vent.CoolingEfficiency = 25.0M;

            // Supply and exhaust ducts get identical fixed diameter, length, insulation, location,
            // sealing and type.
            vent.HrvDucts.Exhaust.Diameter = 152.4M;
            vent.HrvDucts.Exhaust.Length = 1.5M;
            vent.HrvDucts.Exhaust.Insulation = 0.7M;
            vent.HrvDucts.Exhaust.Location = HouseFileLibrary.H2kResources.DuctLocations.MainFloor;
            vent.HrvDucts.Exhaust.Sealing = HouseFileLibrary.H2kResources.DuctSealingCharacteristics.Sealed;
            vent.HrvDucts.Exhaust.Type = HouseFileLibrary.H2kResources.DuctTypes.Flexible;

            vent.HrvDucts.Supply.Diameter = 152.4M;
            vent.HrvDucts.Supply.Length = 1.5M;
            vent.HrvDucts.Supply.Insulation = 0.7M;
            vent.HrvDucts.Supply.Location = HouseFileLibrary.H2kResources.DuctLocations.MainFloor;
            vent.HrvDucts.Supply.Sealing = HouseFileLibrary.H2kResources.DuctSealingCharacteristics.Sealed;
            vent.HrvDucts.Supply.Type = HouseFileLibrary.H2kResources.DuctTypes.Flexible;

            return vent;
        }

        /// <summary>
        /// Scales the flow by 1.225 before building the HRV. The mixed-system builder passes its
        /// flow through unchanged.
        /// </summary>
        private static void buildWholeHouseSystem_Ontario(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation, HouseFile comparisonHouse)
		{
			// Same 1.225 scaling as the NBC single-fan setup. Example: 22.5 becomes 27.5625.
			totalExhaustFlow = 0.85m * totalExhaustFlow + 0.15m * totalExhaustFlow * 2.5m;

			houseToChange_Ventilation.WholeHouseVentilatorList.Clear();
			// A building type 2 house with zero dwelling and non-residential units gives
			// multiplier 0, so buildHRV skips the division and returns 0 W fan powers.
			uint multiplier = 1;
			// Only building type 2 spreads fan power across dwelling plus non-residential units.
			if ((uint)comparisonHouse.House.Specifications.BuildingType == 2)
			{
				multiplier = comparisonHouse.House.Specifications.NumberOf.DwellingUnits + comparisonHouse.House.Specifications.NumberOf.NonResUnits;
			}

			houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0, buildHRV(totalExhaustFlow,multiplier));
		}

		/// <summary>
		/// Whatever was in the whole-house list is discarded first, so the list always ends with
		/// exactly one HRV.
		/// </summary>
		private static void buildWholeHouseFanForMixedSystem_Ontario(decimal totalExhaustFlow, Ventilation houseToChange_Ventilation, Ventilation comparisonHouse_Ventilation, HouseFile comparisonHouse)
		{
			houseToChange_Ventilation.WholeHouseVentilatorList.Clear();

			uint multiplier = 1;
			if ((uint)comparisonHouse.House.Specifications.BuildingType == 2)
			{
				multiplier = comparisonHouse.House.Specifications.NumberOf.DwellingUnits + comparisonHouse.House.Specifications.NumberOf.NonResUnits;
			}
			houseToChange_Ventilation.WholeHouseVentilatorList.Insert(0,buildHRV(totalExhaustFlow,multiplier));
		}
		#endregion
		#endregion
	}
}

/*
 * Computes and formats the values that ErsTSV reports: a minimum figure from the house
 * specifications, a whole-number rating for each standard and household upgrade result, the
 * critical heating-month air change, efficiency values in COP or their original units, and the
 * fields that only appear when household or reduced operating conditions are on. Every method
 * reads shared instance state set elsewhere in the class: the socHouse, socUpgradeHouse, rocHouse
 * and hocHouse files, the soc and hoc result objects, the hot water and heating/cooling lists, and
 * options. A result with a null HouseCode counts as absent. The option flags decide whether a
 * field gets a value or "". The rating methods all pass a hot water list, a result and a house to
 * GetEnergyConsumptionFuel and read the SourcesOfEnergy it returns through its out parameter, so
 * the list and house they pass must match.
 */
using System;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using static ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions;
using ca.pelleria.gc.VELVARIX.AlraZo;


namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public partial class ErsTSV
    {
        
        /// <summary>
        /// Returns the minimum value for this house, never below 16 and rounded to 2 places. For a
        /// detached house the value grows with the natural log of total heated floor area and is
        /// capped at 40. For a multi-unit building it is 16 per dwelling and non-residential unit.
        /// Any other building type gets the floor of 16.
        /// </summary>
        private decimal Qwarn()
        {
            // Starting at the floor means a building type that is neither detached nor multi-unit
            // returns 16.00 without touching any other specification.
            decimal Qmin = 16M;
            // Only this exact enum value takes the logarithmic formula. Any other single-dwelling
            // type falls through to the constant floor.
            if (socHouse.House.Specifications.BuildingType == ca.pelleria.gc.VELVARIX.HouseFileLibrary.building_types.detached_house)
            {
                // Above-grade and below-grade heated areas count equally. A house with 120 above
                // and 80 below uses 200, as in the example that follows.
                decimal totalArea = (socHouse.House.Specifications.HeatedFloorArea.AboveGrade + socHouse.House.Specifications.HeatedFloorArea.BelowGrade);
                // For example, a total area of 200 gives 14.589 * ln(200) - 52.720 = 14.589 *
                // 5.298 - 52.720, or about 24.58. Small areas make this negative, and the floor
                // check below lifts it back to 16. A total area of zero or less makes Math.Log
                // return -Infinity or NaN, and the cast to decimal then throws.
                Qmin = (14.589M * (decimal)Math.Log((double)totalArea)) - 52.720M;
                // The cap only binds for large houses: (40 + 52.720) / 14.589 is about 6.356, and
                // e to that power is about 576. So a total area of about 576 or more always yields
                // 40.
                if ((Qmin > 40))
                {
                    Qmin = 40M;
                }
            }
            else if ((socHouse.House.Specifications.BuildingType
                        == ca.pelleria.gc.VELVARIX.HouseFileLibrary.building_types.multi_unit_residential_building))
            {
                // There is no cap here: 3 dwellings and 1 non-residential unit give (3 + 1) * 16 =
                // 64.
                Qmin = (decimal)((socHouse.House.Specifications.NumberOf.DwellingUnits + socHouse.House.Specifications.NumberOf.NonResUnits) * 16);
            }
            // This floor runs after both branches. It also covers a multi-unit building with zero
            // units counted.
            if ((Qmin < 16))
            {
                // Besides negative results, this lifts small positive ones. The detached formula
                // only reaches 16 at about e^4.71, or an area of about 111, so any area between
                // about 37 and 111 also ends up at 16.
                Qmin = 16M;
            }
            // Math.Round on a decimal with 2 places rounds midpoints to even, so 24.585 becomes
            // 24.58 and 24.575 becomes 24.58.
            return Math.Round(Qmin, 2);
        }
        
        /// <summary>
        /// Each upgrade rating below returns "" when that upgrade has no result, which is marked by
        /// a null HouseCode. Otherwise it rates the upgrade result against the upgraded house and
        /// the upgrade hot water list.
        /// </summary>
        private string UGRCeilingsERSRating()
        {
            // An absent ceilings upgrade leaves the report cell empty, not zero, so callers can
            // tell "not modelled" from a zero rating.
            if ((socResultCeilings.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // SOE is only valid after this call returns. C# requires GetEnergyConsumptionFuel
                // to assign it on every path that returns normally.
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCeilings, out SOE, socUpgradeHouse);
                // Only the Rating member of the fuel breakdown is used here. The per-fuel totals
                // are ignored by every upgrade rating method.
                return this.getRating(SOE.Rating);
            }
            return "";
        }
        
        /// <summary>
        /// Math.Round on a decimal rounds midpoints to even, so 72.5 gives "72" and 73.5 gives
        /// "74". The string is formatted with the current culture.
        /// </summary>
        private string getRating(decimal RatingVal)
        {
            // For example, 81.49 gives "81" and 81.5 gives "82", because 82 is the even neighbour.
            return Math.Round(RatingVal).ToString();
        }
        
        /// <summary>
        /// Subtracts photovoltaic energy that was available but not utilized from the annual total,
        /// then rounds to a whole number using midpoint-to-even rounding. If available is 12.0 and
        /// utilized is 9.5, then 2.5 is taken off the total.
        /// </summary>
        private string getRatingByCategory(Results categoryResults, decimal conversionFactor)
        {
            // The zero start value is never returned, because the empty-result path returns ""
            // before using it.
            decimal photovoltaic = 0.0m;
            // A missing result gives "", as in the upgrade rating methods, so an absent category
            // leaves its cell blank.
            if ((categoryResults.HouseCode != null))
            {
                // Only the part of PV generation the house could not use is subtracted. The
                // utilized part is assumed to be already reflected in the consumption total.
                photovoltaic = (categoryResults.Monthly.Load.PhotoVoltaicAvailable.Annual
                            - categoryResults.Monthly.Load.PhotoVoltaicUtilized.Annual);
                // Taking the example above with a total of 100.4, 100.4 - 2.5 = 97.9, which rounds
                // to "98". A total of 102.5 with no PV gives "102" under midpoint-to-even
                // rounding.
                return decimal.Round((categoryResults.Annual.Consumption.Total - photovoltaic), 0).ToString();
            }
            return "";
        }
        
        /// <summary>
        /// Cathedral and flat ceilings have their own upgrade result, separate from the general
        /// ceilings result, but are rated the same way.
        /// </summary>
        private string UGRCeilingCathFlatERSRating()
        {
            // A null HouseCode means this upgrade was not run, so the cell stays blank.
            if ((socResultCeilingsCathedralFlat.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // Uses the upgrade hot water list with the upgraded house, so any hot water
                // upgrade already in the file is part of this rating.
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCeilingsCathedralFlat, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the walls upgrade result, with the same blank-when-absent rule and the same
        /// list and house pairing as the ceilings method.
        /// </summary>
        private string UGRWallsERSRating()
        {
            if ((socResultWalls.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // The rating is rounded to a whole number through getRating, so the cell always
                // shows an integer string or "".
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultWalls, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the foundation upgrade. Only the result object differs from the other upgrade
        /// methods.
        /// </summary>
        private string UGRFoundationERSRating()
        {
            if ((socResultFoundation.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // The upgraded house is paired with the upgrade list. Passing socHouse here would
                // pair a base house with an upgrade list.
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultFoundation, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the windows upgrade result, following the same null-check, compute and round
        /// sequence.
        /// </summary>
        private string UGRWindowsERSRating()
        {
            if ((socResultWindows.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultWindows, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the doors upgrade result. Doors are rated separately from windows, although
        /// the heat-loss fields below also offer a combined window and door figure.
        /// </summary>
        private string UGRDoorsERSRating()
        {
            if ((socResultDoors.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultDoors, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the exposed floors upgrade, computed against the upgrade hot water list even
        /// if that list is empty.
        /// </summary>
        private string UGRExposedFloorERSRating()
        {
            if ((socResultExposedFloors.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultExposedFloors, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the air tightness upgrade result. Like most upgrades, it has no fallback to
        /// the base list.
        /// </summary>
        private string UGRAirTightnessERSRating()
        {
            if ((socResultAirTightness.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultAirTightness, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Unlike the other upgrades, heating and cooling fall back to the base hot water list and
        /// the base house when no hot water upgrade exists. The house passed in must match the list
        /// it goes with.
        /// </summary>
        private string UGRHeatingERSRating()
        {
            // The null check comes before the list choice, so an absent heating result never
            // reaches GetEnergyConsumptionFuel.
            if ((socResultHeating.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // Count 0 means no hot water upgrade entries exist. The base list and base house
                // are then used together so that both arguments describe the same file.
                if ((HotWaterUpgradeList.Count > 0))
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultHeating, out SOE, socUpgradeHouse);
                }
                else
                {
                    // The base pairing: HotWaterBaseList with socHouse. Changing one without the
                    // other mixes two houses in one calculation.
                    GetEnergyConsumptionFuel(HotWaterBaseList, socResultHeating, out SOE, socHouse);
                }
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Cooling uses the same fallback rule as heating, choosing the upgrade or base pairing
        /// from the upgrade list count.
        /// </summary>
        private string UGRCoolingERSRating()
        {
            if ((socResultCooling.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // The condition reads HotWaterUpgradeList.Count, so that list must exist even when
                // it is empty.
                if ((HotWaterUpgradeList.Count > 0))
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultCooling, out SOE, socUpgradeHouse);
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, socResultCooling, out SOE, socHouse);
                }
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the hot water upgrade result, always against the upgrade list and upgraded
        /// house.
        /// </summary>
        private string UGRHotWaterERSRating()
        {
            if ((socResultHotWater.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultHotWater, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Rating for the ventilation upgrade result, with the same fixed upgrade pairing.
        /// </summary>
        private string UGRVentilationERSRating()
        {
            if ((socResultVentilation.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultVentilation, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        

        /// <summary>
        /// Rating for the generation upgrade result. getRatingByCategory, not this method, handles
        /// photovoltaic netting.
        /// </summary>
        private string UGRGenerationERSRating()
        {
            if ((socResultGeneration.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, socResultGeneration, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
			}
        
        #region "HOC User Entered Variables"
        
        /// <summary>
        /// Searches the heating-season months for the lowest total air change rate. Months are
        /// 0-based indices that wrap at 12. Below 3500 degree days it checks 5 months from index 10
        /// (10, 11, 0, 1, 2). Otherwise it checks 7 months from index 9 (9 through 3).
        /// </summary>
        public static void GetAirQuality(decimal houseVol, decimal HeatingDegreeDay, Results resultClient, out AirQuality AQ)
        {
            // A fresh object is assigned before any read, which satisfies the out rule even if a
            // later line throws.
            AQ = new AirQuality();
            MonthlyData totalAirChange = resultClient.Monthly.AirChangeRate.Total;
            // The boundary is strict: exactly 3500 degree days counts as the colder case and
            // starts at index 9.
            int firstchk = ((HeatingDegreeDay < 3500) ? 10 : 9);
            // The two constants go together. A start of 10 with 5 months ends at index 2, and a
            // start of 9 with 7 months ends at index 3, so both windows end near the same point.
            int criticalNumOfMonth = ((HeatingDegreeDay < 3500) ? 5 : 7);
            // If no month is below the 999 start value, index stays on the first checked month,
            // and min stays 999 until it is clamped to 99 below.
            int index = firstchk;
            // 999 is larger than any rate the clamp below allows, so any real month under it
            // replaces it on the first comparison.
            decimal min = 999M;
            int r = 0;
            // The loop always checks exactly criticalNumOfMonth months. totalAirChange must allow
            // indexing 0 through 11.
            while ((r < criticalNumOfMonth))
            {
                // The modulo wraps past December: with firstchk 10, r = 2 gives 0 and r = 4 gives
                // 2.
                int num = ((firstchk + r) % 12);
                // The strict less-than keeps the earliest of equal months. If months 10 and 11
                // both hold 0.25, index stays 10.
                if (totalAirChange[num] < min)
                {
                    min = totalAirChange[num];
                    index = num;
                }
                r++;
            }
            // Only the total rate is clamped to 0..99. The natural rate taken at the same month
            // index is reported unclamped.
            min = Math.Max(0, Math.Min(min, 99));
            MonthlyData naturalAirChange = resultClient.Monthly.AirChangeRate.Natural;
            // Natural is read at the month chosen from the total rates, so both figures describe
            // the same month even if natural is lower elsewhere.
            AQ.criticalMonthNatural = naturalAirChange[index];
            AQ.criticalMonthTotal = min;
            // Converts a per-hour rate times house volume into a per-second flow scaled by 1000.
            // For example, 0.3 * 500 * 1000 / 3600 is about 41.67.
            AQ.Qtot = ((AQ.criticalMonthTotal * houseVol) * 1000) / 3600;
        }
        
        /// <summary>
        /// Passes the value through unchanged when it is already a COP. Otherwise it converts from
        /// HSPF.
        /// </summary>
        private decimal GetCOPValue(bool IsCop, decimal HeatingEfficiency)
        {
            // The zero start value is always overwritten on one of the two branches.
            decimal HeatingEff = 0M;
            if (IsCop)
            {
                HeatingEff = HeatingEfficiency;
            }
            else
            {
                // Used when the entered heating efficiency is not a COP. The conversion itself is
                // done by the Conversions helper.
                HeatingEff = Conversions.HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(HeatingEfficiency);
            }
            return HeatingEff;
        }
        
        /// <summary>
        /// Like GetCOPValue, but passes the unit code through to the conversion. This method does
        /// not interpret the code.
        /// </summary>
        private decimal GetCOPValueWithUnit(bool IsCop, int Unit, decimal HeatingEfficiency)
        {
            decimal HeatingEff = 0M;
            if (IsCop)
            {
                HeatingEff = HeatingEfficiency;
            }
            else
            {
                // Unit picks the variant inside the Conversions helper. An unexpected code's
                // handling is decided there.
                HeatingEff = Conversions.HeatingSeasonalPerformanceFactor2CoefficientOfPerformanceWithUnit(Unit, HeatingEfficiency);
            }
            return HeatingEff;
        }
        
        /// <summary>
        /// Converts from EER, not SEER. The COP input path is the same as in the seasonal variant
        /// below.
        /// </summary>
        private decimal GetAirCondCopEERValue(bool IsCop, decimal CoolingEfficiency)
        {
            decimal CoolingEff = 0M;
            if (IsCop)
            {
                CoolingEff = CoolingEfficiency;
            }
            else
            {
                // Uses the EER conversion, which differs from the seasonal one in
                // GetAirCondCopValue, so callers must pick the method that matches the entered
                // rating type.
                CoolingEff = Conversions.EnergyEfficiencyRatio2CoefficentOfPerformance(CoolingEfficiency);
            }
            return CoolingEff;
        }
        
        /// <summary>
        /// Cooling counterpart of GetCOPValue. It returns the COP unchanged or converts from a
        /// seasonal ratio.
        /// </summary>
        private decimal GetAirCondCopValue(bool IsCop, decimal CoolingEfficiency)
        {
            decimal CoolingEff = 0M;
            if (IsCop)
            {
                CoolingEff = CoolingEfficiency;
            }
            else
            {
                CoolingEff = Conversions.SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(CoolingEfficiency);
            }
            return CoolingEff;
        }
        
        /// <summary>
        /// Seasonal cooling conversion with a unit code, passed through unchanged to Conversions.
        /// </summary>
        private decimal GetAirCondCopValueWithUnit(bool IsCop, int Unit, decimal CoolingEfficiency)
        {
            decimal CoolingEff = 0M;
            if (IsCop)
            {
                CoolingEff = CoolingEfficiency;
            }
            else
            {
              // As with heating, the unit code is forwarded as is. Codes 1 and 2 are the ones the
              // helpers below tell apart.
              CoolingEff = Conversions.SeasonalEnergyEfficiencyRatio2CoefficentOfPerformanceWithUnit(Unit, CoolingEfficiency); 
            }
            return CoolingEff;
        }
        
        /// <summary>
        /// Returns the input as SEER only when it is not a COP and Unit is 1, and 0 otherwise. The
        /// SEER2, HSPF and HSPF2 variants below follow the same rule with their own unit code (2, 1
        /// and 2), so at most one of each pair is nonzero.
        /// </summary>
        private decimal GetAirCondUnitSEERValue(bool IsCop, int Unit, decimal CoolingEfficiency)
        {
            // A COP input always yields 0 here whatever Unit holds, and any Unit other than 1 also
            // yields 0.
            decimal SEERValue = 0M;
            if ((IsCop == false)
                        && (Unit == 1))
            {
                SEERValue = CoolingEfficiency;
            }
            return SEERValue;
        }
        
        /// <summary>
        /// With IsCop false and Unit 2, this returns the value while GetAirCondUnitSEERValue
        /// returns 0 for the same input.
        /// </summary>
        private decimal GetAirCondUnitSEER2Value(bool IsCop, int Unit, decimal CoolingEfficiency)
        {
            decimal SEER2Value = 0M;
            if ((IsCop == false)
                        && (Unit == 2))
            {
                SEER2Value = CoolingEfficiency;
            }
            return SEER2Value;
        }
        
        /// <summary>
        /// Heating counterpart of the SEER helper, nonzero only for a non-COP input with Unit 1.
        /// </summary>
        private decimal GetHeatEffUnitHSPFValue(bool IsCop, int Unit, decimal HeatingEfficiency)
        {
            decimal heatEffValue = 0M;
            if ((IsCop == false)
                        && (Unit == 1))
            {
                heatEffValue = HeatingEfficiency;
            }
            return heatEffValue;
        }
        
        /// <summary>
        /// Nonzero only for a non-COP input with Unit 2. A Unit of 3 gives 0 from both HSPF
        /// helpers.
        /// </summary>
        private decimal GetHeatEffUnitHSPF2Value(bool IsCop, int Unit, decimal HeatingEfficiency)
        {
            decimal hspf2Value = 0M;
            if ((IsCop == false)
                        && (Unit == 2))
            {
                hspf2Value = HeatingEfficiency;
            }
            return hspf2Value;
        }
        
        /// <summary>
        /// Maps null to "" so report fields never receive null.
        /// </summary>
        private string GetValue(string FieldValue)
        {
            // Empty strings pass through unchanged. Only null is replaced.
            if ((FieldValue != null))
            {
                return FieldValue;
            }
            return "";
        }
        
        /// <summary>
        /// Household-conditions rating for ceilings. It uses the same upgrade hot water list and
        /// socUpgradeHouse as the standard rating, with only the result taken from the hoc set.
        /// </summary>
        private string HOCUGRCeilingsERSRating()
        {
            // A hoc result with a null HouseCode leaves the cell blank whatever the option flags
            // say. No flag is checked here.
            if ((hocResultCeilings.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCeilings, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            return "";
        }
        
        /// <summary>
        /// Household cathedral and flat ceiling rating, following the same pairing as the other hoc
        /// upgrade methods.
        /// </summary>
        private string HOCUGRCeilingCathFlatERSRating()
        {
            if ((hocResultCeilingsCathedralFlat.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCeilingsCathedralFlat, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household walls rating. It returns "" when the hoc walls result is absent.
        /// </summary>
        private string HOCUGRWallsERSRating()
        {
            if ((hocResultWalls.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultWalls, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household foundation rating, against the upgrade list and socUpgradeHouse.
        /// </summary>
        private string HOCUGRFoundationERSRating()
        {
            if ((hocResultFoundation.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultFoundation, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household windows rating, built like the standard windows method.
        /// </summary>
        private string HOCUGRWindowsERSRating()
        {
            if ((hocResultWindows.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultWindows, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household doors rating. The trailing blank line after the else block has no effect.
        /// </summary>
        private string HOCUGRDoorsERSRating()
        {
            if ((hocResultDoors.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultDoors, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
           
        }
        
        /// <summary>
        /// Household exposed floors rating, with no fallback to the base list.
        /// </summary>
        private string HOCUGRExposedFloorERSRating()
        {
            if ((hocResultExposedFloors.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultExposedFloors, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household air tightness rating, rounded through getRating to a whole-number string.
        /// </summary>
        private string HOCUGRAirTightnessERSRating()
        {
            if ((hocResultAirTightness.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultAirTightness, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household heating keeps the same fallback as the standard one: it uses the base list and
        /// socHouse when no hot water upgrade entries exist.
        /// </summary>
        private string HOCUGRHeatingERSRating()
        {
            if ((hocResultHeating.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                // The choice depends on the upgrade list alone. No hoc-specific list is consulted.
                if ((HotWaterUpgradeList.Count > 0))
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultHeating, out SOE, socUpgradeHouse);
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, hocResultHeating, out SOE, socHouse);
                }
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household cooling rating, with the same list-count fallback as household heating.
        /// </summary>
        private string HOCUGRCoolingERSRating()
        {
            if ((hocResultCooling.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                if ((HotWaterUpgradeList.Count > 0))
                {
                    GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultCooling, out SOE, socUpgradeHouse);
                }
                else
                {
                    GetEnergyConsumptionFuel(HotWaterBaseList, hocResultCooling, out SOE, socHouse);
                }
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household hot water rating, always against the upgrade pairing.
        /// </summary>
        private string HOCUGRHotWaterERSRating()
        {
            if ((hocResultHotWater.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultHotWater, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household ventilation rating, blank when that hoc result is absent.
        /// </summary>
        private string HOCUGRVentilationERSRating()
        {
            if ((hocResultVentilation.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultVentilation, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }
        
        /// <summary>
        /// Household generation rating, with the same null-check, compute and round pattern.
        /// </summary>
        private string HOCUGRGenerationERSRating()
        {
            if ((hocResultGeneration.HouseCode != null))
            {
                SourcesOfEnergy SOE;
                GetEnergyConsumptionFuel(HotWaterUpgradeList, hocResultGeneration, out SOE, socUpgradeHouse);
                return this.getRating(SOE.Rating);
            }
            else
            {
                return "";
            }
        }



        /// <summary>
        /// The household-condition heat losses and energy values are reported only when household
        /// operating conditions are applied. Otherwise they are "".
        /// </summary>
        private string HOCERSHLAir()
        {
            // Comparing a bool with Equals(true) gives the same result as testing the flag
            // directly.
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Formatting is left to DecimalToString, so these cells follow its format, not
                // ToString on the raw decimal.
                return DecimalToString(AirHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Foundation heat loss from the base household result, gated by the same flag.
        /// </summary>
        private string HOCERSHLFound()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(FoundationHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Ceiling heat loss from hocResultBase, or "" when household conditions are off.
        /// </summary>
        private string HOCERSHLCeiling()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(CeilingHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Walls heat loss from the base household result.
        /// </summary>
        private string HOCERSHLWalls()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(WallsHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Combined window and door loss. The separate window and door methods follow, so all three
        /// can appear in one report.
        /// </summary>
        private string HOCERSHLWinDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(WindowDoorHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Window-only heat loss from the base household result.
        /// </summary>
        private string HOCERSHLWindow()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(WindowHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Door-only heat loss from the base household result.
        /// </summary>
        private string HOCERSHLDoor()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(DoorHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Exposed floor heat loss from the base household result.
        /// </summary>
        private string HOCERSHLExposedFlr()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(ExposedFloorHeatLoss(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Uses the upgrade result when one exists. Otherwise it falls back to the base household
        /// value, which is itself "" when conditions are not applied.
        /// </summary>
        private string HOCUGRERSHLAir()
        {
            // The && short-circuits, so hocResultUpgrade.HouseCode is read only when household
            // conditions are applied.
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(AirHeatLoss(hocResultUpgrade));
            }
            // Falling back to the base method, not "", means the upgrade column repeats the base
            // value when no hoc upgrade exists.
            return this.HOCERSHLAir();
        }
        
        /// <summary>
        /// Foundation loss for the hoc upgrade, with the same fallback to the base household value.
        /// </summary>
        private string HOCUGRERSHLFound()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(FoundationHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLFound();
        }
        
        /// <summary>
        /// Ceiling loss for the hoc upgrade, or the base value when there is no upgrade result.
        /// </summary>
        private string HOCUGRERSHLCeiling()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(CeilingHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLCeiling();
        }

        /// <summary>
        /// Walls loss for the hoc upgrade, with the same gating and fallback.
        /// </summary>
        private string HOCUGRERSHLWalls()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(WallsHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLWalls();
        }
        
        /// <summary>
        /// Combined window and door loss for the hoc upgrade.
        /// </summary>
        private string HOCUGRERSHLWinDoor()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(WindowDoorHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLWinDoor();
        }
        
        /// <summary>
        /// Window loss for the hoc upgrade, falling back to HOCERSHLWindow.
        /// </summary>
        private string HOCUGRERSHLWindow()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(WindowHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLWindow();
        }
        
        /// <summary>
        /// Door loss for the hoc upgrade, falling back to HOCERSHLDoor.
        /// </summary>
        private string HOCUGRERSHLDoor()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(DoorHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLDoor();
        }
        
        /// <summary>
        /// Exposed floor loss for the hoc upgrade, falling back to the base household value.
        /// </summary>
        private string HOCUGRERSHLExposedFlr()
        {
            if ((options.Main.ApplyHouseholdOperatingConditions.Equals(true) && hocResultUpgrade.HouseCode != null))
            {
                return DecimalToString(ExposedFloorHeatLoss(hocResultUpgrade));
            }
            return this.HOCERSHLExposedFlr();
        }

        /// <summary>
        /// Annual space heating energy from the base household result. Units follow SpaceHeatingMJ.
        /// </summary>
        private string HOCERSSpaceHeatEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(SpaceHeatingMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Space cooling energy from the base household result, gated by the household flag.
        /// </summary>
        private string HOCERSSpaceCoolEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(SpaceCoolingMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Water heating energy from hocResultBase.
        /// </summary>
        private string HOCERSWaterHeatingEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(WaterHeatingMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Ventilation energy from hocResultBase.
        /// </summary>
        private string HOCERSVentilationEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(VentilationMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Lights and appliances energy from hocResultBase.
        /// </summary>
        private string HOCERSLightApplianceEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(LightsAppliancesMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// Other electrical energy from hocResultBase.
        /// </summary>
        private string HOCERSOtherElecEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                return DecimalToString(OtherElectricalMJ(hocResultBase));
            }
            return "";
        }
        
        /// <summary>
        /// When no upgrade result exists, the upgrade column repeats the base household value
        /// rather than staying empty.
        /// </summary>
        private string HOCUGRERSSpaceHeatEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // The null check is nested inside the flag, so with the flag off the upgrade
                // result is never read and "" comes back.
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(SpaceHeatingMJ(hocResultUpgrade));
                }
                else
                {
                    // The fallback is computed inline from hocResultBase, not through
                    // HOCERSSpaceHeatEnergy. The outcome is the same, because the flag is already
                    // known to be true.
                    return DecimalToString(SpaceHeatingMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Space cooling for the hoc upgrade, using the base value when no upgrade exists.
        /// </summary>
        private string HOCUGRERSSpaceCoolEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(SpaceCoolingMJ(hocResultUpgrade));
                }
                else
                {
                    return DecimalToString(SpaceCoolingMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Water heating for the hoc upgrade, using the base value when no upgrade exists.
        /// </summary>
        private string HOCUGRERSWaterHeatingEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(WaterHeatingMJ(hocResultUpgrade));
                }
                else
                {
                    return DecimalToString(WaterHeatingMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Ventilation for the hoc upgrade, using the base value when no upgrade exists.
        /// </summary>
        private string HOCUGRERSVentilationEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(VentilationMJ(hocResultUpgrade));
                }
                else
                {
                    return DecimalToString(VentilationMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Lights and appliances for the hoc upgrade, using the base value when no upgrade exists.
        /// </summary>
        private string HOCUGRERSLightApplianceEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(LightsAppliancesMJ(hocResultUpgrade));
                }
                else
                {
                    return DecimalToString(LightsAppliancesMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Other electrical for the hoc upgrade, using the base value when no upgrade exists.
        /// </summary>
        private string HOCUGRERSOtherElecEnergy()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                if ((hocResultUpgrade.HouseCode != null))
                {
                    return DecimalToString(OtherElectricalMJ(hocResultUpgrade));
                }
                else
                {
                    return DecimalToString(OtherElectricalMJ(hocResultBase));
                }
            }
            return "";
        }
        
        /// <summary>
        /// Reduced operating conditions take precedence. Any other case reports "SOC", even when
        /// household conditions are applied.
        /// </summary>
        private string DataSet()
        {
            // Only the reduced flag is tested. The household flag has no effect on this label.
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                return "ROC";
            }
            return "SOC";
        }
        
        /// <summary>
        /// The fuel breakdown is computed from the base household result whether or not household
        /// conditions are applied. When they are not applied, each fuel field is set to "" so that
        /// no stale values remain.
        /// </summary>
        private void HOCEnergyConsumptionFuel()
        {
            // SOE is declared without a value. The call below assigns it through the out
            // parameter.
            SourcesOfEnergy SOE;
            // This call runs even when household conditions are off, so any work or exception
            // inside it happens either way.
            GetEnergyConsumptionFuel(HotWaterBaseList, hocResultBase, out SOE, socHouse);
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Rounded to 1 place with midpoint-to-even: 12.25 becomes 12.2 and 12.35 becomes
                // 12.4.
                this.ErsRes.Ers.HOCERSconElec.Value = DecimalToString(Math.Round(SOE.Electricity.EquivalentUnits, 1));
            }
            else
            {
                // Each field is written on every call, so the method sets all five fields
                // whichever branch runs.
                this.ErsRes.Ers.HOCERSconElec.Value = "";
            }
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Natural gas equivalent units, with the same rounding.
                this.ErsRes.Ers.HOCERSconNGas.Value = DecimalToString(Math.Round(SOE.NaturalGas.EquivalentUnits, 1));
            }
            else
            {
                this.ErsRes.Ers.HOCERSconNGas.Value = "";
            }
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Oil equivalent units, with the same rounding.
                this.ErsRes.Ers.HOCERSconOil.Value = DecimalToString(Math.Round(SOE.Oil.EquivalentUnits, 1));
            }
            else
            {
                this.ErsRes.Ers.HOCERSconOil.Value = "";
            }
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Propane equivalent units, with the same rounding.
                this.ErsRes.Ers.HOCERSconProp.Value = DecimalToString(Math.Round(SOE.Propane.EquivalentUnits, 1));
            }
            else
            {
                this.ErsRes.Ers.HOCERSconProp.Value = "";
            }
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Wood equivalent units, with the same rounding.
                this.ErsRes.Ers.HOCERSconWood.Value = DecimalToString(Math.Round(SOE.Wood.EquivalentUnits, 1));
            }
            else
            {
                this.ErsRes.Ers.HOCERSconWood.Value = "";
            }
        }
        
        private string HOCNumberOfOccupants()
        {
			if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // ToString on the occupant count uses the current culture, as do the other option
                // fields below.
                return options.HouseholdOperatingConditions.NumberOfOccupants.ToString();
			}
			return "";
        }
        
        private string HOCThermostatHeatingDaytime()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Daytime heating set point, from the household options, not from a house file.
                return options.HouseholdOperatingConditions.Thermostat.HeatingDaytime.ToString();
            }
            return "";
        }
        
        private string HOCThermostatHeatingNighttime()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Nighttime heating set point from the household options, unlike
                // ThermostatHeatingNighttime, which reads a house file.
                return options.HouseholdOperatingConditions.Thermostat.HeatingNighttime.ToString();
            }
            return "";
        }
        
        private string HOCCoolingSeasonMonths()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Reported as stored in the options. It is not derived from start and end codes as
                // CoolingSeasonMonths does.
                return options.HouseholdOperatingConditions.CoolingSeasonMonths.ToString();

            }
            return "";
        }
        
        private string HOCThermostatCooling()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Cooling set point from the household options.
                return options.HouseholdOperatingConditions.Thermostat.Cooling.ToString();
            }
            return "";
        }
        
        private string HOCLightingEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // A bool formats as "True" or "False", so these cells hold one of those words or
                // "".
                return options.HouseholdOperatingConditions.IsLightingEnergySaver.ToString();
            }
            return "";
        }
        
        private string HOCAppliancesEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Appliance energy-saver flag, formatted as "True" or "False".
                return options.HouseholdOperatingConditions.AreAppliancesEnergySaver.ToString();
            }
            return "";
        }
        
        private string HOCClothesWasherEnergySaver()
        {
            if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Clothes washer energy-saver flag, formatted as "True" or "False".
                return options.HouseholdOperatingConditions.IsClothesWasherEnergySaver.ToString();
            }
            return "";
        }
        
        /// <summary>
        /// Returns the bool formatted as "True" or "False".
        /// </summary>
        private string HOCApplied()
        {
            return options.Main.ApplyHouseholdOperatingConditions.ToString();
        }

        private decimal ERSDesCoolLoss()
        {
            // The design cooling loss rate always comes from the standard base result, rounded to
            // 1 place.
            return Math.Round(this.socResultBase.Other.DesignCoolLossRate, 1);
        }
        
        private decimal HotWaterLoad()
        {
            // Always the standard house, whatever the option flags. The ROC and HOC variants cover
            // the other cases.
            return Math.Round(socHouse.House.BaseLoads.Summary.HotWaterLoad, 2);
        }
        
        private string ROCHotWaterLoad()
        {
			if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // Rounded to 2 places and formatted as a string, so a value such as 180.456 gives
                // "180.46".
                return Math.Round(rocHouse.House.BaseLoads.Summary.HotWaterLoad, 2).ToString();
			}
            return "";
        }
        
        private string HOCApplianceLoad()
        {
			if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Loads for household conditions come from hocHouse and are rounded to 1 place.
                return Math.Round(hocHouse.House.BaseLoads.Summary.ElectricalAppliances, 1).ToString();
			}
            return "";
        }
        
        private string HOCLightingLoad()
        {
			if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Household lighting load, rounded to 1 place.
                return Math.Round(hocHouse.House.BaseLoads.Summary.Lighting, 1).ToString();
			}
            return "";
        }
        
        private string HOCOtherElectricalLoad()
        {
			if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Household other electrical load, rounded to 1 place.
                return Math.Round(hocHouse.House.BaseLoads.Summary.OtherElectric, 1).ToString();
			}
            return "";
        }
        
        /// <summary>
        /// The thermostat, season and water temperature values come from the reduced-condition
        /// house when that option is on, and from the standard house otherwise.
        /// </summary>
        private decimal ThermostatHeatingNighttime()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // Reduced conditions take the set point from the reduced-condition house.
                return rocHouse.House.Temperatures.MainFloors.NighttimeHeatingSetPoint;
            }
            return this.socHouse.House.Temperatures.MainFloors.NighttimeHeatingSetPoint;
        }
        
        /// <summary>
        /// Requires HeatingCoolingBaseList to contain at least one entry. The value is 0 when the
        /// first system has no air conditioning. The count is inclusive: a start code of 6 and an
        /// end code of 9 give |6 - 9| + 1 = 4. The codes must parse as integers, or Convert.ToInt32
        /// throws.
        /// </summary>
        private int CoolingSeasonMonths()
        {
            Type2SystemValues type2Val = new Type2SystemValues();
            GetType2SysValues(HeatingCoolingBaseList[0], type2Val);
            // Both Type2 and its AirConditioning must be non-null. A heating-only first system
            // returns 0 whatever the season codes say.
            if (((HeatingCoolingBaseList[0].Type2 != null) 
                        && (HeatingCoolingBaseList[0].Type2.AirConditioning != null)))
            {
                if (options.Main.ApplyReducedOperatingConditions.Equals(true))
                {
                    // Math.Abs makes the order of the codes irrelevant: start 9 and end 6 also
                    // give |9 - 6| + 1 = 4.
                    return Math.Abs((Convert.ToInt32(this.rocHouse.House.HeatingCooling.CoolingSeason.Start.Code) - Convert.ToInt32(this.rocHouse.House.HeatingCooling.CoolingSeason.End.Code))) + 1;
                }
                else
                {
                    // Same arithmetic on the standard house's cooling season codes.
                    return Math.Abs((Convert.ToInt32(this.socHouse.House.HeatingCooling.CoolingSeason.Start.Code) - Convert.ToInt32(this.socHouse.House.HeatingCooling.CoolingSeason.End.Code))) + 1;
                }
            }
            return 0;
        }
        
        
        
        private decimal ThermostatCooling()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // The reduced-condition house supplies the cooling set point when that option is
                // on.
                return rocHouse.House.Temperatures.MainFloors.CoolingSetPoint;
            }
            return socHouse.House.Temperatures.MainFloors.CoolingSetPoint;
        }
        
        private decimal SOCApplianceLoad()
        {
            // Standard appliance load, always from socHouse, rounded to 1 place and returned as a
            // decimal.
            return Math.Round(socHouse.House.BaseLoads.Summary.ElectricalAppliances, 1);
        }
        
        private decimal SOCLightingLoad()
        {
            // Standard lighting load, always from socHouse.
            return Math.Round(socHouse.House.BaseLoads.Summary.Lighting, 1);
        }
        
        private decimal SOCOtherElectricalLoad()
        {
            // Standard other electrical load, always from socHouse.
            return Math.Round(socHouse.House.BaseLoads.Summary.OtherElectric, 1);
        }
        
        /// <summary>
        /// Convert.ToInt32 rounds midpoints to even, so 55.5 gives 56 and 54.5 gives 54.
        /// </summary>
        private int HotWaterTemperature()
        {
            if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // The reduced house's water temperature, rounded to a whole number.
                return Convert.ToInt32(rocHouse.House.BaseLoads.WaterUsage.Temperature);
            }
            return Convert.ToInt32(socHouse.House.BaseLoads.WaterUsage.Temperature);
        }
        
        private string HOCHotWaterLoad()
        {
			if (options.Main.ApplyHouseholdOperatingConditions.Equals(true))
            {
                // Household hot water load, 2 places, or "" when household conditions are off.
                return Math.Round(hocHouse.House.BaseLoads.Summary.HotWaterLoad, 2).ToString();
			}
			return "";
        }
        
        private string ROCApplianceLoad()
        {
			if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // Reduced-condition appliance load, 1 place, or "" when reduced conditions are
                // off.
                return Math.Round(rocHouse.House.BaseLoads.Summary.ElectricalAppliances, 1).ToString();
			}
			return "";
        }
        
        private string ROCLightingLoad()
        {
			if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // Reduced-condition lighting load, or "" when reduced conditions are off.
                return Math.Round(rocHouse.House.BaseLoads.Summary.Lighting, 1).ToString();
			}
			return "";
        }
        
        private string ROCOtherElectricalLoad()
        {
			if (options.Main.ApplyReducedOperatingConditions.Equals(true))
            {
                // Reduced-condition other electrical load, or "" when reduced conditions are off.
                return Math.Round(rocHouse.House.BaseLoads.Summary.OtherElectric, 1).ToString();
			}
			return "";
        }
        
        /// <summary>
        /// Annual utilized solar gains, converted from gigajoules to megajoules and rounded to 2
        /// places.
        /// </summary>
        private decimal UtilizedSolarGains()
        { 
            // GigaJoulesToMegaJoules is reached through the static import of Conversions. The
            // value always comes from the standard base result.
            return Math.Round(GigaJoulesToMegaJoules(socResultBase.Annual.UtilizedSolarGains.Value), 2);
        }
        #endregion
    }
}

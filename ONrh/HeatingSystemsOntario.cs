/*
 * Rewrites the heating and cooling equipment of one house file using a comparison house file, a
 * climate zone and a package number. setHeatingSystems first asks getWhichTable to sort the
 * comparison house's primary system into Electric, FuelSmaller92 or FuelGreater92. It then writes
 * efficiencies from the matching ConstantsOntario RSI table into the changed house's furnace,
 * boiler, combo or P9. getComboEnergyFactor supplies a tank-size-adjusted energy factor for some
 * combo cases, and checkPreserveHeatPump decides whether a comparison heat pump is carried over as
 * an air-source heat pump. Supplementary heaters are updated last, by list position; all methods
 * are static and share no state.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using System;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;
using HeatingSystems = ca.pelleria.gc.VELVARIX.AlraZo.HeatingSystems;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Holds only static helpers; nothing is instantiated or kept between calls.
    /// </summary>
    class HeatingSystemsOntario
    {

        /// <summary>
        /// Returns a combo energy factor: a base factor from Gas08EF or Gas04EF, scaled by a
        /// tank-volume curve taken at the given capacity and divided by the same curve at 151.4. A
        /// tank of exactly 151.4 therefore returns the base factor unchanged. equipmentType must be
        /// 1..5 for every energySource, because it always indexes a five-element array.
        /// </summary>
        public static decimal getComboEnergyFactor(short energySource, short equipmentType, decimal tankCapacity)
        {
            // Maps equipmentType 1..5 to a one-based EFConst column; the decrement below makes it
            // zero-based, so type 1 reads column 6 and type 5 reads column 14.
            short[] comboCode = new short[5] { 7, 6, 11, 13, 15 };
            // Base factors, one per equipmentType, used whenever energySource is not 3.
            decimal[] Gas08EF = new decimal[5] { 0.56m, 0.60m, 0.60m, 0.61m, 0.82m };
            // Base factors used only when energySource is 3.
            decimal[] Gas04EF = new decimal[5] { 0.55m, 0.57m, 0.59m, 0.60m, 0.72m };
            // Row 0 is a multiplier and row 1 a per-volume slope, so each column describes row0 ×
            // (1 − volume × row1). A column with a zero slope gives the same value at every
            // volume, so the scaling ratio is 1 and the base factor comes back unchanged.
            decimal[,] EFConst = new decimal[,]{ {0.879m,0.942m,0.936m,1.900m,1.901m,0.879m,0.630m,0.630m,0.480m,0.830m,0.800m,0.630m,0.630m,0.630m,0.630m,0.942m,0.830m,0.568m,0.400m,0m,0m,0m,0m,0m },
                                                 {0.000343m,0.0002500m,0m,0m,0m,0.0003443m,0.0007936m,0.0007936m,0m,0m,0m,0.0006173m,0.0006173m,0.0005732m,0.0005732m,0.0005732m,0m,0.0004401m,0m,0m,0m,0m,0m,0m}};

            // Heat and Heat2 always hold the same base factor: Heat2 is the one that gets scaled,
            // and Heat is returned only on the f == 0 path.
            short i = 0; decimal Heat = 0.56m, Heat2 = Heat;
            decimal f = 0m, result = 0m;

            // Source 3 ignores comboCode and always uses column 15, but equipmentType still
            // selects the Gas04EF entry.
            if (energySource == 3) { i = 15; Heat = Heat2 = Gas04EF[equipmentType - 1]; }
            else
            {
                // Any equipmentType outside 1..5 indexes past comboCode and throws
                // IndexOutOfRangeException.
                i = comboCode[equipmentType - 1];
                i--;
                Heat = Heat2 = Gas08EF[equipmentType - 1];
            }

            // f is the curve at the reference volume 151.4; dividing by it below normalises the
            // result to that volume.
            f = EFConst[0, i] * (1.0m - 151.4m * EFConst[1, i]);
            // Capacities above 500 are treated as 500, so 500 and 800 give the same factor.
            result = EFConst[0, i] * (1.0m - Math.Min(tankCapacity, 500.0m) * EFConst[1, i]);

            // Worked case: source 2, type 1 and tank 184 read column 6 (0.630, 0.0007936). The
            // ratio is 0.8539776 / 0.87984896 ≈ 0.9706, and 0.9706 × 0.56 rounds to 0.5435. Larger
            // tanks lower the factor and smaller ones raise it.
            if (f != 0m) result = Math.Round(result * (Heat2 / f), 4); else result = Heat;
            return result;

        }

        /// <summary>
        /// Returns true when the comparison house's Type1 system has baseboards, or a boiler or
        /// furnace whose energy source code is "1". A combo or P9 primary system always gives
        /// false. setHeatingSystems combines this with the presence of an air or water heat pump to
        /// decide whether that pump is rewritten.
        /// </summary>
        public static bool checkPreserveHeatPump(HouseFile comparisonHouse)
        {
            ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling comparisonHeatingCooling = comparisonHouse.House.HeatingCooling;
            // string.Equals compares ordinally, so only the exact text "1" matches.
            if(comparisonHeatingCooling.Type1.Baseboards != null || 
                (comparisonHeatingCooling.Type1.Boiler != null && string.Equals(comparisonHeatingCooling.Type1.Boiler.Equipment.EnergySource.Code, "1")) ||
                (comparisonHeatingCooling.Type1.Furnace != null && string.Equals(comparisonHeatingCooling.Type1.Furnace.Equipment.EnergySource.Code, "1"))) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks an Ontario_FileType for the comparison house. It first works out a seasonal
        /// efficiency for the furnace or boiler; then baseboards, a combo and a P9 can each
        /// override the result, in that order, so the last one present wins. setHeatingSystems
        /// calls it once and uses the answer both to choose RSI tables and to decide whether to add
        /// a heat pump.
        /// </summary>
        public static short getWhichTable(HouseFile comparisonHouse)
        {
			//Typecast the energy source: Gas08 = 0, Oil08 = 1, Gas04 = 2, Oil04 = 3
			//Equipment type: Condensing = 0, Pre-1984/1984-1992 =1, Post/After 1992 = 2, 
			//atmospheric fan assisted = 3, atmospheric natural draft: all 4
			int eSource = 0; 
			// equipmentType and furnaceOrBoiler become the second and third index into the X2 and
			// X3 arrays; furnaceOrBoiler is 0 for a furnace and 1 for a boiler.
			int equipmentType = 1;
			short furnaceOrBoiler = 0;
			// With no furnace or boiler these defaults leave seasonalEfficiency at 100, which selects table
			// 1 unless baseboards, a combo or a P9 override it.
			decimal steadyAFUE = 100.0m;
            // False means the efficiency is taken as already seasonal and is compared with 92
            // without conversion.
            bool isSteadyState = false;
			// Electric survives the fuel test only when eSource ends below 0, which happens for
			// energy source code 1 (1 − 2 = −1). Later overrides can still change it.
			short table = (short)ConstantsOntario.Ontario_FileType.Electric;
			decimal seasonalEfficiency = 100.0m;

			if (comparisonHouse.House.HeatingCooling.Type1 != null)
			{
				HeatingCooling currentHouse = comparisonHouse.House.HeatingCooling;
				// The furnace is tested first, so if a house has both a furnace and a boiler, the
				// furnace's data is used.
				if (currentHouse.Type1.Furnace != null) //Oil/Gas//Electric
				{
					furnaceOrBoiler = 0; //Furnace
					eSource = Convert.ToInt16(currentHouse.Type1.Furnace.Equipment.EnergySource.Code);
					equipmentType = Convert.ToInt16(currentHouse.Type1.Furnace.Equipment.EquipmentType.Code);
					isSteadyState = currentHouse.Type1.Furnace.Specifications.IsSteadyState;
					steadyAFUE = currentHouse.Type1.Furnace.Specifications.Efficiency;
					// Shifts the codes to zero-based array indices: energy source code 2 becomes
					// eSource 0, and equipment code 1 becomes equipmentType 0.
					eSource = eSource - 2;
					equipmentType = equipmentType - 1;

				}
				else if (currentHouse.Type1.Boiler != null) //Oil/Gas/Electric
				{
					furnaceOrBoiler = 1; //Boiler
					eSource = Convert.ToInt16(currentHouse.Type1.Boiler.Equipment.EnergySource.Code);
					equipmentType = Convert.ToInt16(currentHouse.Type1.Boiler.Equipment.EquipmentType.Code);
					isSteadyState = currentHouse.Type1.Boiler.Specifications.IsSteadyState;
					steadyAFUE = currentHouse.Type1.Boiler.Specifications.Efficiency;
					eSource = eSource - 2;
					equipmentType = equipmentType - 1;
				}

				// Runs even when there is neither a furnace nor a boiler, in which case it copies
				// the default 100.
				seasonalEfficiency = steadyAFUE;
			}

			decimal X3 = 0.0m;
			decimal X2 = 1.0m;

			// Only eSource 0..2 go through the efficiency test; 3 and above are sent straight to
			// FuelGreater92 below.
			if (eSource >= 0 && eSource <= 2)
			{
				if (isSteadyState)
				{
                    X2 = ConstantsOntario.SteatyState_AFUE_FirstConstant.X2[eSource, equipmentType, furnaceOrBoiler];
                    X3 = ConstantsOntario.SteatyState_AFUE_SecondConstant.X3[eSource, equipmentType, furnaceOrBoiler];

					// A zero or negative X2 skips the conversion, leaving the raw rating to be
					// clamped.
					if (X2 > 0)
					{
						// Worked case with, say, X2 = 0.95 and X3 = 5: a rating of 90 gives (90 −
						// 5) / 0.95 ≈ 89.47, which is below 92 and so selects FuelSmaller92.
						seasonalEfficiency = (steadyAFUE - X3) / X2;
						// The conversion may lower the value but never raise it; for example, (90
						// − 0) / 0.9 = 100 is cut back to 90.
						if (seasonalEfficiency > steadyAFUE) { seasonalEfficiency = steadyAFUE; }
					}

					// Keeps the value within 0..100, including an unconverted rating when X2 was
					// not positive.
					seasonalEfficiency = Math.Max(Math.Min(seasonalEfficiency, 100.0m), 0.000m);
				}

				// Exactly 92.0 counts as FuelGreater92.
				if (seasonalEfficiency < 92.0m) { table = (short)ConstantsOntario.Ontario_FileType.FuelSmaller92; }
				else { table = (short)ConstantsOntario.Ontario_FileType.FuelGreater92; }

			}
			else if (eSource >= 3)
			{
				// These are energy source codes 5 and above, the same codes setHeatingSystems
				// handles in its eSource > 2 branches.
				table = (short)ConstantsOntario.Ontario_FileType.FuelGreater92;
			}


			// Comes after the fuel test, so baseboards force Electric even when a furnace or
			// boiler was classified; only a combo or P9 below can change it again.
			if (comparisonHouse.House.HeatingCooling.Type1.Baseboards != null) { table = (short)ConstantsOntario.Ontario_FileType.Electric; }


			// A combo or P9 replaces whatever table was chosen above, including Electric from
			// baseboards.
			if (comparisonHouse.House.HeatingCooling.Type1.ComboHeatDhw != null || comparisonHouse.House.HeatingCooling.Type1.P9 != null)
			{

				ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling currentHouse = comparisonHouse.House.HeatingCooling;
				if (currentHouse.Type1.ComboHeatDhw != null) //Oil/Gas/Electric only
				{

					// Without steady-state conversion, the rated efficiency is used as the
					// seasonal value.
					decimal comboSeasonalEfficiency = currentHouse.Type1.ComboHeatDhw.Specifications.Efficiency;

					if (currentHouse.Type1.ComboHeatDhw.Specifications.IsSteadyState)
					{
						decimal X2L = 1.0m;
						decimal X3L = 0.000m;
						int eSource2 = 0;
						int equipmentType2 = 1;
						// Always reads the furnace slice (0) of X2/X3, whatever the combo's
						// equipment is.
						short furnaceOrBoiler2 = 0;

						// The same code shifts as above: energy source code 2 becomes 0, and
						// equipment code 1 becomes 0.
						eSource2 = Convert.ToInt16(currentHouse.Type1.ComboHeatDhw.Equipment.EnergySource.Code) - 2;
						equipmentType2 = Convert.ToInt16(currentHouse.Type1.ComboHeatDhw.Equipment.EquipmentType.Code) - 1;

						// For eSource2 1 the equipment index is remapped: 0→1 and 1→2, while both
						// 2 and 3 end at 5, because the increment to 3 then triggers the second
						// test.
						if (eSource2 == 1)
						{
							if (equipmentType2 < 3) { equipmentType2++; }
							if (equipmentType2 == 3) { equipmentType2 += 2; }
						}

						X2L = ConstantsOntario.SteatyState_AFUE_FirstConstant.X2[eSource2, equipmentType2, furnaceOrBoiler2];
						X3L = ConstantsOntario.SteatyState_AFUE_SecondConstant.X3[eSource2, equipmentType2, furnaceOrBoiler2];
						if (X2L > 0)
						{
							comboSeasonalEfficiency = (currentHouse.Type1.ComboHeatDhw.Specifications.Efficiency - X3L) / X2L;
							// As for furnaces, the converted value is never allowed above the
							// rated efficiency.
							if (comboSeasonalEfficiency > currentHouse.Type1.ComboHeatDhw.Specifications.Efficiency) { comboSeasonalEfficiency = currentHouse.Type1.ComboHeatDhw.Specifications.Efficiency; }
						}

						// Clamped to 0..100 in the same way as the furnace value.
						comboSeasonalEfficiency = Math.Max(Math.Min(comboSeasonalEfficiency, 100.0m), 0.000m);
					}

					// Any one of three tests selects FuelGreater92: an energy factor of at least
					// 0.80, a seasonal efficiency of at least 90 (not 92 as for furnaces), or a
					// condensing equipment type. For example, EF 0.75 with seasonal 91 still
					// passes on the 90 test.
					if ((currentHouse.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value >= 0.80m) || (comboSeasonalEfficiency >= 90.0m) || (currentHouse.Type1.ComboHeatDhw.Equipment.EquipmentType == GasPropaneComboHeatDhwTypes.CondensingHeater))
					{
						table = (short)ConstantsOntario.Ontario_FileType.FuelGreater92;
					}
					else { table = (short)ConstantsOntario.Ontario_FileType.FuelSmaller92; }

				}

				// Tested after the combo, so when both exist the P9's thermal performance factor
				// decides; exactly 0.85 counts as FuelGreater92.
				if (currentHouse.Type1.P9 != null)
				{
					if (currentHouse.Type1.P9.ThermalPerformanceFactor >= 0.85m) { table = (short)ConstantsOntario.Ontario_FileType.FuelGreater92; }
					else { table = (short)ConstantsOntario.Ontario_FileType.FuelSmaller92; }
				}
			}
			return table;
		}

		/// <summary>
		/// Writes efficiencies into the changed house's primary system, heat pumps, air conditioner
		/// and supplementary heaters, driven by the comparison house and the table from
		/// getWhichTable. Zone (cast to byte) and package are the second and third index into each
		/// RSI table. Row 15 supplies space-heating efficiencies and row 13 water-heating factors
		/// everywhere they are read. The method writes into the changed house's Type1 components
		/// without creating them, so that house must already hold the same kind of system.
		/// </summary>
		public static void setHeatingSystems(HouseFile houseToChange, HouseFile comparisonHouse, ErsOptions programOptions,
			Constants.Zones Zone, short package)
		{
			ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling changedHeatingCooling = houseToChange.House.HeatingCooling;
			ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.HeatingCooling comparisonHeatingCooling = comparisonHouse.House.HeatingCooling;

			int EnergySource = 0;
			// Computed once; every later section, including the heat-pump and supplementary parts,
			// reads this same value.
			short table = getWhichTable(comparisonHouse);

			// For baseboards only the output capacity is carried over; no efficiency is written.
			if (comparisonHeatingCooling.Type1.Baseboards != null)
			{
				changedHeatingCooling.Type1.Baseboards.Specifications.OutputCapacity.Code = comparisonHeatingCooling.Type1.Baseboards.Specifications.OutputCapacity.Code;
				changedHeatingCooling.Type1.Baseboards.Specifications.OutputCapacity.Value = comparisonHeatingCooling.Type1.Baseboards.Specifications.OutputCapacity.Value;
			}

			// Only one of furnace, boiler, combo and P9 is handled, in that order of precedence.
			if (comparisonHeatingCooling.Type1.Furnace != null)
			{
				switch (table)
				{
					// Electric units get a steady-state table value and keep the comparison's
					// capacity; the fuel cases leave capacity alone and mark the value as
					// seasonal.
					case (short)ConstantsOntario.Ontario_FileType.Electric:
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = ConstantsOntario.Ontario_Electric_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = true;
						changedHeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Code = comparisonHeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Code;
						changedHeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Value = comparisonHeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Value;
						break;
					case (short)ConstantsOntario.Ontario_FileType.FuelGreater92:
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = false;
						break;
					case (short)ConstantsOntario.Ontario_FileType.FuelSmaller92:
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = false;
						break;
				}
				// Read after the switch so that the wood settings below overwrite the table
				// efficiency.
				EnergySource = Convert.ToInt16(comparisonHeatingCooling.Type1.Furnace.Equipment.EnergySource.Code) - 2;
				if (EnergySource > 2) //Wood
				{
					// eSource 6 is energy source code 8; it also takes the comparison's equipment
					// type.
					if (EnergySource == 6) //Fueld fired Wood
					{
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = 78.0M;
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = true;
						changedHeatingCooling.Type1.Furnace.Equipment.EquipmentType = comparisonHeatingCooling.Type1.Furnace.Equipment.EquipmentType;

					}
					else if (changedHeatingCooling.Type1.Furnace.Equipment.EquipmentType.Code == WoodFurnaceTypes.FirstOptionWithCatalyticConverter.Code)
					{
						// The type tested here is the changed house's own, not the comparison's;
						// catalytic units get 72.
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = 72.0m;
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = true;
					}
					else if (changedHeatingCooling.Type1.Furnace.Equipment.EquipmentType.Code != WoodFurnaceTypes.FireplaceInsert.Code)
					{
						// A fireplace insert fails all three tests and keeps the table efficiency
						// from the switch; every other wood type gets 68.
						changedHeatingCooling.Type1.Furnace.Specifications.Efficiency = 68.0M;
						changedHeatingCooling.Type1.Furnace.Specifications.IsSteadyState = true;
					}
				}
			}
			else if (comparisonHeatingCooling.Type1.Boiler != null)
			{
				// Same table rule as for furnaces, including carrying over the capacity in the
				// Electric case.
				switch (table)
				{
					case (short)ConstantsOntario.Ontario_FileType.Electric:
						changedHeatingCooling.Type1.Boiler.Specifications.Efficiency = ConstantsOntario.Ontario_Electric_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Boiler.Specifications.IsSteadyState = true;
						changedHeatingCooling.Type1.Boiler.Specifications.OutputCapacity.Code = comparisonHeatingCooling.Type1.Boiler.Specifications.OutputCapacity.Code;
						changedHeatingCooling.Type1.Boiler.Specifications.OutputCapacity.Value = comparisonHeatingCooling.Type1.Boiler.Specifications.OutputCapacity.Value;
						break;
					case (short)ConstantsOntario.Ontario_FileType.FuelGreater92:
						changedHeatingCooling.Type1.Boiler.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Boiler.Specifications.IsSteadyState = false;
						break;
					case (short)ConstantsOntario.Ontario_FileType.FuelSmaller92:
						changedHeatingCooling.Type1.Boiler.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
						changedHeatingCooling.Type1.Boiler.Specifications.IsSteadyState = false;
						break;
				}
				EnergySource = Convert.ToInt16(comparisonHeatingCooling.Type1.Boiler.Equipment.EnergySource.Code) - 2;
				if (EnergySource > 2) //Wood
				{
					if (EnergySource == 6) //Fueld fired Wood
					{
						changedHeatingCooling.Type1.Boiler.Equipment.EquipmentType = comparisonHeatingCooling.Type1.Boiler.Equipment.EquipmentType;
						changedHeatingCooling.Type1.Boiler.Specifications.Efficiency = 78.0M;
						changedHeatingCooling.Type1.Boiler.Specifications.IsSteadyState = true;
					}
					else
					{
						// Boilers have no catalytic or fireplace-insert distinction: every wood
						// source other than code 8 gets 68.
						changedHeatingCooling.Type1.Boiler.Specifications.Efficiency = 68.0M;
						changedHeatingCooling.Type1.Boiler.Specifications.IsSteadyState = true;
					}

				}
			}
			else if (comparisonHeatingCooling.Type1.ComboHeatDhw != null)
			{
				// These settings apply whichever table is chosen; the FuelSmaller92 branch may
				// later replace the condensing type.
				changedHeatingCooling.Type1.ComboHeatDhw.Specifications.OutputCapacity.Code = "2";
				changedHeatingCooling.Type1.ComboHeatDhw.Specifications.IsSteadyState = false;
				// UseDefaults is cleared before EnergyFactor.Value is filled in below.
				changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults = false;
				changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.CirculationPump.HasEnergyEfficientMotor = false;
				changedHeatingCooling.Type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.CondensingHeater;

				if (table == (short)ConstantsOntario.Ontario_FileType.FuelGreater92)
				{
					changedHeatingCooling.Type1.ComboHeatDhw.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
					// The energy factor comes from row 13 of the same table as the efficiency.
					changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[13, (byte)Zone, package];
				}
				else
				{
					changedHeatingCooling.Type1.ComboHeatDhw.Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
					changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[13, (byte)Zone, package];

					// Package 5 in any zone, or package 3 in zone 0, overrides the table energy
					// factor with the comparison's own combo factor. It is computed with
					// getComboEnergyFactor when the comparison used defaults, and copied
					// otherwise.
					if (package == 5 || ((byte)Zone == 0 && package == 3))
					{

						if (comparisonHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.UseDefaults == true)
						{
							// Int16.Parse throws on a non-numeric code. The comparison's tank
							// capacity is used because the changed tank is set to 184 only
							// afterwards.
							changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = getComboEnergyFactor(
								Int16.Parse(comparisonHeatingCooling.Type1.ComboHeatDhw.Equipment.EnergySource.Code),
								Int16.Parse(comparisonHeatingCooling.Type1.ComboHeatDhw.Equipment.EquipmentType.Code),
							comparisonHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value);
						}
						else
						{
							changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = comparisonHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value;
						}




					}

					// Only in the FuelSmaller92 branch can this type replace the condensing type
					// set above.
					if (comparisonHeatingCooling.Type1.ComboHeatDhw.Equipment.EnergySource.Code == "3") //changed for v9.3 since both energy sources can select DV non condensing so no flue dim will appear
					{
						changedHeatingCooling.Type1.ComboHeatDhw.Equipment.EquipmentType = OilComboHeatDhwTypes.DirectVentNonCondensingHeater; //otherwise would have a flue with no dims
					}


				}

				// Runs after any energy-factor calculation in both branches, so every changed
				// combo ends with a user-specified 184 tank.
				changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = DhwTankVolumes.UserSpecified;
				changedHeatingCooling.Type1.ComboHeatDhw.ComboTankAndPump.TankCapacity.Value = 184;

			}
			else if (comparisonHeatingCooling.Type1.P9 != null)
			{
				// Same table choice as for combos: row 15 gives the space-heating efficiency and
				// row 13 the water-heating factor.
				if (table == (short)ConstantsOntario.Ontario_FileType.FuelGreater92)
				{
					changedHeatingCooling.Type1.P9.SpaceHeatingEfficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
					changedHeatingCooling.Type1.P9.WaterHeatingPerformanceFactor = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[13, (byte)Zone, package];
				}
				else
				{
					changedHeatingCooling.Type1.P9.SpaceHeatingEfficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
					changedHeatingCooling.Type1.P9.WaterHeatingPerformanceFactor = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[13, (byte)Zone, package];

					// Same package and zone rule as for combos, but the comparison's factor is
					// copied directly, with no calculation.
					if (package == 5 || ((byte)Zone == 0 && package == 3))
					{
						changedHeatingCooling.Type1.P9.WaterHeatingPerformanceFactor = comparisonHeatingCooling.Type1.P9.WaterHeatingPerformanceFactor;
					}
				}

				// These fields are carried over unchanged whatever the table.
				changedHeatingCooling.Type1.P9.NumberOfSystems = comparisonHeatingCooling.Type1.P9.NumberOfSystems;
				changedHeatingCooling.Type1.P9.AnnualElectricity = comparisonHeatingCooling.Type1.P9.AnnualElectricity;
				changedHeatingCooling.Type1.P9.BurnerInput = comparisonHeatingCooling.Type1.P9.BurnerInput;

				//Fix v9.3 to match hpxml load
				changedHeatingCooling.Type1.P9.TestData.NetEfficiency.LoadPerformance100 = changedHeatingCooling.Type1.P9.SpaceHeatingEfficiency;
				// Like the 100 % point above, these copy the SpaceHeatingEfficiency just chosen,
				// so they must stay after that choice.
				changedHeatingCooling.Type1.P9.TestData.NetEfficiency.LoadPerformance40 = changedHeatingCooling.Type1.P9.SpaceHeatingEfficiency;
				changedHeatingCooling.Type1.P9.TestData.NetEfficiency.LoadPerformance15 = changedHeatingCooling.Type1.P9.SpaceHeatingEfficiency;

				// The percent form of the water-heating factor: 0.90 becomes 90.
				changedHeatingCooling.Type1.P9.RecoveryEfficiency = changedHeatingCooling.Type1.P9.WaterHeatingPerformanceFactor * 100;
				// Blower, circulation, controls, standby and rating test data are copied as is
				// from the comparison P9.
				changedHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance100 = comparisonHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance100;
				changedHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance40 = comparisonHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance40;
				changedHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance15 = comparisonHeatingCooling.Type1.P9.TestData.BlowerPower.LoadPerformance15;
				changedHeatingCooling.Type1.P9.TestData.CirculationPower = comparisonHeatingCooling.Type1.P9.TestData.CirculationPower;
				changedHeatingCooling.Type1.P9.TestData.ControlsPower = comparisonHeatingCooling.Type1.P9.TestData.ControlsPower;
				changedHeatingCooling.Type1.P9.TestData.DailyUse = comparisonHeatingCooling.Type1.P9.TestData.DailyUse;
				changedHeatingCooling.Type1.P9.TestData.ElectricalUse = comparisonHeatingCooling.Type1.P9.TestData.ElectricalUse;
				changedHeatingCooling.Type1.P9.TestData.OneHourRatingConcurrent = comparisonHeatingCooling.Type1.P9.TestData.OneHourRatingConcurrent;
				changedHeatingCooling.Type1.P9.TestData.OneHourRatingHotWater = comparisonHeatingCooling.Type1.P9.TestData.OneHourRatingHotWater;
				changedHeatingCooling.Type1.P9.TestData.StandbyLossWithFan = comparisonHeatingCooling.Type1.P9.TestData.StandbyLossWithFan;
				changedHeatingCooling.Type1.P9.TestData.StandbyLossWithoutFan = comparisonHeatingCooling.Type1.P9.TestData.StandbyLossWithoutFan;
			}

			// Copied whatever the primary system is.
			changedHeatingCooling.Type1.FansAndPump.HasEnergyEfficientMotor = comparisonHeatingCooling.Type1.FansAndPump.HasEnergyEfficientMotor;

			// The heat-pump and air-conditioner rewrites happen only when this option is on; the
			// baseboard heat-pump addition further down does not depend on it.
			if (programOptions.ReferenceHouse.HPLoadToType1 == true)
			{
				// Needs both an air heat pump in the comparison and a Type1 system that passes
				// checkPreserveHeatPump. A furnace with any energy source code other than "1"
				// fails the check, so control falls to the air-conditioner branch.
				if (comparisonHeatingCooling.Type2.AirHeatPump != null && checkPreserveHeatPump(comparisonHouse)) //AHP -> AHP
				{
					if (changedHeatingCooling.Type2.AirHeatPump != null)
					{
						// An existing air heat pump keeps its equipment and temperature settings;
						// only its heating rating is set, to 7.1 with IsCop false and Unit 1.
						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop = false;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Unit = 1;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value = 7.1M;

						// Function code "2" is the heating-and-cooling case (the new-pump path
						// below maps it to HeatPumpFunctions.HeatingCooling). Only then are a
						// cooling rating of 13 and a calculated capacity written.
						if (changedHeatingCooling.Type2.AirHeatPump.Equipment.Function.Code == "2")
						{
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop = false;
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Unit = 1;
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Value = 13.0M;

							// The capacity code becomes "2", but the value comes from the
							// comparison pump.
							changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated",
							 comparisonHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Value, "kW");
						}
					}
					else
					{
						// The changed house has no air heat pump yet, so a heating-only central
						// split unit with fixed defaults is built. It is upgraded to heating and
						// cooling if the comparison pump has function code "2".
						changedHeatingCooling.Type2.AirHeatPump = new ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2.HeatPump();

						changedHeatingCooling.Type2.AirHeatPump.Equipment.Function = HeatPumpFunctions.Heating;
						changedHeatingCooling.Type2.AirHeatPump.Equipment.Type = CentralEquipmentTypes.CentralSplitSystem;
						changedHeatingCooling.Type2.AirHeatPump.EquipmentInformation.EnergyStar = false;

						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop = false;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Unit = 1;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value = 7.1M;

						changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code = "2";

						changedHeatingCooling.Type2.AirHeatPump.Temperature.CutoffType = HeatPumpCutoffTypes.BalancePoint;
						changedHeatingCooling.Type2.AirHeatPump.Temperature.RatingType = HeatPumpRatingTypes.EightDegreesCelcius;

						changedHeatingCooling.Type2.AirHeatPump.Equipment.CrankcaseHeater = 60.0M;

						if (comparisonHeatingCooling.Type2.AirHeatPump != null && comparisonHeatingCooling.Type2.AirHeatPump.Equipment.Function.Code == "2")
						{
							changedHeatingCooling.Type2.AirHeatPump.Equipment.Function = HeatPumpFunctions.HeatingCooling;

							// Fresh cooling objects are assigned before SHR 0.76, openable window
							// area 0 and a cooling rating of 13 are set.
							changedHeatingCooling.Type2.AirHeatPump.CoolingParameters = new HeatPumpCoolingType();
							changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.sensibleHeatRatio = 0.76M;
							changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.openableWindowArea = 0.0M;
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency = new CopSeerValue();
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop = false;
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Unit = 1;
							changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Value = 13.0M;
						}
					}
				}
				else if (comparisonHeatingCooling.Type2.WaterHeatPump != null && checkPreserveHeatPump(comparisonHouse)) //WHP -> AHP only. If WHP -> WHP in comparison, preserved
				{
					// Both the water and ground pumps are dropped from the changed house, and the
					// new air pump replaces any air pump already there.
					changedHeatingCooling.Type2.WaterHeatPump = null;
					changedHeatingCooling.Type2.GroundHeatPump = null;

					changedHeatingCooling.Type2.AirHeatPump = new ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2.HeatPump();

					// Function, equipment details, capacity, temperature settings and crankcase
					// heater come from the comparison water pump; only the heating rating is fixed
					// at 7.1.
					changedHeatingCooling.Type2.AirHeatPump.Equipment.Function = comparisonHeatingCooling.Type2.WaterHeatPump.Equipment.Function;
					changedHeatingCooling.Type2.AirHeatPump.Equipment.Type = CentralEquipmentTypes.CentralSplitSystem;

					changedHeatingCooling.Type2.AirHeatPump.EquipmentInformation.Manufacturer = comparisonHeatingCooling.Type2.WaterHeatPump.EquipmentInformation.Manufacturer;
					changedHeatingCooling.Type2.AirHeatPump.EquipmentInformation.Model = comparisonHeatingCooling.Type2.WaterHeatPump.EquipmentInformation.Model;
					// EnergyStar takes the water pump's CanCsaC448 flag.
					changedHeatingCooling.Type2.AirHeatPump.EquipmentInformation.EnergyStar = comparisonHeatingCooling.Type2.WaterHeatPump.EquipmentInformation.CanCsaC448;

					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop = false;
					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Unit = 1;
					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value = 7.1M;

					changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code = comparisonHeatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Code;
					// The value is copied only for capacity code "1"; other codes keep whatever
					// the new pump starts with.
					if (changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code == "1")
					{
						changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Value = comparisonHeatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Value;
					}

					changedHeatingCooling.Type2.AirHeatPump.Temperature.CutoffType = comparisonHeatingCooling.Type2.WaterHeatPump.Temperature.CutoffType;
					// Cutoff and rating values are copied only when the type is user-specified.
					if (changedHeatingCooling.Type2.AirHeatPump.Temperature.CutoffType.IsUserSpecified) { changedHeatingCooling.Type2.AirHeatPump.Temperature.CutoffType.Value = comparisonHeatingCooling.Type2.WaterHeatPump.Temperature.CutoffType.Value; }
					changedHeatingCooling.Type2.AirHeatPump.Temperature.RatingType = comparisonHeatingCooling.Type2.WaterHeatPump.Temperature.RatingType;
					if (changedHeatingCooling.Type2.AirHeatPump.Temperature.RatingType.IsUserSpecified) { changedHeatingCooling.Type2.AirHeatPump.Temperature.RatingType.Value = comparisonHeatingCooling.Type2.WaterHeatPump.Temperature.RatingType.Value; }

					changedHeatingCooling.Type2.AirHeatPump.Equipment.CrankcaseHeater = comparisonHeatingCooling.Type2.WaterHeatPump.Equipment.CrankcaseHeater;

					if (comparisonHeatingCooling.Type2.WaterHeatPump.Equipment.Function.Code == "2")
					{
						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters = new HeatPumpCoolingType();
						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.openableWindowArea = comparisonHeatingCooling.Type2.WaterHeatPump.CoolingParameters.openableWindowArea;
						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.sensibleHeatRatio = comparisonHeatingCooling.Type2.WaterHeatPump.CoolingParameters.sensibleHeatRatio;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency = new CopSeerValue();
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop = false;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Unit = 1;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Value = 13.0M;

						// Overwrites the capacity code copied earlier, so a cooling-capable pump
						// always ends with code "2" and the comparison's value.
						changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Set("2", "Calculated", "Calculated",
							comparisonHeatingCooling.Type2.WaterHeatPump.Specifications.OutputCapacity.Value, "kW");
					}
				}
				else if (comparisonHeatingCooling.Type2.AirConditioning != null) //AC -> AC
				{
					// Writes into the changed house's air conditioner, which must already exist.
					changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.IsCop = false;
					changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.Unit = 1;
					changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.Value = 13.0M;

					changedHeatingCooling.Type2.AirConditioning.Specifications.RatedCapacity.Set("2", "Calculated", "Calculated",
					 comparisonHeatingCooling.Type2.AirConditioning.Specifications.RatedCapacity.Value, "kW");
				}

                // Runs after all three branches, so any air conditioner left in the changed house,
                // including one beside a heat pump, ends at 13 with IsCop false. Unit is not
                // touched here.
                if (changedHeatingCooling.Type2.AirConditioning != null && changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.Value != 13.0M)
                {
                    changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.IsCop = false;
                    changedHeatingCooling.Type2.AirConditioning.Specifications.Efficiency.Value = 13.0M;
                }
			}

			//No heat pump in the comparison house and electric baseboards: add an air source heat pump
			if (comparisonHeatingCooling.Type2.WaterHeatPump == null && comparisonHeatingCooling.Type2.AirHeatPump == null && table == (short)ConstantsOntario.Ontario_FileType.Electric)
			{
				// Only package 3 in zone 0, or package 1 in any other zone, adds the pump; for
				// example, package 1 in zone 0 adds nothing. Electric can come from baseboards or
				// from an energy-source-1 furnace or boiler, and this runs whether or not
				// HPLoadToType1 is set.
				if ((package == 3 && (byte)Zone == 0) || (package == 1 && (byte)Zone != 0))
				{
					// A ground heat pump in the comparison is removed from the changed house
					// before the air pump is added.
					if (comparisonHeatingCooling.Type2.GroundHeatPump != null)
					{
						changedHeatingCooling.Type2.GroundHeatPump = null;
					}

					changedHeatingCooling.Type2.AirHeatPump = new ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2.HeatPump();

					changedHeatingCooling.Type2.AirHeatPump.Equipment.Function = HeatPumpFunctions.Heating;
					changedHeatingCooling.Type2.AirHeatPump.Equipment.Type = CentralEquipmentTypes.CentralSplitSystem;
					changedHeatingCooling.Type2.AirHeatPump.EquipmentInformation.EnergyStar = false;

					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.IsCop = false;
					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Unit = 1;
					changedHeatingCooling.Type2.AirHeatPump.Specifications.HeatingEfficiency.Value = 7.1M;

					changedHeatingCooling.Type2.AirHeatPump.Specifications.OutputCapacity.Code = "2";

					changedHeatingCooling.Type2.AirHeatPump.Temperature.CutoffType = HeatPumpCutoffTypes.BalancePoint;
					changedHeatingCooling.Type2.AirHeatPump.Temperature.RatingType = HeatPumpRatingTypes.EightDegreesCelcius;

					changedHeatingCooling.Type2.AirHeatPump.Equipment.CrankcaseHeater = 60.0M;

					// The new pump also cools when the comparison had an air conditioner, or a
					// ground pump with function code "2".
					if (comparisonHeatingCooling.Type2.AirConditioning != null || 
                        (comparisonHeatingCooling.Type2.GroundHeatPump != null && comparisonHeatingCooling.Type2.GroundHeatPump.Equipment.Function.Code == "2"))
					{
						changedHeatingCooling.Type2.AirHeatPump.Equipment.Function = HeatPumpFunctions.HeatingCooling;

						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters = new HeatPumpCoolingType();
						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.sensibleHeatRatio = 0.76M;
						changedHeatingCooling.Type2.AirHeatPump.CoolingParameters.openableWindowArea = 0.0M;

						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency = new CopSeerValue();
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.IsCop = false;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Unit = 1;
						changedHeatingCooling.Type2.AirHeatPump.Specifications.CoolingEfficiency.Value = 13.0M;
					}
				}
			}


			//Supplementary heating but dont rely on heat pump type this time
			if (comparisonHouse.House.HeatingCooling.SupplementaryHeating != null)
			{
				// Entry x of the comparison list drives entry x of the changed list, so the two
				// lists must be in the same order, and the changed list must be at least as long.
				for (short x = 0; x < comparisonHouse.House.HeatingCooling.SupplementaryHeating.Count; x++)
				{
					// Energy source codes "2" and "4" get both the size-based ratings and the type
					// "8" table rating. Code "3" gets only the type "8" rating, and any other code
					// leaves the heater untouched.
					if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.EnergySource.Code == "2" ||
						comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.EnergySource.Code == "4")
					{
						// The furnace takes precedence over the boiler, matching the Type1
						// precedence above.
						if (comparisonHouse.House.HeatingCooling.Type1.Furnace != null)
						{
							if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.Type.Code == "1")
							{
								// Furnace capacity bands: up to 65.9 gives 92, above 117.23 gives
								// 81, and anything between, such as 100, gives 78.5.
								if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Specifications.OutputCapacity.Value <= 65.9m)
								{
									houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = 92.0m;
								}
								else if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Specifications.OutputCapacity.Value > 117.23m)
								{
									houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = 81.0m;
								}
								else
								{
									houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = 78.5m;
								}

								// Resets the flue dimensions of entry x in the changed house after
								// its efficiency has been set.
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}

						}
						else if (comparisonHouse.House.HeatingCooling.Type1.Boiler != null)
						{
							if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.Type.Code == "1")
							{
								// Boiler bands: up to 88 gives 90, and up to 117.23 gives 83.
								// Above 117.23 the efficiency is left as it was, but the flue is
								// still reset.
								if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Specifications.OutputCapacity.Value <= 88.0m)
								{
									houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = 90.0m;
								}
								else if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Specifications.OutputCapacity.Value <= 117.23m)
								{
									houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = 83m;
								}
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}
						}


						// Tested for every code "2" or "4" heater, independently of the furnace
						// and boiler tests above. With an Electric table, a type "8" heater keeps
						// its efficiency and flue.
						if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.Type.Code == "8")
						{
							if (table == (short)ConstantsOntario.Ontario_FileType.FuelGreater92)
							{
								houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}
							else if (table == (short)ConstantsOntario.Ontario_FileType.FuelSmaller92)
							{
								houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}
						}

					}
					else if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.EnergySource.Code == "3")
					{
						// Same table rule as for codes "2" and "4"; an Electric table again leaves
						// the heater unchanged.
						if (comparisonHouse.House.HeatingCooling.SupplementaryHeating[x].Equipment.Type.Code == "8")
						{
							if (table == (short)ConstantsOntario.Ontario_FileType.FuelGreater92)
							{
								houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Greater_92_RSI.RSI[15, (byte)Zone, package];
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}
							else if (table == (short)ConstantsOntario.Ontario_FileType.FuelSmaller92)
							{
								houseToChange.House.HeatingCooling.SupplementaryHeating[x].Specifications.Efficiency = ConstantsOntario.Ontario_Fuel_Smaller_92_RSI.RSI[15, (byte)Zone, package];
								HeatingSystems.resetFlueDimensions(houseToChange.House.HeatingCooling, x);
							}
						}
					}
				}
			}



		}


	}
}

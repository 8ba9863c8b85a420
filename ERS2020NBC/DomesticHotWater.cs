using System;
using System.Linq;
using System.Windows.Forms;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Static-only holder with no fields, so no state is shared between calls; every method works
    /// on the house files or components passed to it.
    /// </summary>
    public class DomesticHotWater
    {
        /// <summary>
        /// Writes its results into houseToChange, while comparisonHouse supplies the systems whose
        /// fuel, type and sizes decide which rules apply. The outcome is one of three: heat
        /// recovery stripped only, systems converted by fuel rules, or a solar primary replaced by
        /// the comparison secondary and then converted.
        /// </summary>
        public static void setDomesticHotWaterSystems(HouseFile houseToChange, HouseFile comparisonHouse)
        {
            // A comparison house whose Type1 heating carries a ComboHeatDhw or P9 entry keeps its
            // water heaters as they are; the only change is switching off drain water heat
            // recovery on the primary and secondary of houseToChange.
            if (comparisonHouse.House.HeatingCooling.Type1.ComboHeatDhw != null 
                || comparisonHouse.House.HeatingCooling.Type1.P9 != null)
            {
                // The null test comes first and && short-circuits, so a house without a primary or
                // secondary skips that half instead of failing on the flag.
                if (houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary != null
                    && houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary.HasDrainWaterHeatRecovery)
                {
                    // The flag and the detail object are cleared together so no recovery data is
                    // left behind a false flag.
                    houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary.HasDrainWaterHeatRecovery = false;
                    houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary.DrainWaterHeatRecovery = null;
                }

                if (houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary != null
                    && houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary.HasDrainWaterHeatRecovery)
                {
                    houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary.HasDrainWaterHeatRecovery = false;
                    houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary.DrainWaterHeatRecovery = null;
                }
            }
            else
            {
                // A comparison house with a null Primary matches neither branch and is left as it
                // is.
                if (comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary?.EnergySource 
                    == DhwEnergySources.NotApplicable)
                {
                    // A NotApplicable primary means there is no water heater to convert, so
                    // houseToChange is returned untouched, without even the heat recovery clean-up
                    // done in the combo branch.
                    return;
                }
                else if (comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary != null)
                {
                    // The HotWater container is kept as well as its primary because the solar
                    // branch later sets the primary fraction on the container.
                    HouseFileLibrary.Components.HotWaterComponents.HotWater houseToChangeDHW = houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0];
                    HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChangePrimary_DHW = houseToChangeDHW.Primary;
                    HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouse_DHW = comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary;
                    // Any source other than Solar goes straight through the fuel rules; when the
                    // source matches none of that method's branches, only its common closing steps
                    // (blanket, heat recovery, location) change the system.
                    if (comparisonHouse_DHW.EnergySource != DhwEnergySources.Solar)
                    {
                        setNonSolarDHWSystems2021(houseToChangePrimary_DHW, comparisonHouse_DHW, comparisonHouse);

                        //Set the secondary DHW tank system as per 2015.1 bugfix in ERS billing v15.2.7
                        if (comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary != null)
                        {
                            // Only the comparison house's secondary is tested, so the matching
                            // secondary of houseToChange is taken as present here.
                            HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChangeSecondary_DHW = houseToChange.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary;
                            HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouseSecondary_DHW = comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary;
                            setNonSolarDHWSystems2021(houseToChangeSecondary_DHW, comparisonHouseSecondary_DHW, comparisonHouse);
                        }
                    }
                    else
                    {
                        // Reached only for a solar primary; without a comparison secondary, or
                        // with one marked NotApplicable, houseToChange is left as it is.
                        if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Solar && comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary != null)
                        {
                            HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouseSecondary_DHW = comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary;
                            if (comparisonHouseSecondary_DHW.EnergySource != DhwEnergySources.NotApplicable)
                            {
                                // The copy must come first: the rules that follow write onto this
                                // primary and several of them read its tank volume and draw
                                // pattern, which at this point come from the comparison house's
                                // secondary.
                                replaceSolarDHWWithSecondaryDHW(houseToChangePrimary_DHW, comparisonHouseSecondary_DHW);

                                setNonSolarDHWSystems2021(houseToChangePrimary_DHW, comparisonHouseSecondary_DHW, comparisonHouse);//The solar system could be in series with a gas tank for example. So need to then set the tank system as per ERS

                                // Coming after the rules, this replaces whatever volume they left
                                // with a user-specified 184 L; types that IsHotWaterHavingTank
                                // does not list keep their volume.
                                if (IsHotWaterHavingTank(houseToChangePrimary_DHW))
                                {
                                    houseToChangePrimary_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                                    houseToChangePrimary_DHW.TankVolume.Value = 184;
                                }
                                //Set the fractions for DHW solar systems
                                houseToChangeDHW.SetFractionOfPrimary(Convert.ToDecimal(0.75));
                                //Also set the number of showers relative to the number of full time occupants
                                SetNumberShowersRelativeToOccupancy(houseToChange);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the reference rules to one hot water component: the comparison component picks
        /// the branch by energy source and tank type, and the branch writes tank type, volume, draw
        /// pattern, energy factor code and value, thermal efficiency, standby loss and input
        /// capacity onto houseToChange_DHW. Code "2" branches set a factor value that falls
        /// linearly with tank volume, while code "3" branches set efficiency and standby loss
        /// instead. comparisonHouse itself is used only for its foundations when relocating a tank.
        /// </summary>
        private static void setNonSolarDHWSystems2021(HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChange_DHW, HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouse_DHW, HouseFile comparisonHouse)
        {
            // EF is the comparison system's rated factor and is used only as the target of
            // calcInputCapacity in the electric tank bands.
            decimal EF = comparisonHouse_DHW.EnergyFactor.Value;//EF from ERS	
            // Read for every source but used only in the electric branch, where it is replaced by
            // 0.98 first, so the value read here never reaches calcInputCapacity.
            decimal thermalEfficiency = comparisonHouse_DHW.EnergyFactor.ThermalEfficiency;
            decimal CalcInputCap;

            if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Electricity)
            {
                // 0.98 is a ratio; it is stored as 98 below because ThermalEfficiency holds a
                // percentage, the scale getEnergyFactor divides by 100.
                thermalEfficiency = Convert.ToDecimal(0.98);
                houseToChange_DHW.EnergyFactor.ThermalEfficiency = thermalEfficiency * 100;
                // In this file code "3" goes with efficiency, standby loss and input capacity
                // rather than a rated value, so the value is zeroed; only the 50–270 L band writes
                // one back.
                houseToChange_DHW.EnergyFactor.Value = 0;
                houseToChange_DHW.EnergyFactor.Code = "3";
                // getEnergyFactor scales the loss by 0.432 × volume when the mode is 1, so 0 keeps
                // StandbyHeatLoss as a plain wattage.
                houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;//Watts

                // TankType is read through the electric enumeration; the handled groups are
                // conventional or conserver tanks, instantaneous or tankless heat pump, and
                // integrated or plain heat pump, and any other electric type gets only the
                // settings above.
                if ((DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.ConventionalTank || (DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.ConserverTank)
                {
                    // Above 12000 W the slope formula is used whatever the volume, and neither
                    // input capacity nor factor value is recalculated; for 300 L it gives 0.472 ×
                    // 300 − 33.5 = 108.1 W.
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 12000)
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(0.472) * comparisonHouse_DHW.TankVolume.Value - Convert.ToDecimal(33.5);
                    }
                    else if (comparisonHouse_DHW.TankVolume.Value >= 50 && comparisonHouse_DHW.TankVolume.Value <= 270)
                    {
                        // For 184 L this gives 40 + 0.2 × 184 = 76.8 W. At the 270 L edge it gives
                        // 94 W against 93.94 W from the larger-tank formula, so the two bands
                        // nearly meet.
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + Convert.ToDecimal(0.2) * comparisonHouse_DHW.TankVolume.Value;// In addition, input capacity is re-evaluated to avoid abberant behaviour.
                        // Capacities under 500 W are replaced by a searched value; 500 W or more
                        // leaves houseToChange's own input capacity as it is.
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 500)
                        {
                            // With the 0.98 ratio, a 76.8 W loss and a target EF of 0.90, the
                            // search stops at 1150 W, where the formula gives about 0.9046, within
                            // 0.005; at 1100 W it gives about 0.9071, still too far.
                            CalcInputCap = calcInputCapacity(EF, thermalEfficiency, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (CalcInputCap == Convert.ToDecimal(0))
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = 3000; //if the calcInputCap cap var = 0 then something is wrong (i.e. above or below limits). Need to set to a standard 3000.
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = CalcInputCap;
                            }
                        }
                        //EF variable reset with new input capacity
                        houseToChange_DHW.EnergyFactor.Value = HelperFunctions.EnergyFactorValue(thermalEfficiency, houseToChange_DHW.EnergyFactor.StandbyHeatLoss, houseToChange_DHW.EnergyFactor.InputCapacity);
                    }
                    else if (comparisonHouse_DHW.TankVolume.Value > 270 && comparisonHouse_DHW.TankVolume.Value <= 454)
                    {
                        // For 454 L this gives 0.472 × 454 − 33.5 ≈ 180.8 W.
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(0.472) * comparisonHouse_DHW.TankVolume.Value - Convert.ToDecimal(33.5);
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 500)
                        {
                            CalcInputCap = calcInputCapacity(EF, thermalEfficiency, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (CalcInputCap == Convert.ToDecimal(0))
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = 4500; //if the cap var = 0 then something is wrong (i.e. above or below limits). Need to set to the max.
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = CalcInputCap;
                            }
                        }
                    }
                    else
                    {
                        // This band covers volumes under 50 L or over 454 L. The test reads the
                        // comparison volume, but the 184 L replacement goes onto houseToChange and
                        // the loss below uses houseToChange's volume, so a tank over 454 L also
                        // goes through 40 + 0.2 × V.
                        if (comparisonHouse_DHW.TankVolume.Value < 2)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 184;
                        }
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + Convert.ToDecimal(0.2) * houseToChange_DHW.TankVolume.Value;
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 500)
                        {
                            CalcInputCap = calcInputCapacity(EF, thermalEfficiency, houseToChange_DHW.EnergyFactor.StandbyHeatLoss);
                            if (CalcInputCap == Convert.ToDecimal(0))
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = 3000; //if the cap var = 0 then something is wrong (i.e. above or below limits). Need to set to a standard 3000.
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.InputCapacity = CalcInputCap;
                            }
                        }
                    }
                }
                else if ((DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.Instantaneous || (DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.TanklessHeatPump)
                {
                    //comparisonHouse_DHW.EnergyFactor.InputCapacity is not used, the energy factor is set.
                    houseToChange_DHW.TankType = DhwTankTypeElectric.ConserverTank;
                    // Instantaneous and tankless heat pump systems become a 184 L conserver tank
                    // with the fixed 76.8 W loss and 3000 W capacity; the factor value stays at
                    // the 0 set at the top of the branch.
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 184;
                    houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + Convert.ToDecimal(0.2) * houseToChange_DHW.TankVolume.Value; //Same as above for the StandbyHeatLoss equation.
                    houseToChange_DHW.EnergyFactor.InputCapacity = 3000; //default used in ERS for this particular tank based on section 3.6.6.7.3.
                }
                else if ((DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.IntegratedHeatPump || (DhwTankTypeElectric)comparisonHouse_DHW.TankType == DhwTankTypeElectric.HeatPump)
                {
                    //comparisonHouse_DHW.EnergyFactor.InputCapacity is not used, the energy factor is set.
                    houseToChange_DHW.TankType = DhwTankTypeElectric.ConserverTank;
                    // Here the volume checked is houseToChange's own, not the comparison's;
                    // anything under 50 L becomes 184 L.
                    if (houseToChange_DHW.TankVolume.Value < 50)
                    {
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184;
                    }
                    // The 270 L split picks loss and capacity together: over 270 L gives the slope
                    // formula with 4500 W, otherwise 40 + 0.2 × V with 3000 W, e.g. 76.8 W for 184
                    // L.
                    if (houseToChange_DHW.TankVolume.Value > 270)
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(0.472) * houseToChange_DHW.TankVolume.Value - Convert.ToDecimal(33.5);
                        houseToChange_DHW.EnergyFactor.InputCapacity = 4500;
                    }
                    else
                    {
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = 40 + Convert.ToDecimal(0.2) * houseToChange_DHW.TankVolume.Value; //Same as above for the StandbyHeatLoss equation.
                        houseToChange_DHW.EnergyFactor.InputCapacity = 3000;
                    }
                }
            }
            else if (comparisonHouse_DHW.EnergySource == DhwEnergySources.NaturalGas || comparisonHouse_DHW.EnergySource == DhwEnergySources.Propane)
            {
                // The seven storage types share one rule set; TanklessCoil and the three
                // instantaneous types are converted to a conventional tank further down, and any
                // other gas or propane type gets nothing from this block.
                if ((DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.Condensing
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.ConventionalTank
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.ConventionalTankPilot
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.DirectVentSealed
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.DirectVentSealedPilot
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InducedDraftFan
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InducedDraftFanPilot)
                {
                    // With isUniform set, the factor formula is chosen from input capacity bands
                    // and the draw pattern; otherwise one formula is used below 22000 W and a
                    // loss-based code "3" model from 22000 W up.
                    if (comparisonHouse_DHW.EnergyFactor.isUniform == true)
                    {
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 22000)
                        {
                            // The pattern read is houseToChange's own, which this band keeps; any
                            // pattern other than the first three uses the last formula. With 184 L
                            // the four give about 0.2481, 0.5062, 0.5655 and 0.6294.
                            if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.VerySmall)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.3456) - Convert.ToDecimal(0.00053) * houseToChange_DHW.TankVolume.Value;
                            }
                            else if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.Low)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.5982) - Convert.ToDecimal(0.0005) * houseToChange_DHW.TankVolume.Value;
                            }
                            else if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.Medium)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6483) - Convert.ToDecimal(0.00045) * houseToChange_DHW.TankVolume.Value;
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6920) - Convert.ToDecimal(0.00034) * houseToChange_DHW.TankVolume.Value;
                            }
                        }
                        else if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 30500 && comparisonHouse_DHW.TankVolume.Value < 454)
                        {
                            // This band needs 22000 W up to under 30500 W and a comparison tank
                            // under 454 L, and forces the High pattern; 184 L gives 0.8107 −
                            // 0.00021 × 184 ≈ 0.7721. A uniform system at 30500 W or more, or with
                            // 454 L or more, matches neither band and keeps its factor.
                            if (comparisonHouse_DHW.TankVolume.Value < 2)
                            {
                                houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                                houseToChange_DHW.TankVolume.Value = 184;
                            }
                            houseToChange_DHW.EnergyFactor.Code = "2";
                            houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.8107) - Convert.ToDecimal(0.00021) * houseToChange_DHW.TankVolume.Value;
                            houseToChange_DHW.DrawPattern = DhwDrawPatterns.High;
                        }
                    }
                    else
                    {
                        // Non-uniform below 22000 W uses one formula; 184 L gives 0.675 − 0.00039
                        // × 184 ≈ 0.6032.
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 22000)
                        {
                            if (comparisonHouse_DHW.TankVolume.Value < 2)
                            {
                                houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                                houseToChange_DHW.TankVolume.Value = 184;
                            }
                            houseToChange_DHW.EnergyFactor.Code = "2";
                            houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.675) - Convert.ToDecimal(0.00039) * houseToChange_DHW.TankVolume.Value;
                        }
                        else
                        {
                            // From 22000 W up the model switches to code "3": 90 % efficiency and
                            // a loss of 0.84 × (1.25 × capacity / 1000 + 16.57 × √V). For 30000 W
                            // and 279 L that is 0.84 × (37.5 + 16.57 × 16.70) ≈ 264.0 W.
                            if (comparisonHouse_DHW.TankVolume.Value < 2)
                            {
                                houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                                houseToChange_DHW.TankVolume.Value = 279;
                            }
                            houseToChange_DHW.EnergyFactor.Code = "3";
                            houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;
                            // Math.Sqrt works on double, so the volume goes out to double and the
                            // root comes back to decimal before it joins the decimal arithmetic.
                            double sqrt_TankVolume = Math.Sqrt(Convert.ToDouble(houseToChange_DHW.TankVolume.Value));
                            houseToChange_DHW.EnergyFactor.ThermalEfficiency = 90;
                            houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(0.84) * (Convert.ToDecimal(1.25) * comparisonHouse_DHW.EnergyFactor.InputCapacity / 1000 + Convert.ToDecimal(16.57) * Convert.ToDecimal(sqrt_TankVolume));
                        }
                    }
                }
                else if ((DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.TanklessCoil)
                {
                    // TanklessCoil always becomes a non-uniform conventional tank; 22000 W,
                    // inclusive on the small side, splits a 184 L code "2" tank (factor about
                    // 0.6032) from a 454 L code "3" tank.
                    houseToChange_DHW.EnergyFactor.isUniform = false;
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 22000)
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184;
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.675) - Convert.ToDecimal(0.00039) * houseToChange_DHW.TankVolume.Value;
                    }
                    else
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 454;
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;
                        // sqrt_TankVolume holds √454 ≈ 21.31, which is the square root of
                        // the tank volume.
                        double sqrt_TankVolume = Math.Sqrt(Convert.ToDouble(houseToChange_DHW.TankVolume.Value));
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 90;
                        // At 40000 W this is 0.84 × (50 + 16.57 × 21.31) ≈ 0.84 × 403.06 ≈ 338.6
                        // W.
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(0.84) * (Convert.ToDecimal(1.25) * comparisonHouse_DHW.EnergyFactor.InputCapacity / 1000 + Convert.ToDecimal(16.57) * Convert.ToDecimal(sqrt_TankVolume));
                    }

                }
                else if ((DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.Instantaneous
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InstantaneousCondensing
                    || (DhwTankTypeGasPropane)comparisonHouse_DHW.TankType == DhwTankTypeGasPropane.InstantaneousPilot)
                {
                    // Instantaneous types become uniform conventional tanks; at 58560 W or more
                    // they get a 454 L High-pattern tank with a factor of 0.8107 − 0.00021 × 454 ≈
                    // 0.7154.
                    houseToChange_DHW.EnergyFactor.isUniform = true;
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity >= 58560)
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = Convert.ToDecimal(454.0);
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.8107) - Convert.ToDecimal(0.00021) * houseToChange_DHW.TankVolume.Value;
                        houseToChange_DHW.DrawPattern = DhwDrawPatterns.High;
                    }
                    else
                    {
                        houseToChange_DHW.TankType = DhwTankTypeGasPropane.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        // The smaller tank needs a uniform comparison with a VerySmall or Low
                        // pattern and gets 184 L, Low, factor ≈ 0.5062. Anything else, including a
                        // non-uniform comparison, gets 279 L, Medium, factor 0.6483 − 0.00045 ×
                        // 279 ≈ 0.5228.
                        if (comparisonHouse_DHW.EnergyFactor.isUniform == true &&
                            (comparisonHouse_DHW.DrawPattern == DhwDrawPatterns.VerySmall || comparisonHouse_DHW.DrawPattern == DhwDrawPatterns.Low))
                        {
                            houseToChange_DHW.TankVolume.Value = Convert.ToDecimal(184.0);
                            houseToChange_DHW.EnergyFactor.Code = "2";
                            houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.5982) - Convert.ToDecimal(0.0005) * houseToChange_DHW.TankVolume.Value;
                            houseToChange_DHW.DrawPattern = DhwDrawPatterns.Low;
                        }
                        else
                        {
                            houseToChange_DHW.TankVolume.Value = Convert.ToDecimal(279.0);
                            houseToChange_DHW.EnergyFactor.Code = "2";
                            houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6483) - Convert.ToDecimal(0.00045) * houseToChange_DHW.TankVolume.Value;
                            houseToChange_DHW.DrawPattern = DhwDrawPatterns.Medium;
                        }
                    }
                }
            }
            else if (comparisonHouse_DHW.EnergySource == DhwEnergySources.Oil)
            {
                // Only conventional and tankless coil oil types are handled; any other oil type
                // gets only the common closing steps.
                if ((DhwTankTypeOil)comparisonHouse_DHW.TankType == DhwTankTypeOil.ConventionalTank)
                {
                    // Uniform oil tanks up to and including 30500 W follow houseToChange's draw
                    // pattern through four formulas; with 184 L these give about 0.1920, 0.4557,
                    // 0.5305 and 0.6134.
                    if (comparisonHouse_DHW.EnergyFactor.isUniform == true)
                    {
                        if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                        {
                            if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.VerySmall)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.2509) - Convert.ToDecimal(0.00032) * houseToChange_DHW.TankVolume.Value;
                            }
                            else if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.Low)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.5330) - Convert.ToDecimal(0.00042) * houseToChange_DHW.TankVolume.Value;
                            }
                            else if (houseToChange_DHW.DrawPattern == DhwDrawPatterns.Medium)
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6078) - Convert.ToDecimal(0.00042) * houseToChange_DHW.TankVolume.Value;
                            }
                            else
                            {
                                houseToChange_DHW.EnergyFactor.Code = "2";
                                houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6815) - Convert.ToDecimal(0.00037) * houseToChange_DHW.TankVolume.Value;
                            }
                        }
                        else if (comparisonHouse_DHW.EnergyFactor.InputCapacity < 40990 && comparisonHouse_DHW.TankVolume.Value < 454)
                        {
                            // Uniform from over 30500 W to under 40990 W with a comparison tank
                            // under 454 L: 279 L replaces a near-zero volume and the pattern
                            // becomes High, so 279 L gives 0.6740 − 0.00035 × 279 ≈ 0.576. Higher
                            // capacities or larger tanks keep their factor.
                            if (comparisonHouse_DHW.TankVolume.Value < 2)
                            {
                                houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                                houseToChange_DHW.TankVolume.Value = 279;
                            }
                            houseToChange_DHW.EnergyFactor.Code = "2";
                            houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.6740) - Convert.ToDecimal(0.00035) * houseToChange_DHW.TankVolume.Value;
                            houseToChange_DHW.DrawPattern = DhwDrawPatterns.High;
                        }
                    }
                    else if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                    {
                        // Non-uniform up to 30500 W: 184 L replaces a near-zero volume, and with
                        // 184 L the factor is 0.68 − 0.0005 × 184 = 0.588.
                        if (comparisonHouse_DHW.TankVolume.Value < 2)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 184;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.68) - Convert.ToDecimal(0.0005) * houseToChange_DHW.TankVolume.Value;
                    }
                    else if (comparisonHouse_DHW.EnergyFactor.InputCapacity > 30500)
                    {
                        // Above 30500 W oil uses code "3" with 80 % efficiency and the gas loss
                        // formula without its 0.84 multiplier: 40000 W and 279 L give 50 + 276.8 ≈
                        // 326.8 W.
                        if (comparisonHouse_DHW.TankVolume.Value < 2)
                        {
                            houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                            houseToChange_DHW.TankVolume.Value = 279;
                        }
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;
                        double sqrt_TankVolume = Math.Sqrt(Convert.ToDouble(houseToChange_DHW.TankVolume.Value));
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 80;
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(1.25) * comparisonHouse_DHW.EnergyFactor.InputCapacity / 1000 + Convert.ToDecimal(16.57) * Convert.ToDecimal(sqrt_TankVolume);
                    }
                }
                else if ((DhwTankTypeOil)comparisonHouse_DHW.TankType == DhwTankTypeOil.TanklessCoil)
                {
                    // Oil tankless coils become conventional tanks split at 61500 W, inclusive on
                    // the small side, between a 184 L code "2" tank (factor 0.588) and a 454 L
                    // code "3" tank.
                    if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 61500)
                    {
                        houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 184;
                        houseToChange_DHW.EnergyFactor.Code = "2";
                        houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.68) - Convert.ToDecimal(0.0005) * houseToChange_DHW.TankVolume.Value;
                    }
                    else
                    {
                        houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                        houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                        houseToChange_DHW.TankVolume.Value = 454;
                        houseToChange_DHW.EnergyFactor.Code = "3";
                        houseToChange_DHW.EnergyFactor.StandbyHeatLossMode = 0;
                        double sqrt_TankVolume = Math.Sqrt(Convert.ToDouble(houseToChange_DHW.TankVolume.Value));
                        houseToChange_DHW.EnergyFactor.ThermalEfficiency = 80;
                        houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(1.25) * comparisonHouse_DHW.EnergyFactor.InputCapacity / 1000 + Convert.ToDecimal(16.57) * Convert.ToDecimal(sqrt_TankVolume);
                    }
                }
            }
            else if (comparisonHouse_DHW.HasWoodEnergySource == true && (DhwTankTypeWood)comparisonHouse_DHW.TankType != DhwTankTypeWood.NotApplicable)
            {
                // A wood system with an applicable tank type is replaced by an oil conventional
                // tank: up to 30500 W a 184 L tank with factor 0.588, above it a 279 L code "3"
                // tank using the loss formula without the 0.84 multiplier.
                houseToChange_DHW.EnergySource = DhwEnergySources.Oil;

                if (comparisonHouse_DHW.EnergyFactor.InputCapacity <= 30500)
                {
                    houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 184;
                    houseToChange_DHW.EnergyFactor.Code = "2";
                    houseToChange_DHW.EnergyFactor.Value = Convert.ToDecimal(0.68) - Convert.ToDecimal(0.0005) * houseToChange_DHW.TankVolume.Value;
                }
                else
                {
                    houseToChange_DHW.TankType = DhwTankTypeOil.ConventionalTank;
                    houseToChange_DHW.TankVolume = DhwTankVolumes.UserSpecified;
                    houseToChange_DHW.TankVolume.Value = 279;
                    houseToChange_DHW.EnergyFactor.Code = "3";
                    double sqrt_TankVolume = Math.Sqrt(Convert.ToDouble(houseToChange_DHW.TankVolume.Value));
                    houseToChange_DHW.EnergyFactor.ThermalEfficiency = 80;
                    houseToChange_DHW.EnergyFactor.StandbyHeatLoss = Convert.ToDecimal(1.25) * comparisonHouse_DHW.EnergyFactor.InputCapacity / 1000 + Convert.ToDecimal(16.57) * Convert.ToDecimal(sqrt_TankVolume);
                }
            }

            //Set Insulating blanket wrap to zero, and Drain water HR should be false
            houseToChange_DHW.InsulatingBlanket = 0;
            // These run after every branch, including when no branch above matched, so every
            // component passed in leaves with no blanket and no drain water heat recovery.
            houseToChange_DHW.HasDrainWaterHeatRecovery = false;
            houseToChange_DHW.DrainWaterHeatRecovery = null;

            //Location needs to be recalculated
            if (comparisonHouse_DHW.TankLocation == DhwTankLocations.Attic || comparisonHouse_DHW.TankLocation == DhwTankLocations.Garage || comparisonHouse_DHW.TankLocation == DhwTankLocations.Outside || comparisonHouse_DHW.TankLocation == DhwTankLocations.Porch)
            {
                // Only the comparison house's foundations decide: any Basement or Walkout moves
                // the tank to the basement, otherwise it goes to the main floor. GetType()
                // equality matches those exact classes only, and locations other than the four
                // listed keep houseToChange's current value.
                if (comparisonHouse.GetComponentsByType<HouseFileLibrary.Components.FoundationComponents.Foundation>().FindAll(Fnd => Fnd.GetType() == typeof(HouseFileLibrary.Components.FoundationComponents.Basement) || Fnd.GetType() == typeof(HouseFileLibrary.Components.FoundationComponents.Walkout)).Count > 0)
                {
                    houseToChange_DHW.TankLocation = DhwTankLocations.Basement;
                }
                else
                {
                    houseToChange_DHW.TankLocation = DhwTankLocations.MainFloor;
                }
            }
        }

        /// <summary>
        /// Tries 500, 550, … up to 12000 W (231 steps) and stops at the first capacity whose
        /// factor, from the same expression as getEnergyFactor but with a ratio instead of a
        /// percentage, is within 0.005 of EF. Returns 0 when nothing fits, which callers take as
        /// the signal to use their own default.
        /// </summary>
        private static decimal calcInputCapacity(decimal EF, decimal thermalEfficiencyRatio, decimal StandbyLossWatts)//Similar to 3.6.6.3 (c)
        {
            // Starts 50 below the first tested value because the loop adds 50 before each
            // evaluation.
            int inputCapacityWatts = 450;
            decimal calcEF = 0;

            //Check for Inputs that can never work.
            if (EF >= 1 || thermalEfficiencyRatio > 1)
            {
                return 0;
            }
            else
            {
                do
                {
                    inputCapacityWatts = inputCapacityWatts + 50;
                    // As capacity rises the term 43.3 / (ratio × capacity) shrinks, so calcEF
                    // falls: with ratio 0.98 and a 76.8 W loss it goes from about 0.983 at 500 W
                    // to about 0.857 at 12000 W, and a target outside that range runs the loop to
                    // 12000 W.
                    calcEF = Convert.ToDecimal(43.3) / (Convert.ToDecimal(43.3) / thermalEfficiencyRatio + StandbyLossWatts * (Convert.ToDecimal(0.0864) - Convert.ToDecimal(43.3) / (thermalEfficiencyRatio * inputCapacityWatts)));
                } while ((Math.Abs(EF - calcEF) > Convert.ToDecimal(0.005)) && inputCapacityWatts < 12000); //12000 is the max value
            }

            // The check rejects a search that ended at 12000 without a match, an EF of 1 or more
            // and a capacity smaller than the standby loss.
            if (Math.Abs(EF - calcEF) > Convert.ToDecimal(0.005) || calcEF >= 1 || inputCapacityWatts < StandbyLossWatts)
            {
                inputCapacityWatts = 0; //Abberant answer, so will want to use defaults set in the main function.
            }
            // The int widens to decimal implicitly on return.
            return inputCapacityWatts;
        }

        /// <summary>
        /// Copies the comparison house's secondary onto houseToChange's primary field by field, so
        /// the solar primary takes on that system's fuel, tank, rating, flue and location. It also
        /// switches off the heat recovery flag, zeroes the blanket and removes the solar collector.
        /// </summary>
        public static void replaceSolarDHWWithSecondaryDHW(HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChangePrimary_DHW, HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent comparisonHouseSecondary_DHW)
        {
            houseToChangePrimary_DHW.EnergySource = comparisonHouseSecondary_DHW.EnergySource;
            // The primary gets its own copy, so the reference rules that later edit
            // houseToChangePrimary_DHW.EnergyFactor leave the comparison house's secondary system
            // as it is.
            houseToChangePrimary_DHW.EnergyFactor = new HouseFileLibrary.Components.HotWaterComponents.DhwEnergyFactor { Code = comparisonHouseSecondary_DHW.EnergyFactor.Code, Value = comparisonHouseSecondary_DHW.EnergyFactor.Value, ThermalEfficiency = comparisonHouseSecondary_DHW.EnergyFactor.ThermalEfficiency, StandbyHeatLossMode = comparisonHouseSecondary_DHW.EnergyFactor.StandbyHeatLossMode, StandbyHeatLoss = comparisonHouseSecondary_DHW.EnergyFactor.StandbyHeatLoss, InputCapacity = comparisonHouseSecondary_DHW.EnergyFactor.InputCapacity };
            houseToChangePrimary_DHW.CombinedFlue = comparisonHouseSecondary_DHW.CombinedFlue;
            houseToChangePrimary_DHW.HasDrainWaterHeatRecovery = false;
            // isUniform is not in the initializer above, so it is copied separately once the new
            // factor object exists.
            houseToChangePrimary_DHW.EnergyFactor.isUniform = comparisonHouseSecondary_DHW.EnergyFactor.isUniform;
            // DrawPattern is copied only when the rating is uniform; otherwise the primary keeps
            // its own pattern.
            if (comparisonHouseSecondary_DHW.EnergyFactor.isUniform == true)
            {
                houseToChangePrimary_DHW.DrawPattern = comparisonHouseSecondary_DHW.DrawPattern;
            }
            houseToChangePrimary_DHW.EcoEnergy = comparisonHouseSecondary_DHW.EcoEnergy;
            houseToChangePrimary_DHW.EnergyStar = comparisonHouseSecondary_DHW.EnergyStar;
            houseToChangePrimary_DHW.EquipmentInformation = comparisonHouseSecondary_DHW.EquipmentInformation;
            houseToChangePrimary_DHW.FlueDiameter = comparisonHouseSecondary_DHW.FlueDiameter;
            houseToChangePrimary_DHW.PilotEnergy = comparisonHouseSecondary_DHW.PilotEnergy;
            houseToChangePrimary_DHW.TankLocation = comparisonHouseSecondary_DHW.TankLocation;
            houseToChangePrimary_DHW.TankType = comparisonHouseSecondary_DHW.TankType;
            houseToChangePrimary_DHW.TankVolume = comparisonHouseSecondary_DHW.TankVolume;
            houseToChangePrimary_DHW.UserDefinedPilot = comparisonHouseSecondary_DHW.UserDefinedPilot;

            houseToChangePrimary_DHW.InsulatingBlanket = 0;

            //Kill the solar system in the DHW
            houseToChangePrimary_DHW.Solar.Azimuth = 0;
            houseToChangePrimary_DHW.Solar.Rating = 0;
            houseToChangePrimary_DHW.Solar.Slope = 0;
            // Solar must be non-null on entry, since its fields are written before the reference
            // is dropped.
            houseToChangePrimary_DHW.Solar = null;
        }

        /// <summary>
        /// Counts the primary and secondary of the first HotWater component that exist and are not
        /// NotApplicable, giving 0, 1 or 2; the shower split below happens only at 2.
        /// </summary>
        public static int GetNumberHotWaterTank(HouseFile currentHouse)
        {
            int nbrTank = 0;
            if (currentHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary != null && currentHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Primary.EnergySource != DhwEnergySources.NotApplicable)
            {
                nbrTank++;
            }
            if (currentHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary != null && currentHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0].Secondary.EnergySource != DhwEnergySources.NotApplicable)
            {
                nbrTank++;
            }
            return nbrTank;
        }

        /// <summary>
        /// Returns true for the codes 5 and 8 through 10 inclusive. &amp;&amp; binds tighter than
        /// ||, so the test reads 5 or (8 to 10); 7 and 11 give false.
        /// </summary>
        public static bool IsHotWaterSourceWood(short energySource)
        {
            if (energySource == 5 || 
                energySource >= 8 && 
                energySource <= 10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sets the daily shower count and shower head type on each drain water heat recovery unit
        /// of the first HotWater component. The count is the occupants' weekly showers over seven
        /// days, split between primary and secondary by the primary fraction when two systems are
        /// active, and scaled by connected over dwelling units for Multi buildings.
        /// </summary>
        public static void SetNumberShowersRelativeToOccupancy(HouseFile currentHouse)
        {
            // Detached and SemiDetached stay at one unit; every other type uses dwelling units
            // plus non-residential units. The count only matters in the Multi scaling below.
            uint dwellingUnits = 1;
            if (currentHouse.House.Specifications.BuildingType != building_types.Detached)
            {
                if (currentHouse.House.Specifications.BuildingType == building_types.SemiDetached)
                {
                    dwellingUnits = 1;
                }
                else
                {
                    dwellingUnits = currentHouse.House.Specifications.NumberOf.DwellingUnits + currentHouse.House.Specifications.NumberOf.NonResUnits;
                }
            }
            

            //Baseload data
            decimal dailyShowers = Convert.ToDecimal(2.23);

            // 2.23 is kept when the first BaseLoads entry is null; otherwise the count is showers
            // per occupant per week times adults plus children over 7, e.g. 7 × (2 + 1) / 7 = 3.
            if (currentHouse.GetComponentsByType<HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads>()[0] !=null)
            {
                HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads currentHouse_BaseLoads = currentHouse.GetComponentsByType<HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads>()[0];
                dailyShowers = currentHouse_BaseLoads.WaterUsage.Shower.NumberPerOccupantPerWeek * (currentHouse_BaseLoads.Occupancy.Adults.Occupants + currentHouse_BaseLoads.Occupancy.Children.Occupants) / 7;              
            }

            int nbrTank = GetNumberHotWaterTank(currentHouse);
            // Stays 1.0 unless a secondary exists and the primary fraction is positive, so a
            // single system keeps the full count.
            decimal primaryFraction= Convert.ToDecimal(1.0);

            var currentHouse_HotWater = currentHouse.GetComponentsByType<HouseFileLibrary.Components.HotWaterComponents.HotWater>()[0];
            if (currentHouse_HotWater.Primary != null)
            {
                if (currentHouse_HotWater.Secondary != null && currentHouse_HotWater.Primary.Fraction > 0)
                {
                    primaryFraction = currentHouse_HotWater.Primary.Fraction;
                }
                if (currentHouse_HotWater.Primary.HasDrainWaterHeatRecovery)
                {
                    currentHouse_HotWater.Primary.DrainWaterHeatRecovery.DailyShowers=dailyShowers;
                    // With two active systems and a 0.75 fraction, 3 daily showers become 2.25 on
                    // the primary and 3 × (1 − 0.75) = 0.75 on the secondary.
                    if (nbrTank == 2)
                    {
                        currentHouse_HotWater.Primary.DrainWaterHeatRecovery.DailyShowers = currentHouse_HotWater.Primary.DrainWaterHeatRecovery.DailyShowers * primaryFraction;
                    }

                    // In a Multi building the share is scaled by connected units over dwelling
                    // units: 2.25 with 2 of 4 units connected gives 1.125.
                    if (currentHouse.House.Specifications.BuildingType == building_types.Multi)
                    {
                        currentHouse_HotWater.Primary.DrainWaterHeatRecovery.DailyShowers = currentHouse_HotWater.Primary.DrainWaterHeatRecovery.DailyShowers * currentHouse_HotWater.Primary.ConnectedUnitsDwhr / dwellingUnits;
                    }

                    // YearBuilt after 2016 gets low-flow heads; 2016 and earlier get standard
                    // ones.
                    if (currentHouse.House.Specifications.YearBuilt.Value > 2016)
                    {
                        currentHouse_HotWater.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                    }
                    else
                    {
                        currentHouse_HotWater.Primary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                    }
                }
            }
            if (currentHouse_HotWater.Secondary != null)
            {
                if (currentHouse_HotWater.Secondary.HasDrainWaterHeatRecovery)
                {
                    currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = dailyShowers;
                    if (nbrTank == 2)
                    {
                        // When the primary is solar, the secondary keeps the full count instead of
                        // the 1 − fraction share.
                        if(currentHouse_HotWater.Primary.EnergySource != DhwEnergySources.Solar)
                        {
                            currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.DailyShowers * (Convert.ToDecimal(1.0) - primaryFraction);
                        }                        
                    }

                    if (currentHouse.House.Specifications.BuildingType == building_types.Multi)
                    {
                        currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.DailyShowers * currentHouse_HotWater.Secondary.ConnectedUnitsDwhr / dwellingUnits;
                    }

                    if (currentHouse.House.Specifications.YearBuilt.Value > 2016)
                    {
                        currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.LowFlow;
                    }
                    else
                    {
                        currentHouse_HotWater.Secondary.DrainWaterHeatRecovery.ShowerHead = ShowerFlowRates.Standard;
                    }
                }
            }
        }

        /// <summary>
        /// Computes a factor from efficiency, standby loss and input capacity with the expression
        /// calcInputCapacity searches over, reading ThermalEfficiency as a percentage. Returns 0
        /// instead of evaluating it when efficiency or capacity is zero, or when efficiency and
        /// loss sum to zero.
        /// </summary>
        public static decimal getEnergyFactor(HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent currentHouse_DHW)
        {
            decimal energyFactor = Convert.ToDecimal(0.0);
            decimal thermalefficiencyfraction = currentHouse_DHW.EnergyFactor.ThermalEfficiency / Convert.ToDecimal(100.0); //Thermal Efficiency is divided by 100 as the XML call is a percentage value.
            decimal standbyHeatLossRate = currentHouse_DHW.EnergyFactor.StandbyHeatLoss;
            decimal tankVolume = currentHouse_DHW.TankVolume.Value;
            decimal inputcapacity = currentHouse_DHW.EnergyFactor.InputCapacity;  //Input capacity is in Watts

            // Mode 1 scales the stored loss by 0.432 × tank volume, e.g. 0.5 with 184 L gives 0.5
            // × 0.432 × 184 ≈ 39.7; any other mode uses the value as it is.
            if (currentHouse_DHW.EnergyFactor.StandbyHeatLossMode == 1)
            {
                standbyHeatLossRate = standbyHeatLossRate * Convert.ToDecimal(0.432) * tankVolume;
            }

            if ((thermalefficiencyfraction + standbyHeatLossRate) == Convert.ToDecimal(0.0) || (thermalefficiencyfraction * inputcapacity) == Convert.ToDecimal(0.0))
            {
                return energyFactor;
            }
            else
            {
                //ERS guide PDF p 124 section 3.6.6.3 equation 3.6.6.3 (a) Energy Factor
                energyFactor = Convert.ToDecimal(43.3) / (Convert.ToDecimal(43.3) / thermalefficiencyfraction + standbyHeatLossRate * (Convert.ToDecimal(0.0864) - Convert.ToDecimal(43.3) / (thermalefficiencyfraction * inputcapacity)));
                // With 98 %, 76.8 W and 3000 W the expression gives 43.3 / (44.18 + 76.8 × (0.0864
                // − 0.01473)) ≈ 43.3 / 49.69 ≈ 0.871.
                return energyFactor;
            }            
        }

        /// <summary>
        /// Reports whether the component, as it now stands, is a storage type: electric
        /// conventional, conserver or integrated heat pump, oil conventional, or the seven gas and
        /// propane storage types. Any other source or type returns false, and the solar branch
        /// calls it after the rules, so it sees the converted type.
        /// </summary>
        public static bool IsHotWaterHavingTank(HouseFileLibrary.Components.HotWaterComponents.HotWaterComponent houseToChange_PrimaryDHW)
        {
            if (houseToChange_PrimaryDHW.EnergySource == DhwEnergySources.Electricity)
            {
                if ((DhwTankTypeElectric)houseToChange_PrimaryDHW.TankType == DhwTankTypeElectric.ConventionalTank
                    || (DhwTankTypeElectric)houseToChange_PrimaryDHW.TankType == DhwTankTypeElectric.ConserverTank
                    || (DhwTankTypeElectric)houseToChange_PrimaryDHW.TankType == DhwTankTypeElectric.IntegratedHeatPump)
                {
                    return true;
                }
            }
            if (houseToChange_PrimaryDHW.EnergySource == DhwEnergySources.Oil)
            {
                if ((DhwTankTypeOil)houseToChange_PrimaryDHW.TankType == DhwTankTypeOil.ConventionalTank)
                {
                    return true;
                }
            }
            if (houseToChange_PrimaryDHW.EnergySource == DhwEnergySources.NaturalGas
                || houseToChange_PrimaryDHW.EnergySource == DhwEnergySources.Propane)
            {
                if ((DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.ConventionalTank
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.ConventionalTankPilot
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.DirectVentSealed
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.DirectVentSealedPilot
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.InducedDraftFan
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.InducedDraftFanPilot
                    || (DhwTankTypeGasPropane)houseToChange_PrimaryDHW.TankType == DhwTankTypeGasPropane.Condensing)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

/*
 * Fills the base, upgrade and advanced tabs of the results screen with rounded figures. The
 * figures come from the rating values in ersResults (its Tsv, Ers and RefHse parts) and from the
 * baseResults and upgradeResults lists. Each tab uses the DataSet value ("SOC" or "ROC") to pick
 * the matching Results entry, and its net-consumption figures come from that entry. Gross figures
 * are read directly from ersResults.Tsv. The three methods share screen state such as ERS, SOC,
 * upgradeSOC, buildingType and the ENERGY STAR flags. The advanced method ends by setting
 * Helper.ResultsShown.
 */
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.ONrh.Programs;
namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{ public partial class ErsResultsScreen
    {
        #region Base

        /// <summary>
        /// Fills the base tab. It picks the base Results entry whose HouseCode equals the DataSet
        /// value and falls back to a newly constructed Results, so the variable itself is never
        /// null. The net section below still runs only when that entry's Annual.Consumption is
        /// non-null.
        /// </summary>
        private void resultsScreenBasePopulateTextBoxes()
        {
            // Stays 0 when ERS is 0, so the label then reads "Lower" with a value of 0.
            decimal percentDecrease = 0;
            decimal netLightAndAppliance = 0;
            // FirstOrDefault keeps the first matching entry and yields null when none has this
            // house code.
            Results baseDataSetResults = baseResults.Where(r => r.HouseCode == ersResults.Tsv.DataSet.Value).FirstOrDefault();
            if (baseDataSetResults == null) { baseDataSetResults = new Results(); }        
            lblRocApplied.Visible = ersResults.Tsv.DataSet.Value == "ROC";
            // Any nonzero buildingType counts as a MURB and shows the unit-count controls; zero
            // hides them.
            bool murb = buildingType != 0;
            lblMurbType.Visible = murb;
            lblMurbTypeUG.Visible = murb;
            lblNumUnits.Visible = murb;
            txtNumUnits.Visible = murb;

            // The unit count is dwelling units plus non-residential units, so 12 and 2 show "14".
            // A non-MURB always shows "0".
            txtNumUnits.Text = buildingType == 0 ? "0" : (ersResults.Tsv.NumDwellingUnits.Value + ersResults.Tsv.NumNonResUnits.Value).ToString();

            // Only WholeMURB rewrites the two labels. Other nonzero types keep whatever text the
            // labels already hold.
            if (buildingType == building_types.WholeMURB)
            {
                lblMurbType.Text = Resources.Labels.lblMurbTypeWhole;
                lblMurbTypeUG.Text = Resources.Labels.lblMurbTypeWhole;
            }

            // Summary
            txtRating.Text = ersResults.Tsv.ERSRating.Value.ToString();
            txtEUI.Text = ersResults.Tsv.ERSEnergyIntensity.Value.ToString();

            // The EUI box turns red when the energy intensity exceeds the rating value. Otherwise
            // it is reset to the Window colour, so a highlight from an earlier fill does not
            // remain.
            if (ersResults.Tsv.ERSEnergyIntensity.Value > ersResults.Tsv.ERSRating.Value)
            {
                txtEUI.BackColor = System.Drawing.Color.Tomato;
            }
            else
            {
                txtEUI.BackColor = System.Drawing.SystemColors.Window;
            }
            txtGHG.Text = System.Math.Round(ersResults.Tsv.ERSGHG.Value, 1).ToString();

            if (ERS != 0)
            {
                // With ERS 120 and SOC 90 this gives 100 × 30 / 120 = 25, shown as "Lower" 25.0.
                // With SOC 150 it gives -25, shown as "Higher" 25.0, because the box shows the
                // absolute value.
                percentDecrease = 100 * (ERS - SOC) / ERS;
            }

            // Only the sign picks the wording, so the number in the text box below is always shown
            // without a sign.
            lblPercentToRefHse.Text = string.Format(Resources.Labels.PercentThan, (percentDecrease >= 0) ? Resources.Labels.Lower : Resources.Labels.Higher, Resources.Labels.RefHse);

            txtPercentToRefHse.Text = System.Convert.ToString(System.Math.Abs(System.Math.Round(percentDecrease, 1)));
            txtRefHse.Text = ersResults.Tsv.ERSRefHouseRating.Value.ToString();
            txtNatAch.Text = ersResults.Tsv.EGHCritNatACH.Value.ToString();

            txtQTot.Text = System.Math.Round(ersResults.Tsv.Qtot.Value, 1).ToString();
            txtQWarn.Text = ersResults.Tsv.Qwarn.Value.ToString();

            // Annual consumption
            txtSpaceHeating.Text = System.Math.Round(ersResults.Tsv.EGHSpaceEnergy.Value / 1000, 2).ToString();
            // Energy values are divided by 1000 and rounded to two places, so 12,346 becomes
            // 12.35. Math.Round on a decimal rounds midpoints to even, so 12,345 becomes 12.34.
            txtSpaceCooling.Text = System.Math.Round(ersResults.Tsv.ERSSpaceCoolEnergy.Value / 1000, 2).ToString();
            txtDhw.Text = System.Math.Round(ersResults.Tsv.ERSWaterHeatingEnergy.Value / 1000, 2).ToString();
            txtVentElect.Text = System.Math.Round(ersResults.Tsv.ERSVentilationEnergy.Value / 1000, 2).ToString();
            // Baseloads are lighting and appliance energy plus other electrical energy, summed
            // before the same division by 1000.
            netLightAndAppliance = ersResults.Tsv.ERSLightApplianceEnergy.Value + ersResults.Tsv.ERSOtherElecEnergy.Value;
            txtBaseloads.Text = System.Math.Round(netLightAndAppliance / 1000, 2).ToString();
            txtTotalAec.Text = System.Math.Round(ersResults.Tsv.EGHFconTotal.Value / 1000, 2).ToString();
            txtElectGen.Text = System.Math.Round(ersResults.Tsv.ERSRenewableElec.Value / 1000, 2).ToString();
            txtAnnualSolarDhw.Text = System.Math.Round(ersResults.Tsv.ERSRenewableSolar.Value / 1000, 2).ToString();
            // Total production is the sum of renewable electricity and solar. The net figure below
            // subtracts ERSRenewableProd instead, so the two boxes come from separate fields.
            txtTotalAep.Text = System.Math.Round((ersResults.Tsv.ERSRenewableElec.Value + ersResults.Tsv.ERSRenewableSolar.Value) / 1000, 2).ToString();
            txtNet.Text = System.Math.Round((ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value) / 1000, 2).ToString();

            // Window 2-1d, CRM Ticket 31236
            if (ersResults.RefHse != null)
            {
                // The ratio is shown as a percentage, so 0.174 shows as 17.4.
                txtFDWR.Text = System.Math.Round(ersResults.RefHse.theHouseFDWR.Value * 100, 1).ToString();
            }

            if (ersResults.RefHse != null)
            {
                txtRefHseFDWR.Text = System.Math.Round(ersResults.RefHse.theRefHseFDWR.Value * 100, 1).ToString();
            }

            // When the field is null the box is left alone and keeps whatever text it already had.
            if (ersResults.Tsv.EGHDesHtLoss != null)
            {
                txtDesignHeatLoss.Text = System.Math.Round(ersResults.Tsv.EGHDesHtLoss.Value / 1000, 1).ToString();
            }

            if (ersResults.Ers.ERSDesCoolLoss != null)
            {
                // The design heat gain box reads ERSDesCoolLoss from ersResults.Ers, not from Tsv.
                txtDesignHeatGain.Text = System.Math.Round(ersResults.Ers.ERSDesCoolLoss.Value / 1000, 1).ToString();
            }

            // House Gross
            txtElectricityKwh.Text = System.Math.Round(ersResults.Tsv.EGHFconElec.Value, 0).ToString();
            txtNaturalGasM3.Text = System.Math.Round(ersResults.Tsv.EGHFconNGas.Value, 0).ToString();
            txtOilL.Text = System.Math.Round(ersResults.Tsv.EGHFconOil.Value, 0).ToString();
            // The wood value is multiplied by 1000 for the kg box, so 2.5 shows as 2500.
            txtWoodKg.Text = System.Math.Round(ersResults.Tsv.EGHFconWood.Value * 1000, 0).ToString();
            txtPropaneL.Text = System.Math.Round(ersResults.Tsv.EGHFconProp.Value, 0).ToString();

            // Each GJ box multiplies the gross figure by a fixed factor; 10,000 kWh × 0.0036 gives
            // 36.0 GJ. Wood is the exception and uses its own GJ field instead of a factor.
            txtElectricityGJ.Text = System.Math.Round(ersResults.Tsv.EGHFconElec.Value * 0.0036M, 1).ToString();
            txtNaturalGasGJ.Text = System.Math.Round(ersResults.Tsv.EGHFconNGas.Value * 0.037259M, 1).ToString();
            txtOilGJ.Text = System.Math.Round(ersResults.Tsv.EGHFconOil.Value * 0.038524M, 1).ToString();
            txtWoodGJ.Text = System.Math.Round(ersResults.Tsv.EGHFconWoodGJ.Value, 1).ToString();
            txtPropaneGJ.Text = System.Math.Round(ersResults.Tsv.EGHFconProp.Value * 0.0256M, 1).ToString();

            // House Net            
            if (baseDataSetResults.Annual.Consumption != null)
            {
                // Net figures come from the matched base Results entry, not from Tsv.
                txtNaturalGasM3Net.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.NaturalGas.TotalInCubicMetres, 0).ToString();
                txtOilLNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.Oil.TotalInLitres, 0).ToString();
                txtPropaneLNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.Propane.TotalInLitres, 0).ToString();
                // The electricity total is held in a variable so the wind adjustment can replace
                // it before both the GJ and the kWh boxes are derived from it.
                decimal baseNetElectricityGJ = baseDataSetResults.Annual.Consumption.Electrical.TotalInGigaJoules;
                if (ersResults.Tsv.Credit_Wind.Value > 0) // Fix for Bug 34961. If this is a wind-generator house compute an adjusted base-house electricity consumption figure.
                {
                    // The wind credit in kWh is converted to GJ and subtracted. Math.Max keeps the
                    // result at or above zero.
                    baseNetElectricityGJ = System.Math.Max(0, baseDataSetResults.Annual.Consumption.Electrical.TotalInGigaJoules - Conversions.KiloWattHoursToGigaJoules(ersResults.Tsv.Credit_Wind.Value));
                }

                txtElectricityGJNet.Text = System.Math.Round(baseNetElectricityGJ, 1).ToString();
                // The kWh box is converted back from the adjusted GJ value, so the kWh and GJ
                // boxes agree with each other.
                txtElectricityKwhNet.Text = System.Math.Round(Conversions.GigaJoulesToKiloWattHours(baseNetElectricityGJ), 0).ToString();
                txtNaturalGasGJNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.NaturalGas.TotalInGigaJoules, 1).ToString();
                txtOilGJNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.Oil.TotalInGigaJoules, 1).ToString();
                txtWoodGJNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.Wood.TotalInGigaJoules, 1).ToString();
     
                // Bug 30312: Wood measured in kg should not have decimal points
                decimal woodConsumptionBaseKg = ersResults.Tsv.EGHFconWood.Value * 1000;                
                // Starts from the gross Tsv wood figure. The solar contribution is subtracted only
                // when solar renewable energy is above zero and the secondary hot-water fuel is
                // wood.
                if (ersResults.Tsv.ERSRenewableSolar.Value > 0 && DomesticHotWater.IsHotWaterSourceWood(ersResults.Tsv.baseHotWaterSecondaryFuelCode))
                {
                    // The annual solar hot-water contribution in GJ is converted to tonnes of wood
                    // for that fuel code, then multiplied by 1000 so it matches the kg figure.
                    woodConsumptionBaseKg -= (decimal) Conversions.GigaJoulesToTonneOfWood((double) baseDataSetResults.Monthly.SolarHotWaterEnergyContribution.Annual, ersResults.Tsv.baseHotWaterSecondaryFuelCode) * 1000;
                }

                txtWoodKgNet.Text = System.Math.Round(woodConsumptionBaseKg, 0).ToString();
                txtPropaneGJNet.Text = System.Math.Round(baseDataSetResults.Annual.Consumption.Propane.TotalInGigaJoules, 1).ToString();
            }
        }
        #endregion

        #region Upgrade
        /// <summary>
        /// Fills the upgrade tab. It first finds the upgrade and base Results entries for the
        /// current DataSet. If the value is neither "SOC" nor "ROC", both stay as newly constructed
        /// Results.
        /// </summary>
        private void resultsScreenUpgradePopulateTextBoxes()
        {
            decimal percentDecrease = 0, percentToBaseHouse = 0;
            Results upgradeResultTarget = new Results();

            //Expanded Upgrade
            if (ersResults.Tsv.DataSet.Value == "SOC")
            {
                // For SOC the upgrade entry must also have TypeXml "AllUpgrades". For ROC the
                // first ROC entry is taken whatever its TypeXml.
                for (int i = 0; i < upgradeResults.Count; i++)
                {
                    if (upgradeResults[i].HouseCode == "SOC" && upgradeResults[i].TypeXml == "AllUpgrades")
                    {
                        upgradeResultTarget = upgradeResults[i];
                        break;
                    }
                }
            }
            else if (ersResults.Tsv.DataSet.Value == "ROC")
            {
                for (int i = 0; i < upgradeResults.Count; i++)
                {
                    if (upgradeResults[i].HouseCode == "ROC")
                    {
                        upgradeResultTarget = upgradeResults[i];
                        break;
                    }
                }
            }

            // The base entry is the first one whose HouseCode equals the DataSet value. It is used
            // only by the savings section at the end.
            Results baseResultLocate = new Results();
            if (ersResults.Tsv.DataSet.Value == "SOC")
            {
                for (int i = 0; i < baseResults.Count; i++)
                {
                    if (baseResults[i].HouseCode == "SOC")
                    {
                        baseResultLocate = baseResults[i];
                        break;
                    }
                }
            }
            else if (ersResults.Tsv.DataSet.Value == "ROC")
            {
                for (int i = 0; i < baseResults.Count; i++)
                {
                    if (baseResults[i].HouseCode == "ROC")
                    {
                        baseResultLocate = baseResults[i];
                        break;
                    }
                }
            }

            lblRocAppliedUG.Visible = ersResults.Tsv.DataSet.Value == "ROC";

            // Summary
            txtRatingUG.Text = ersResults.Tsv.UGRERSRating.Value.ToString();
            txtEUIUG.Text = ersResults.Tsv.UGRERSEnergyIntensity.Value.ToString();
            txtGHGUG.Text = ersResults.Tsv.UGRERSGHG.Value.ToString();
            txtRefHseUG.Text = ersResults.Tsv.ERSRefHouseRating.Value.ToString();

            if (ERS != 0)
            {
                // Compares the upgrade score with ERS, using the same formula and sign rule as the
                // base tab.
                percentDecrease = 100 * (ERS - upgradeSOC) / ERS;
            }

            lblPercentToRefHseUG.Text = string.Format(Resources.Labels.PercentThan, (percentDecrease >= 0) ? Resources.Labels.Lower : Resources.Labels.Higher, Resources.Labels.RefHse);

            txtPercentToRefHseUG.Text = System.Convert.ToString(System.Math.Abs(System.Math.Round(percentDecrease, 1)));
            txtBaseHouse.Text = ersResults.Tsv.ERSRating.Value.ToString();

            if (ersResults.Tsv.ERSRating.Value != 0)
            {
                // Example: a base rating of 100 with an upgrade of 75 gives 25, shown as "Lower
                // than base house".
                percentToBaseHouse = 100 * (ersResults.Tsv.ERSRating.Value - ersResults.Tsv.UGRERSRating.Value) / ersResults.Tsv.ERSRating.Value;
            }

            // A negative value, for example an upgrade rating of 110 against a base of 100, reads
            // "Higher" with 10.0.
            lblPercentToBaseHseUG.Text = string.Format(Resources.Labels.PercentThan, (percentToBaseHouse >= 0) ? Resources.Labels.Lower : Resources.Labels.Higher, Resources.Labels.BaseHse);

            txtPercentToBaseHseUG.Text = System.Convert.ToString(System.Math.Abs(System.Math.Round(percentToBaseHouse, 1)));
            txtNatAchUG.Text = ersResults.Tsv.UGRCritNatACH.Value.ToString();
            AirQuality aq = new AirQuality();
            // The critical-month total comes from a Tsv field that is not wrapped like the others,
            // so it is rounded directly.
            txtQTotUG.Text = System.Math.Round(ersResults.Tsv.upgradeCriticalMonthTotal, 1).ToString();


            // Annual consumption
            txtSpaceHeatingUG.Text = System.Math.Round(ersResults.Tsv.UGRSpaceEnergy.Value / 1000, 2).ToString();
            txtSpaceCoolingUG.Text = System.Math.Round(ersResults.Tsv.UGRERSSpaceCoolEnergy.Value / 1000, 2).ToString();
            txtDhwUG.Text = System.Math.Round(ersResults.Tsv.UGRERSWaterHeatingEnergy.Value / 1000, 2).ToString();
            txtVentElectUG.Text = System.Math.Round(ersResults.Tsv.UGRERSVentilationEnergy.Value / 1000, 2).ToString();
            txtBaseloadsUG.Text = System.Math.Round((ersResults.Tsv.UGRERSLightApplianceEnergy.Value + ersResults.Tsv.UGRERSOtherElecEnergy.Value) / 1000, 2).ToString();

            txtTotalAecUG.Text = System.Math.Round(ersResults.Tsv.UGRFconTotal.Value / 1000, 2).ToString();
            // The upgrade renewable figures are read from ersResults.Ers, while the base tab reads
            // the same kinds of figures from Tsv.
            txtElectGenUG.Text = System.Math.Round(ersResults.Ers.UGRERSRenewableElec.Value / 1000, 2).ToString();
            txtAnnualSolarDhwUG.Text = System.Math.Round(ersResults.Ers.UGRERSRenewableSolar.Value / 1000, 2).ToString();
            txtTotalAepUG.Text = System.Math.Round((ersResults.Ers.UGRERSRenewableElec.Value + ersResults.Ers.UGRERSRenewableSolar.Value) / 1000, 2).ToString();
            txtNetUG.Text = System.Math.Round((ersResults.Tsv.UGRFconTotal.Value - ersResults.Ers.UGRERSRenewableProd.Value) / 1000, 2).ToString();

            // Unlike the base tab, this check also requires theHouseFDWR to be non-null.
            if (ersResults.RefHse != null && ersResults.RefHse.theHouseFDWR != null)
            {
                txtFDWRUG.Text = System.Math.Round(ersResults.RefHse.theHouseFDWR.Value * 100, 1).ToString();
            }

            if (ersResults.Tsv.UGRDesHtLoss != null)
            {
                txtDesignHeatLossUG.Text = System.Math.Round(ersResults.Tsv.UGRDesHtLoss.Value / 1000, 1).ToString();
            }

            // Reads the design cool loss rate of the chosen upgrade entry. When no entry matched,
            // the newly constructed Results supplies the value.
            txtDesignHeatGainUG.Text = System.Math.Round(upgradeResultTarget.Other.DesignCoolLossRate / 1000, 1).ToString();

            // House Gross
            txtElectricityKwhUG.Text = System.Math.Round(ersResults.Tsv.UGRFconElec.Value, 0).ToString();
            txtNaturalGasM3UG.Text = System.Math.Round(ersResults.Tsv.UGRFconNGas.Value, 0).ToString();
            txtOilLUG.Text = System.Math.Round(ersResults.Tsv.UGRFconOil.Value, 0).ToString();
            txtWoodKgUG.Text = System.Math.Round(ersResults.Tsv.UGRFconWood.Value * 1000, 0).ToString();
            txtPropaneLUG.Text = System.Math.Round(ersResults.Tsv.UGRFconProp.Value, 0).ToString();
            // Uses the same fuel-to-GJ factors as the base tab. The upgrade wood GJ box is filled
            // in the net section below instead.
            txtElectricityGJUG.Text = System.Math.Round(ersResults.Tsv.UGRFconElec.Value * 0.0036M, 1).ToString();
            txtNaturalGasGJUG.Text = System.Math.Round(ersResults.Tsv.UGRFconNGas.Value * 0.037259M, 1).ToString();
            txtOilGJUG.Text = System.Math.Round(ersResults.Tsv.UGRFconOil.Value * 0.038524M, 1).ToString();
            txtPropaneGJUG.Text = System.Math.Round(ersResults.Tsv.UGRFconProp.Value * 0.0256M, 1).ToString();

            // House Net
            if (upgradeResultTarget.Annual.Consumption != null)
            {
                // Each net value comes from the chosen upgrade Results entry.
                txtElectricityKwhNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Electrical.TotalInKiloWattHours, 0).ToString();
                txtNaturalGasM3NetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.NaturalGas.TotalInCubicMetres, 0).ToString();
                txtOilLNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Oil.TotalInLitres, 0).ToString();

                // Bug 30312: Wood should be measured in kg. Unlike the other consumption fields, this value should not have decimal points
                decimal woodConsumptionUpgradeKg = ersResults.Tsv.UGRFconWood.Value * 1000;
                // The kg value starts from the gross Tsv wood figure. The GJ value starts from the
                // entry's net wood total.
                decimal upgradeWoodConsumptionGJ = upgradeResultTarget.Annual.Consumption.Wood.TotalInGigaJoules;
                // When solar is above zero and the secondary hot-water fuel is wood, the solar
                // contribution is subtracted from the kg figure and added to the GJ figure.
                if (ersResults.Ers.UGRERSRenewableSolar.Value > 0 && DomesticHotWater.IsHotWaterSourceWood(ersResults.Tsv.upgradeHotWaterSecondaryFuelCode))
                {
                    woodConsumptionUpgradeKg -= (decimal) Conversions.GigaJoulesToTonneOfWood((double) upgradeResultTarget.Monthly.SolarHotWaterEnergyContribution.Annual, ersResults.Tsv.upgradeHotWaterSecondaryFuelCode) * 1000;
                    upgradeWoodConsumptionGJ += upgradeResultTarget.Monthly.SolarHotWaterEnergyContribution.Annual; 
                }

                txtWoodKgNetUG.Text = System.Math.Round(woodConsumptionUpgradeKg, 0).ToString();

                // The upgrade wood GJ box shows the solar-adjusted value. The net wood GJ box
                // below shows the entry's unadjusted total.
                txtWoodGJUG.Text = System.Math.Round(upgradeWoodConsumptionGJ, 1).ToString();

                txtPropaneLNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Propane.TotalInLitres, 0).ToString();
                txtElectricityGJNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Electrical.TotalInGigaJoules, 1).ToString();
                txtNaturalGasGJNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.NaturalGas.TotalInGigaJoules, 1).ToString();
                txtOilGJNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Oil.TotalInGigaJoules, 1).ToString();
                txtWoodGJNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Wood.TotalInGigaJoules, 1).ToString();
                txtPropaneGJNetUG.Text = System.Math.Round(upgradeResultTarget.Annual.Consumption.Propane.TotalInGigaJoules, 1).ToString();
            }

            // Savings
            if (upgradeResultTarget.Annual.Consumption != null)
            {
                // Savings are filled only when both the upgrade entry and the base entry have
                // consumption. Otherwise the savings boxes keep their earlier text.
                if (baseResultLocate.Annual.Consumption != null)
                {
                    if (baseResultLocate.Annual.Consumption.Electrical.TotalInGigaJoules != 0)
                    {
                        // The saving is a whole-number percentage, 100 × (base − upgrade) / base:
                        // 80 GJ against 60 GJ gives 25. There is no absolute value here, so a rise
                        // shows as a negative number. A zero base shows "0".
                        txtElectricitySavUG.Text = System.Math.Round(100 * (baseResultLocate.Annual.Consumption.Electrical.TotalInGigaJoules - upgradeResultTarget.Annual.Consumption.Electrical.TotalInGigaJoules) / baseResultLocate.Annual.Consumption.Electrical.TotalInGigaJoules, 0).ToString();
                    }
                    else
                    {
                        txtElectricitySavUG.Text = "0";
                    }

                    if (baseResultLocate.Annual.Consumption.NaturalGas.TotalInGigaJoules != 0)
                    {
                        txtNaturalGasSavUG.Text = System.Math.Round(100 * (baseResultLocate.Annual.Consumption.NaturalGas.TotalInGigaJoules - upgradeResultTarget.Annual.Consumption.NaturalGas.TotalInGigaJoules) / baseResultLocate.Annual.Consumption.NaturalGas.TotalInGigaJoules, 0).ToString();
                    }
                    else
                    {
                        txtNaturalGasSavUG.Text = "0";
                    }

                    if (baseResultLocate.Annual.Consumption.Oil.TotalInGigaJoules != 0)
                    {
                        txtOilSavUG.Text = System.Math.Round(100 * (baseResultLocate.Annual.Consumption.Oil.TotalInGigaJoules - upgradeResultTarget.Annual.Consumption.Oil.TotalInGigaJoules) / baseResultLocate.Annual.Consumption.Oil.TotalInGigaJoules, 0).ToString();
                    }
                    else
                    {
                        txtOilSavUG.Text = "0";
                    }

                    if (baseResultLocate.Annual.Consumption.Wood.TotalInGigaJoules != 0)
                    {
                        txtWoodSavUG.Text = System.Math.Round(100 * (baseResultLocate.Annual.Consumption.Wood.TotalInGigaJoules - upgradeResultTarget.Annual.Consumption.Wood.TotalInGigaJoules) / baseResultLocate.Annual.Consumption.Wood.TotalInGigaJoules, 0).ToString();
                    }
                    else
                    {
                        txtWoodSavUG.Text = "0";
                    }

                    if (baseResultLocate.Annual.Consumption.Propane.TotalInGigaJoules != 0)
                    {
                        txtPropaneSavUG.Text = System.Math.Round(100 * (baseResultLocate.Annual.Consumption.Propane.TotalInGigaJoules - upgradeResultTarget.Annual.Consumption.Propane.TotalInGigaJoules) / baseResultLocate.Annual.Consumption.Propane.TotalInGigaJoules, 0).ToString();
                    }
                    else
                    {
                        txtPropaneSavUG.Text = "0";
                    }
                }
            }
        }

#endregion

        #region Advanced
        /// <summary>
        /// Fills the advanced tab. It compares the rated house's net energy, with and without
        /// baseloads, to a reference house taken from baseResults. It can also fill the ENERGY STAR
        /// panel.
        /// </summary>
        private void resultsScreenAdvancedPopulateTextBoxes()
        {
            decimal percentToRefHouse;
            // These two are seconds load baseload values
            decimal refHouseLightingAppliance = 0;
            // Starts at -1 so that any ON entry beats it, because totals are clamped to zero or
            // more. If no Reference or ON entry exists, -1 is displayed.
            decimal refHouseTotalEnergy = -1.0m;

            lblSocRocHouseADV.Text = ersResults.Tsv.DataSet.Value == "ROC" ? Resources.Labels.RocHouse : Resources.Labels.SocHouse;
            // Site net energy in kWh is total consumption minus renewable production.
            decimal siteNetEnergyKwh = ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value;
            txtNetADV.Text = System.Math.Round(siteNetEnergyKwh / 1000, 1).ToString();
            decimal ratedBaseLoadElectricityKwhYr = ersResults.Tsv.ERSLightApplianceEnergy.Value + ersResults.Tsv.ERSOtherElecEnergy.Value;
            // The rated baseload is lighting and appliance energy plus other electrical energy,
            // divided by 1000 and rounded to one place.
            txtRatedBaseloadsADV.Text = System.Math.Round(ratedBaseLoadElectricityKwhYr / 1000, 1).ToString();
            // should be siteNetEnergyKwh - ratedBaseLoadElectricityKwhYr
            txtRatedSpaceDhwADV.Text = System.Math.Round((ersResults.Tsv.EGHFconTotal.Value - ersResults.Tsv.ERSRenewableProd.Value - ratedBaseLoadElectricityKwhYr) / 1000, 1).ToString();

            // A "Reference" entry is taken as soon as it is reached and ends the loop, replacing
            // any ON entry picked before it. Until then, the ON-prefixed entry with the highest
            // rounded total is kept.
            for (int i = 0; i < baseResults.Count; i++)
            {
                if (baseResults[i].HouseCode == "Reference")
                {
                    refHouseLightingAppliance = baseResults[i].Annual.Consumption.Electrical.Baseload;
                    // The total is clamped to zero or more and rounded to two places before it is
                    // stored and compared.
                    refHouseTotalEnergy = decimal.Round(System.Math.Max(0, baseResults[i].Annual.Consumption.Total), 2);
                    break;
                }
                else
                {
                
                    // Case-32943: top-scoring HOT 2000 reference case
                    if(baseResults[i].HouseCode.Substring(0, 2) == "ON")
                    if (decimal.Round(System.Math.Max(0, baseResults[i].Annual.Consumption.Total), 2) > refHouseTotalEnergy)
                    {
                        refHouseLightingAppliance = baseResults[i].Annual.Consumption.Electrical.Baseload;
                        refHouseTotalEnergy = decimal.Round(System.Math.Max(0, baseResults[i].Annual.Consumption.Total), 2);
                    }
                }
            }

            txtRefHseADV.Text = System.Math.Round(refHouseTotalEnergy, 1).ToString();
            txtRefHseBaseloadsADV.Text = System.Math.Round(refHouseLightingAppliance, 1).ToString();

            // The reference space-and-DHW figure is the reference total minus the reference
            // baseload.
            txtRefHseSpaceDhwADV.Text = System.Math.Round(refHouseTotalEnergy - refHouseLightingAppliance, 1).ToString();

            // With a reference total of 100 and a baseload of 20, the reference gives 80. A rated
            // site net of 80,000 kWh minus a baseload of 20,000 kWh gives 60 after dividing by
            // 1000. The result is 100 × (80 − 60) / 80 = 25, shown as "Lower" 25.0.
            percentToRefHouse = 100 * (refHouseTotalEnergy - refHouseLightingAppliance - ((siteNetEnergyKwh - ratedBaseLoadElectricityKwhYr) / 1000)) / (refHouseTotalEnergy - refHouseLightingAppliance);

            lblPercentBetterRefHseNoBaseloadsADV.Text = string.Format(Resources.Labels.PercentThan, (percentToRefHouse >= 0) ? Resources.Labels.Lower : Resources.Labels.Higher, Resources.Labels.RefHse);

            txtPercentToRefHseNoBaseloadsADV.Text = System.Convert.ToString(System.Math.Abs(System.Math.Round(percentToRefHouse, 1)));

            // A negative ratio is shown as "lower" and a zero or positive ratio as "higher".
            decimal ESNoRenew = ersResults.Tsv.ROCToReferenceRatioEnergyStar.Value;
            // The panel is shown only when both flags are true. Otherwise panel8 and the ENERGY
            // STAR controls are left as they are.
            if ((energyStarChk == true) && (isRocChecked == true))
            {
                panel8.Visible = true;

                // Substring(1) drops the leading minus sign, so -12.5 shows as "12.5" under the
                // "Lower" wording.
                if (ESNoRenew < 0)
                {
                    // English text is used only when the two-letter language is "en". Every other
                    // language gets the French text.
                    if (CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                    {
                        grpEnergyStar.Text = "ENERGY STAR for New Homes";
                        lblEnergyStar.Text = "% Lower Than Ref Hse without renewables";
                        txtESCertified.Text = ESNoRenew.ToString().Substring(1);
                    }
                    else
                    {
                        grpEnergyStar.Text = "ENERGY STAR pour les maisons neuves";
                        lblEnergyStar.Text = "% inférieur à la maison référence sans énergie renouvelable";
                        // The group is widened and the text box and its label are moved to fit the
                        // longer French caption. This branch places the box at x 325, and the
                        // "higher" branch places it at x 330.
                        grpEnergyStar.Width = 400;
                        txtESCertified.Location = new System.Drawing.Point(325, 38);
                        label58.Location = new System.Drawing.Point(370, 41);
                        txtESCertified.Text = ESNoRenew.ToString().Substring(1);
                    }
                }
                else
                {
                    // A ratio of exactly zero falls here and is shown with the "Higher" wording.
                    if (CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                    {
                        grpEnergyStar.Text = "ENERGY STAR for New Homes";
                        lblEnergyStar.Text = "% Higher Than Ref Hse without renewables";
                        txtESCertified.Text = ESNoRenew.ToString();
                    }
                    else
                    {
                        grpEnergyStar.Text = "ENERGY STAR pour les maisons neuves";
                        lblEnergyStar.Text = "% supérieur à la maison référence sans énergie renouvelable";
                        grpEnergyStar.Width = 400;
                        txtESCertified.Location = new System.Drawing.Point(330, 38);
                        label58.Location = new System.Drawing.Point(370, 41);
                        txtESCertified.Text = ESNoRenew.ToString();
                    }
                }
            }

            // The flag is set at the end of every advanced fill, whether or not the ENERGY STAR
            // panel was shown.
            Helper.ResultsShown = true;
        }
        #endregion
    }

}

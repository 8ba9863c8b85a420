/*
 * Shows a batch of simulated house results on a WinForms screen. PopulateScreen gathers every
 * result from houses that have any, and sorts them into the shared baseResults list (type Base) or
 * the upgradeResults list (every other type). It then drops HOC and ROC rows according to the
 * program options and stores the unit conversion factor, building type and Energy Star/ROC flags.
 * UpdateListView fills one ListView from such a list and, as it goes, records the Reference, SOC
 * and upgrade SOC consumption in public fields. It reads energyStarChk and isRocChecked, so those
 * flags must already hold the current options when it runs.
 */
namespace ca.pelleria.gc.VELVARIX.ERS2020NBC {
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
    using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
    using ca.pelleria.gc.VELVARIX.ProgramSDK;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class ErsResultsScreen : BaseScreen {
        #region Public fields
        /// <summary>
        /// Copied from programOptions.ReducedOperatingConditions.IsEnergyStar by PopulateScreen.
        /// When both this and isRocChecked are true, UpdateListView takes SOC and upgradeSOC from
        /// the ROC row instead of the SOC row.
        /// </summary>
        public bool energyStarChk;
        /// <summary>
        /// Mirrors Main.ApplyReducedOperatingConditions, the same option FilterResults uses to keep
        /// ROC rows, so the ROC branch in UpdateListView is only taken when ROC rows survive
        /// filtering.
        /// </summary>
        public bool isRocChecked;
        /// <summary>
        /// Written only by UpdateListView from the rounded value it displays: ERS from the
        /// Reference row, SOC from the chosen base row, upgradeSOC from the chosen AllUpgrades row.
        /// They are not reset per call, so a value stays from an earlier fill when no matching row
        /// is present.
        /// </summary>
        public decimal ERS = 0, SOC = 0, upgradeSOC = 0;
        #endregion

        #region Private fields
        /// <summary>
        /// Set from PopulateScreen's argument on each successful call; an early return leaves the
        /// previous value.
        /// </summary>
        private ErsResults ersResults;
        /// <summary>
        /// Taken from the first house with results only; other houses' building types are not
        /// consulted.
        /// </summary>
        private building_types buildingType;
        #endregion

        #region Controls
        /// <summary>
        /// Standard designer container; components added to it are disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl ErsResultsTabs;
        private TabPage BaseTab;
        private TabPage UpgradeTab;
        private ListView BaseResultsListView;
        private ColumnHeader BaseHouseNameColumn;
        private ColumnHeader BaseAecColumn;
        private ListView UpgradeResultsListView;
        private ColumnHeader UpgradeHouseNameColumn;
        private ColumnHeader UpgradeAecColumn;
        private Label lblERSResults;
        private Label labelRating;
        private TextBox txtRating;
        private TextBox txtRefHse;
        private Label lbl2GJperYear;
        private TextBox txtPercentToRefHse;
        private Label lblPercentToRefHse;
        private Label lblRefHse;
        private TextBox txtGHG;
        private Label lblTperYear;
        private Label lblGHG;
        private Label lblGJperM2perYear;
        private Label lblEUI;
        private TextBox txtEUI;
        private Label lblGJperYear;
        private Label lblPercent;
        private Label lblQTot;
        private TextBox txtNatAch;
        private Label lblNatAch;
        private Label lblQWarn;
        private TextBox txtQTot;
        private Label lbl2LperS;
        private Label lblLperS;
        private TextBox txtQWarn;
        private Panel panel1;
        private Panel panel2;
        private Label lblRaec;
        private Label lblRaep;
        private Label lblSpaceHeating;
        private Label lblSpaceCooling;
        private Label lblBaseloads;
        private Label lblVentElect;
        private Label lblDhw;
        private Label lblTotalAec;
        private TextBox txtSpaceHeating;
        private Label lblElectGen;
        private TextBox txtNet;
        private TextBox txtTotalAep;
        private TextBox txtAnnualSolarDhw;
        private TextBox txtElectGen;
        private TextBox txtTotalAec;
        private TextBox txtBaseloads;
        private TextBox txtVentElect;
        private TextBox txtDhw;
        private TextBox txtSpaceCooling;
        private Label lblSolarDhw;
        private Label lblTotalAep;
        private Label lblNet;
        private Label lblAFC;
        private Label lblElect;
        private Label lbl10GJ;
        private Label lbl9GJ;
        private Label lbl8GJ;
        private Label lbl7GJ;
        private Label lbl6;
        private Label lbl5GJ;
        private Label lbl4GJ;
        private Label lbl3GJ;
        private Label lbl2GJ;
        private Label lbl1GJ;
        private Panel panel3;
        private Label lblNatGas;
        private TextBox txtPropaneL;
        private TextBox txtWoodKg;
        private TextBox txtOilL;
        private TextBox txtNaturalGasM3;
        private TextBox txtElectricityKwh;
        private Label lblPropane;
        private Label lblWood;
        private Label lblOil;
        private Label lbl2Litres;
        private Label lblKg;
        private Label lbl1Litres;
        private Label lblM3;
        private Label lblKwh;
        private TextBox txtElectricityGJ;
        private Label lbl15GJ;
        private Label lbl14GJ;
        private Label lbl13GJ;
        private Label lbl12GJ;
        private Label lbl11GJ;
        private TextBox txtPropaneGJ;
        private TextBox txtWoodGJ;
        private TextBox txtOilGJ;
        private TextBox txtNaturalGasGJ;
        private Panel panel6;
        private Label label41;
        private Label label42;
        private Label label50;
        private Label label51;
        private Label label52;
        private TextBox txtPropaneGJUG;
        private TextBox txtWoodGJUG;
        private TextBox txtOilGJUG;
        private TextBox txtNaturalGasGJUG;
        private TextBox txtElectricityGJUG;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label43;
        private Label lblPropaneUG;
        private Label lblWoodUG;
        private Label lblOilUG;
        private TextBox txtPropaneLUG;
        private TextBox txtWoodKgUG;
        private TextBox txtOilLUG;
        private TextBox txtNaturalGasM3UG;
        private TextBox txtElectricityKwhUG;
        private Label lblNatGasUG;
        private Label lblElectUG;
        private Label lblAFCUG;
        private Panel panel5;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label lblNetUG;
        private Label lblTotalAepUG;
        private Label lblSolarDhwUG;
        private Label lblElectGenUG;
        private TextBox txtNetUG;
        private TextBox txtTotalAepUG;
        private TextBox txtAnnualSolarDhwUG;
        private TextBox txtElectGenUG;
        private TextBox txtTotalAecUG;
        private TextBox txtBaseloadsUG;
        private TextBox txtVentElectUG;
        private TextBox txtDhwUG;
        private TextBox txtSpaceCoolingUG;
        private TextBox txtSpaceHeatingUG;
        private Label lblTotalAecUG;
        private Label lblBaseloadsUG;
        private Label lblVentElectUG;
        private Label lblDhwUG;
        private Label lblSpaceCoolingUG;
        private Label lblSpaceHeatingUG;
        private Label lblRaepUG;
        private Label lblRaecUG;
        private Label label2;
        private TextBox txtQWarnUG;
        private TextBox txtQTotUG;
        private TextBox txtNatAchUG;
        private Label lblNatAchUG;
        private TextBox txtGHGUG;
        private Label lblGHGUG;
        private Label label8;
        private Label lblEUIUG;
        private TextBox txtEUIUG;
        private TextBox txtRatingUG;
        private Label labelRatingUG;
        private Label lblERSResultsUG;
        private Panel panel4;
        private Label label12;
        private Label lblPercentToRefHseUG;
        private Label lblRefHseUG;
        private TextBox txtPercentToRefHseUG;
        private TextBox txtRefHseUG;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label lblTperYearUG;
        private Label lblPercentToBaseHseUG;
        private TextBox txtPercentToBaseHseUG;
        private Label label3;
        private Label lblBaseHse;
        private Label lblGJPerA3;
        private TextBox txtBaseHouse;
        private Label label9;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        private TextBox txtPropaneSavUG;
        private TextBox txtWoodSavUG;
        private TextBox txtOilSavUG;
        private TextBox txtNaturalGasSavUG;
        private TextBox txtElectricitySavUG;
        private GroupBox grpNet;
        private Label label10;
        private Label label11;
        private Label label13;
        private Label label14;
        private Label label29;
        private TextBox txtPropaneGJNet;
        private TextBox txtWoodGJNet;
        private TextBox txtOilGJNet;
        private TextBox txtNaturalGasGJNet;
        private TextBox txtElectricityGJNet;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private TextBox txtPropaneLNet;
        private TextBox txtWoodKgNet;
        private TextBox txtOilLNet;
        private TextBox txtNaturalGasM3Net;
        private TextBox txtElectricityKwhNet;
        private GroupBox grpGross;
        private GroupBox grpNetUG;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private TextBox txtPropaneGJNetUG;
        private TextBox txtWoodGJNetUG;
        private TextBox txtOilGJNetUG;
        private TextBox txtNaturalGasGJNetUG;
        private TextBox txtElectricityGJNetUG;
        private Label label40;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private TextBox txtPropaneLNetUG;
        private TextBox txtWoodKgNetUG;
        private TextBox txtOilLNetUG;
        private TextBox txtNaturalGasM3NetUG;
        private TextBox txtElectricityKwhNetUG;
        private GroupBox grpGrossUG;
        private GroupBox grpNetSavings;
        private ColumnHeader BaseNetColumn;
        private ColumnHeader BaseAepColumn;
        private ColumnHeader UpgradeNetColumn;
        private ColumnHeader UpgradeAepColumn;
        private TextBox txtFDWR;
        private TextBox txtRefHseFDWR;
        private Label label49;
        private Label label48;
        private TextBox txtDesignHeatGain;
        private Label lblDesignHeatGain;
        private Label lblDesignHeatLoss;
        private TextBox txtDesignHeatGainUG;
        private Label lblDesignHeatGainUG;
        private Label lblDesignHeatLossUG;
        private TextBox txtDesignHeatLossUG;
        private Label label59;
        private TextBox txtFDWRUG;
        private Label label57;
        private Label label1;
        private Label lblRocApplied;
        private Label lblRocAppliedUG;
        private TabPage Advanced;
        private Label lblSpaceAndDhw;
        private TextBox txtPercentToRefHseNoBaseloadsADV;
        private Panel panel7;
        private GroupBox grpSpaceDhwADV;
        private Label lblNetAecAepADV;
        private TextBox txtNetADV;
        private Label lblSocRocHouseADV;
        private Label lblBaseloadsADV;
        private Label lblRefHseADV;
        private TextBox txtRefHseADV;
        private TextBox txtRefHseSpaceDhwADV;
        private TextBox txtRatedBaseloadsADV;
        private TextBox txtRatedSpaceDhwADV;
        private TextBox txtRefHseBaseloadsADV;
        private Label lblSpaceDhwADV;
        private Label lblPercentBetterRefHseNoBaseloads1ADV;
        private Label label61;
        private Label lblEqualsSign;
        private Label lblMinusSignADV;
        private Label label63;
        private Label label62;
        private Label label65;
        private Label label64;
        private Label lblWarn;
        private Label lblTot;
        private Label lblWalls1;
        private Label lblA2;
        private Label lblWinDoors1;
        private Label lblA1;
        private Label lblWalls2;
        private Label lblRefHseA2;
        private Label lblWinDoors2;
        private Label lblRefHseA1;
        private Label lblWallsUG;
        private Label label66;
        private Label lblWinDoorsUP;
        private Label label68;
        private Label lblWarnUG;
        private Label label70;
        private Label label71;
        private Label label72;
        private TextBox txtDesignHeatLoss;
        private Label lblPercentBetterRefHseNoBaseloadsADV;
        private Label lblNumUnits;
        private TextBox txtNumUnits;
        private Label lblMurbType;
        private Label lblMurbTypeUG;
        private Panel panel8;
        private Label lblEnergyStar;
        private Label label58;
        private TextBox txtESCertified;
        private Label label80;
        private GroupBox grpEnergyStar;
        private TabPage CodeCompliance;
        private Label lblPCL;
        private Label lblSHD;
        private Label lblAEC;
        private Label lblScope;
        private Label lblCode;
        private Label lblAirTightness;
        private Label lblOCM;
        private Label lblEPT;
        private Label lblPCV;
        private Label lblEPI;
        private Label lblOEPI;
        private Label lblMEUI;
        private Label lblTEDI;
        private TextBox txtReferenceScope;
        private TextBox txtProposedScope;
        private Label lblReferenceHouse;
        private Label lblProposedHouse;
        private TextBox txtProposedAEC;
        private TextBox txtReferenceAEC;
        private TextBox txtReferenceSHD;
        private TextBox txtProposedSHD;
        private TextBox txtMEUI;
        private TextBox txtTEDI;
        private TextBox txtEPT;
        private TextBox txtPCV;
        private TextBox txtEPI;
        private TextBox txtOEPI;
        private TextBox txtReferenceAirtightness;
        private TextBox txtProposedAirtightness;
        private TextBox txtReferencePCL;
        private TextBox txtProposedPCL;
        private Label lblGHGI;
        private TextBox txtGHGI;
        private Label lblgreater300;
        private Label lblHeatedVolume;
        private Label lblless300;
        private Label lblOI1;
        private Label lblTargetMetrics;
        private Label lblHLR2;
        private Label lblOI2;
        private Label lblHLR1;
        private Label lblAEPT5;
        private Label lblAEPT4;
        private Label lblAEPT3;
        private Label lblAEPT2;
        private Label lblAEPT1;
        private Label lblAEPTier;
        private Label lblOPI5;
        private Label lblOPI4;
        private Label lblOPI3;
        private Label lblOPI2;
        private Label lblOPI1;
        private Label lblPHLR2;
        private Label lblPHLR1;
        private Label lblPHLR5;
        private Label lblPHLR4;
        private Label lblPHLR3;
        private Label lblOPI10;
        private Label lblOPI9;
        private Label lblOPI8;
        private Label lblOPI7;
        private Label lblOPI6;
        private Label lblPHLR10;
        private Label lblPHLR9;
        private Label lblPHLR8;
        private Label lblPHLR7;
        private Label lblPHLR6;
        #endregion

        #region Public methods
        /// <summary>
        /// Populates all the results on this screen
        /// </summary>
        /// <param name="ersResults"></param>
        public void PopulateScreen(ErsResults ersResults, List<HouseFile> resultHouses, ErsOptions programOptions) {
            // Houses without AllResults contribute nothing; if none have results the method
            // returns before touching any list, field or control, so the screen keeps its previous
            // content.
            List<HouseFile> houses = resultHouses.Where(h => h.AllResults != null).ToList();
            if (houses == null || houses.Count == 0) { return; }

            // Both lists are cleared here so repeated calls replace rather than accumulate results
            // from earlier runs.
            baseResults.Clear();
            upgradeResults.Clear();
            foreach (HouseFile item in houses) {
                // Any result whose type is not Base counts as an upgrade, so the two Where filters
                // together place every result in exactly one list.
                var baseCases = item.AllResults.Where(r => r.Type == ResultsType.Base)?.ToList();
                if (baseCases != null && baseCases.Count > 0) { baseResults.AddRange(baseCases); }
                var upgradeCases = item.AllResults.Where(r => r.Type != ResultsType.Base)?.ToList();
                if (upgradeCases != null && upgradeCases.Count > 0) { upgradeResults.AddRange(upgradeCases); }
            }

            // 1 when the first house uses "Metric", otherwise the inverse energy factor from
            // Conversions; the units of any later house are ignored.
            conversionFactor = houses[0].UiUnits == "Metric" ? 1 : (decimal)Conversions.GetFactor(eConversionType.EnergyInverse, eUnitType.Metric);
            buildingType = houses[0].House.Specifications.BuildingType;
            this.ersResults = ersResults;
            // Filtering runs in place on the shared lists after the split, so the same HOC/ROC
            // rules apply to both tabs.
            FilterResults(baseResults, programOptions);
            FilterResults(upgradeResults, programOptions);
            // The upgrade tab is disabled when filtering leaves no upgrade rows, even if upgrade
            // results existed before filtering.
            UpgradeTab.Enabled = upgradeResults.Count > 0;
            // The two flags are assigned after filtering but before OnLanguageChange, so anything
            // that call triggers sees the current options rather than those of a previous call.
            energyStarChk = programOptions.ReducedOperatingConditions.IsEnergyStar;
            isRocChecked = programOptions.Main.ApplyReducedOperatingConditions;
            // Called last, once the lists, conversion factor, building type and flags for this
            // batch are in place.
            OnLanguageChange();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Filter the results to hide house results from the UI
        /// </summary>
        /// <param name="data"></param>
        /// <param name="programOptions"></param>
        private void FilterResults(List<Results> data, ErsOptions programOptions) {
            // A null or empty list is left as is.
            if (data == null || data.Count == 0) { return; }

            // Household operating condition rows ("HOC") are kept only when that option is on;
            // RemoveAll edits the caller's list directly.
            if (!programOptions.Main.ApplyHouseholdOperatingConditions) {
                data.RemoveAll(x => x.HouseCode.Equals("HOC"));
            }

            // Reduced operating condition rows ("ROC") are removed unless ROC is applied; this
            // keeps the ROC branch in UpdateListView consistent with what is shown.
            if (!programOptions.Main.ApplyReducedOperatingConditions) {
                data.RemoveAll(x => x.HouseCode.Equals("ROC"));
            }
        }

        /// <summary>
        /// Updates the resultsListView with the provided data.
        /// </summary>
        /// <param name="data">A Results list</param>
        /// <param name="resultsList">The ListView to update</param>
        /// <param name="isBase">Indicates if this list is the Base house or an Upgrade</param>
        private void UpdateListView(List<Results> data, ListView resultsList, bool isBase, int decimalPlaces = 2) {
            // With no ListView there is nothing to clear or fill, and the public consumption
            // fields stay unchanged.
            if (resultsList == null) { return; }
            // Cleared before the data check, so a null or empty list leaves an empty view rather
            // than stale rows.
            resultsList.Items.Clear();

            if (data == null || data.Count == 0) { return; }
            // Placeholder only; a new item is built for each displayed result.
            ListViewItem item = new ListViewItem("");
            // "HCV" rows are neither shown nor allowed to set ERS, SOC or upgradeSOC.
            foreach (var result in data.Where(r => r.HouseCode != "HCV")) {
                // The first column shows the result's label in the current UI language: French
                // when French is selected, English in every other case.
                item = new ListViewItem(CurrentLanguage == LanguageOptions.French ? result.Labels.French : result.Labels.English);
                // Two empty subitems push the consumption value into the fourth column (subitem
                // index 3); the columns in between stay blank.
                item.SubItems.Add("");
                item.SubItems.Add("");
                // Zero means no surplus is subtracted; it stays zero for the codes excluded below.
                decimal photoVoltaicSurplus = 0.0M;

                // The user house, the reference house and codes starting with "ON" keep their
                // gross total. The two exact comparisons are evaluated before Substring because &&
                // short-circuits.
                if (result.HouseCode != "UserHouse" &&
                    result.HouseCode != "Reference" &&
                    result.HouseCode.Substring(0, 2) != "ON") {
                    // Surplus is the photovoltaic energy available over the year minus the part
                    // used by the house, e.g. 10 available and 6 used gives 4.
                    photoVoltaicSurplus = result.Monthly.Load.PhotoVoltaicAvailable.Annual - result.Monthly.Load.PhotoVoltaicUtilized.Annual;
                }

                // Net consumption is clamped at zero and rounded; e.g. total 120.456 with surplus
                // 4 gives 116.456, shown as 116.46 at two places. A surplus larger than the total
                // shows 0. Decimal.Round defaults to banker's rounding, so 2.345 becomes 2.34.
                string temp = Decimal.Round(Math.Max(0, result.Annual.Consumption.Total - photoVoltaicSurplus), decimalPlaces).ToString();
                item.SubItems.Add(temp);

                // Any Reference row sets ERS, whether in the base or the upgrade list, so the last
                // one processed wins.
                if (result.HouseCode == "Reference") {
                    // The value is parsed back from the displayed text, so ERS matches what the
                    // user sees, including the rounding.
                    ERS = Convert.ToDecimal(temp);
                }

                // In the base list SOC comes from the ROC row when Energy Star and ROC are both
                // on, otherwise from the SOC row; a later matching row overwrites an earlier one.
                if (isBase) {
                    if (energyStarChk && isRocChecked) {
                        if (result.HouseCode == "ROC") {
                            SOC = Convert.ToDecimal(temp);
                        }
                    }
                    else {
                        if (result.HouseCode == "SOC") {
                            SOC = Convert.ToDecimal(temp);
                        }
                    }
                }
                else {
                    // Upgrade rows only update upgradeSOC when their type, compared in string
                    // form, is "AllUpgrades"; individual upgrade rows are displayed but never
                    // stored.
                    if ((string)result.Type == "AllUpgrades") {
                        // Same ROC-or-SOC choice as the base list, so base SOC and upgrade SOC are
                        // taken from the same kind of house.
                        if (energyStarChk && isRocChecked) {
                            if (result.HouseCode == "ROC") {
                                upgradeSOC = Convert.ToDecimal(temp);
                            }
                        }
                        else {
                            if (result.HouseCode == "SOC") {
                                upgradeSOC = Convert.ToDecimal(temp);
                            }
                        }
                    }
                }

                // The item is added only after its values are captured; rows skipped by the HCV
                // filter never reach the view.
                resultsList.Items.Add(item);
            }
        }
        #endregion
    }
}

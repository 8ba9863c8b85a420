/*
 * Fills the code compliance part of the results screen from the base results list: it picks out
 * the proposed ("SOC") and "Reference" house rows, computes percentage improvements in annual
 * energy consumption and heat loss, shows them with intensity figures and a peak cooling
 * Pass/Fail, and highlights the matching band and tier labels. A house volume above or at most 300
 * chooses between two sets of thresholds and label groups. DataClear blanks the figures and label
 * highlights first, so each pass starts fresh. On a language change the controls are re-localized
 * from resources and the lists and text-box groups are refilled, ending with this compliance pass.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    public partial class ErsResultsScreen : BaseScreen
    {
        /// <summary>
        /// Rows searched by HouseCode in the compliance pass and shown in BaseResultsListView on a
        /// language change; upgradeResults feeds the upgrade list, and the upgrade text boxes are
        /// only filled when it holds at least one row.
        /// </summary>
        private List<Results> baseResults = new List<Results>();
        private List<Results> upgradeResults = new List<Results>();

        private decimal conversionFactor = 1;

        /// <summary>
        /// Reads from ersResults.Tsv and baseResults and writes only to this screen's controls; it
        /// relies on buildingType and the current language being set before it runs.
        /// </summary>
        private void resultsScreenCodeCompliancePopulateTextBoxes()
        {


            decimal SHD = ersResults.Tsv.Guarded.Value;
            // Multi-family buildings are only assessed when this flag is true; single-detached and
            // single-terraced types are assessed regardless.
            bool elgCodeCompliance = ersResults.Tsv.ElgNbcCmp.Value;

            decimal proSHD = 0.0M;
            decimal refSHD = 0.0M;
            decimal proAEC = 0.0M;
            decimal refAEC = 0.0M;

            decimal refDSCLR = 0.0M;
            decimal proDSCLR = 0.0M;

            decimal proAuxiliaryEnergy = 0.0M;

            decimal opiPercent = 0.0M;
            decimal ephrPercent = 0.0M;

            // Holds the localized Pass/Fail word so the tier blocks below can test the peak
            // cooling result without recomputing it.
            string strPeakCoolingCheck = "";

            // Clearing must come first because the steps below only ever switch label highlights
            // on; without it a band highlighted on an earlier pass would stay lit next to the new
            // one.
            DataClear();

            decimal commonHeatedAreaFraction = ersResults.Tsv.CommonHeatedFloorArea.Value / ersResults.Tsv.HeatedFloorArea.Value;

            decimal total_nres_hfa = ersResults.Tsv.NonResHeatedFloorArea.Value;

            // When this is false only the scope box is set to No/Non, so the figures stay blank
            // from DataClear.
            if ((buildingType == building_types.SD) || (buildingType == building_types.ST) || ((buildingType == building_types.MF) && (elgCodeCompliance)))
            {

                // Every row is scanned and a later row with the same HouseCode overwrites an
                // earlier one; if no "SOC" or "Reference" row exists, the matching values stay at
                // zero.
                for (int i = 0; i < baseResults.Count; i++)
                {
                    // The proposed consumption is built from space heating, hot water, cooling and
                    // ventilation parts rather than the row's overall total.
                    if (baseResults[i].HouseCode == "SOC")
                    {
                        //For code compliance we need to add in the proposed SOC solar water
                            proAEC = baseResults[i].Annual.Consumption.SpaceHeating.Total
                                   + baseResults[i].Annual.Consumption.HotWater.Total
                                   + baseResults[i].Annual.Consumption.Electrical.SpaceCooling
                                   + baseResults[i].Annual.Consumption.Electrical.Ventilation
                            + baseResults[i].Monthly.SolarHotWaterEnergyContribution.Annual;

                        proSHD = baseResults[i].Annual.HeatLoss.Total;
                        proDSCLR = baseResults[i].Other.DesignCoolLossRate;
                        proAuxiliaryEnergy = baseResults[i].Annual.Load.AuxiliaryEnergy;
                    }
                    if (baseResults[i].HouseCode == "Reference")
                    {
                        // The reference consumption is the row total less the electrical baseload,
                        // so both sides of the comparison leave baseload out.
                        refAEC = baseResults[i].Annual.Consumption.Total - baseResults[i].Annual.Consumption.Electrical.Baseload;
                        refSHD = baseResults[i].Annual.HeatLoss.Total;
                        refDSCLR = baseResults[i].Other.DesignCoolLossRate;
                    }
                }


                //Reference building starts at 100 for zero delta AEC

                opiPercent = Math.Round((refAEC - proAEC) / refAEC * 100M, MidpointRounding.AwayFromZero);  //(Ref-Prop)/Ref

                //Reference building starts at 100 for zero delta SHD
                ephrPercent = Math.Round((refSHD - proSHD) / refSHD * 100M, MidpointRounding.AwayFromZero); //(Ref-Prop)/Ref



                // Any language code other than "en" gets the French wording, here and in the other
                // text choices below.
                if (base.CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                {
                    txtProposedScope.Text = "Yes";

                }
                else
                {
                    txtProposedScope.Text = "Oui";
                }
                // Math.Round with a digit count uses banker's rounding, so 12.345 shows as 12.34,
                // unlike the away-from-zero rounding used for the percentages.
                txtProposedAEC.Text = Convert.ToString(Math.Round(proAEC, 2));
                txtReferenceAEC.Text = Convert.ToString(Math.Round(refAEC, 2));


                txtProposedSHD.Text = Convert.ToString(Math.Round(proSHD, 2));
                txtReferenceSHD.Text = Convert.ToString(Math.Round(refSHD, 2));

                // Peak cooling loads are shown as whole numbers with banker's rounding, so 2.5
                // becomes 2 and 3.5 becomes 4.
                txtProposedPCL.Text = Convert.ToString(Math.Round(proDSCLR));
                txtReferencePCL.Text = Convert.ToString(Math.Round(refDSCLR));

                txtProposedAirtightness.Text = Convert.ToString(ersResults.Tsv.AIR50P.Value);

                // Both percentages are already whole numbers; for example a reference of 200 and a
                // proposed 150 give (200 - 150) / 200 * 100 = 25, and a computed 12.5 rounds away
                // from zero to 13. A proposed value above the reference gives a negative
                // percentage.
                txtOEPI.Text = opiPercent.ToString();
                txtEPI.Text = ephrPercent.ToString();

                // The proposed auxiliary energy is scaled by 0.2778 and divided by heated floor
                // area, then rounded to a whole number away from zero.
                txtTEDI.Text = Convert.ToString(Math.Round((proAuxiliaryEnergy * Convert.ToDecimal(0.2778) / ersResults.Tsv.HeatedFloorArea.Value), MidpointRounding.AwayFromZero));
                // For example proAEC 100 and a heated floor area of 200 give 100 * 277.778 / 200 =
                // 138.889, shown as 139.
                txtMEUI.Text = Convert.ToString(Math.Round((proAEC * Convert.ToDecimal(277.778) / ersResults.Tsv.HeatedFloorArea.Value), MidpointRounding.AwayFromZero));
                txtGHGI.Text = ersResults.Tsv.GHGI.Value.ToString();



                // Equal loads count as a pass: the proposed design passes when its design cooling
                // loss rate is no higher than the reference one.
                if (proDSCLR <= refDSCLR)
                {
                    if (base.CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                    {
                        strPeakCoolingCheck = "Pass";
                        txtPCV.Text = "Pass";
                    }
                    else
                    {
                        strPeakCoolingCheck = "réussi";
                        txtPCV.Text = "réussi";
                    }
                }
                else
                {
                    if (base.CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                    {
                        strPeakCoolingCheck = "Fail";
                        txtPCV.Text = "Fail";

                    }
                    else
                    {
                        strPeakCoolingCheck = "échoué";
                        txtPCV.Text = "échoué";
                    }
                }

             


                if ((buildingType == building_types.SD) || (buildingType == building_types.ST))
                {
                    // The house type strings are compared exactly, so any other spelling or case
                    // falls to the 2.5 value.
                    if ((ersResults.Tsv.TypeOfHouse.Value == "Double/Semi-detached") || (ersResults.Tsv.TypeOfHouse.Value == "Row house, end unit") || (ersResults.Tsv.TypeOfHouse.Value == "Row house, middle unit") || (ersResults.Tsv.TypeOfHouse.Value == "Attached Duplex") || (ersResults.Tsv.TypeOfHouse.Value == "Attached Triplex") || (ersResults.Tsv.TypeOfHouse.Value == "Apartment Row"))
                        txtReferenceAirtightness.Text = "3.0";
                    else
                        txtReferenceAirtightness.Text = "2.5";

                }
                else if (buildingType == building_types.MF)
                {
                    txtReferenceAirtightness.Text = "3.0";
                }

               
                // This block and the next are mutually exclusive, so at most one tier is computed
                // and at most one AEPT label is lit.
                if (ersResults.Tsv.HSEVOL.Value > 300)
                {
                    // Both language forms are checked, so the result does not depend on which
                    // language wrote strPeakCoolingCheck.
                    if ((strPeakCoolingCheck == "Pass") || (strPeakCoolingCheck == "réussi"))
                    {
                        // Taken together these tests only require opiPercent to be at least zero;
                        // with a negative value, or a failed peak cooling check, no tier is shown
                        // and txtEPT stays blank.
                        if ((opiPercent >= 70) || (opiPercent >= 40) || (opiPercent >= 20) || (opiPercent >= 10) || (opiPercent >= 0))
                        {

                           


                            // For volumes over 300 the steps are 40, 20, 10 and 5. Each lower
                            // bound is inclusive, so exactly 20 scores 4. The tier shown is the
                            // smaller of this score and the energy improvement's.
                            decimal aeptscore = 0.0M;
                            if (ephrPercent >= 40)
                            {
                                
                                aeptscore = 5;
                                
                            }
                            else if (ephrPercent >= 20)
                            {
                                aeptscore = 4;
                                
                            }
                            else if (ephrPercent >= 10)
                            {
                                aeptscore = 3;
                               
                            }
                            else if (ephrPercent >= 5)
                            {
                                aeptscore = 2;
                                
                            }
                            else
                            {
                                aeptscore = 1;
                               
                            }

                            // The consumption percentage maps on its own scale of 70, 40, 20 and
                            // 10, and the smaller score wins; for example opi 45 scores 4 and ephr
                            // 8 scores 2, so the tier is 2 and lblAEPT2 is lit.
                            decimal aeptscorefinal = Math.Min(opiPercent >= 70 ? 5 : opiPercent >= 40 ? 4 : opiPercent >= 20 ? 3 : opiPercent >= 10 ? 2 : 1, aeptscore);

                            txtEPT.Text = aeptscorefinal.ToString();

                            // aeptscorefinal is always a whole number from 1 to 5 here, so exactly
                            // one of these labels is highlighted.
                            if (aeptscorefinal == 1)
                            {
                                lblAEPT1.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 2)
                            {
                                lblAEPT2.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 3)
                            {
                                lblAEPT3.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 4)
                            {
                                lblAEPT4.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 5)
                            {
                                lblAEPT5.BackColor = Color.GreenYellow;
                            }
                        }
                    }
                }
                if (ersResults.Tsv.HSEVOL.Value <= 300)
                {
                    if ((strPeakCoolingCheck == "Pass") || (strPeakCoolingCheck == "réussi"))
                    {
                        // As in the larger-volume block, this only requires opiPercent to be at
                        // least zero.
                        if ((opiPercent >= 60) || (opiPercent >= 30) || (opiPercent >= 10) || (opiPercent >= 0) || (opiPercent >= 0))
                        {
                            

                            // For volumes of 300 or less the steps are 25, 15, 5 and 0. A negative
                            // percentage scores 1. The tier shown is the smaller of this score and
                            // the energy improvement's.
                            decimal aeptscore = 0.0M;
                            if (ephrPercent >= 25)
                            {
                                aeptscore = 5;
                            }
                            else if (ephrPercent >= 15)
                            {
                                aeptscore = 4;
                            }
                            else if (ephrPercent >= 5)
                            {
                                aeptscore = 3;
                            }
                            else if (ephrPercent >= 0)
                            {
                                aeptscore = 2;
                            }
                            else
                            {
                                aeptscore = 1;
                            }

                            // The consumption scale here is 60, 30 and 10 with a floor of 2, since
                            // opiPercent is known to be non-negative; a final tier of 1 can
                            // therefore only come from a negative heat loss percentage. For
                            // example opi 25 scores 3 and ephr 12 scores 3, giving 3.
                            decimal aeptscorefinal = Math.Min(opiPercent >= 60 ? 5 : opiPercent >= 30 ? 4 : opiPercent >= 10 ? 3 : 2, aeptscore);

                            txtEPT.Text = aeptscorefinal.ToString();

                            if (aeptscorefinal == 1)
                            {
                                lblAEPT1.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 2)
                            {
                                lblAEPT2.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 3)
                            {
                                lblAEPT3.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 4)
                            {
                                lblAEPT4.BackColor = Color.GreenYellow;
                            }
                            else if (aeptscorefinal == 5)
                            {
                                lblAEPT5.BackColor = Color.GreenYellow;
                            }
                        }
                    }
                }

                // The volume label and the OPI and PHLR band labels are lit whether or not the
                // peak cooling check passed.
                if (ersResults.Tsv.HSEVOL.Value > 300)
                {
                    lblgreater300.BackColor = Color.GreenYellow;

                    // Bands include their lower bound, so exactly 10 lights lblOPI2; a negative
                    // opiPercent lights no OPI label in this group.
                    if ((opiPercent >= 0) && (opiPercent < 10))
                    {


                        lblOPI1.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 10) && (opiPercent < 20))
                    {

                        lblOPI2.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 20) && (opiPercent < 40))
                    {

                        lblOPI3.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 40) && (opiPercent < 70))
                    {

                        lblOPI4.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 70))
                    {

                        lblOPI5.BackColor = Color.GreenYellow;

                    }

                    // Any value below 5, negatives included, lights the first heat loss band.
                    if (ephrPercent < 5)
                    {

                        lblPHLR1.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 5) && (ephrPercent < 10))
                    {

                        lblPHLR2.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 10) && (ephrPercent < 20))
                    {

                        lblPHLR3.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 20) && (ephrPercent < 40))
                    {

                        lblPHLR4.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 40))
                    {

                        lblPHLR5.BackColor = Color.GreenYellow;

                    }


                }
                else
                {
                    // The smaller-volume groups use labels 6 to 10 and give negative percentages a
                    // band of their own.
                    lblless300.BackColor = Color.GreenYellow;

                    if ((opiPercent < 0))
                    {

                        lblOPI6.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 0) && (opiPercent < 10))
                    {

                        lblOPI7.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 10) && (opiPercent < 30))
                    {

                        lblOPI8.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 30) && (opiPercent < 60))
                    {

                        lblOPI9.BackColor = Color.GreenYellow;

                    }
                    else if ((opiPercent >= 60))
                    {

                        lblOPI10.BackColor = Color.GreenYellow;

                    }


                    // Bands here are below 0, 0 to under 5, 5 to under 15, 15 to under 25, and 25
                    // or more; for example 15 lights lblPHLR9.
                    if (ephrPercent < 0)
                    {

                        lblPHLR6.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 0) && (ephrPercent < 5))
                    {

                        lblPHLR7.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 5) && (ephrPercent < 15))
                    {

                        lblPHLR8.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 15) && (ephrPercent < 25))
                    {

                        lblPHLR9.BackColor = Color.GreenYellow;

                    }
                    else if ((ephrPercent >= 25))
                    {

                        lblPHLR10.BackColor = Color.GreenYellow;

                    }

                }
            }
            else
            {
                if (base.CurrentLanguage.CultureInfo.TwoLetterISOLanguageName == "en")
                {
                    txtProposedScope.Text = "No";
                }
                else
                {
                    txtProposedScope.Text = "Non";
                }
            }

        }

        //Clear Data to ensure nothing from previous iteration is left
        public void DataClear()
        {
            // txtProposedScope is not cleared here; it is always rewritten by the compliance pass
            // either way.
            txtProposedAEC.Text = "";
            txtReferenceAEC.Text = "";
            txtProposedSHD.Text = "";
            txtReferenceSHD.Text = "";
            txtProposedPCL.Text = "";
            txtReferencePCL.Text = "";
            txtProposedAirtightness.Text = "";
            txtReferenceAirtightness.Text = "";
            txtOEPI.Text = "";
            txtEPI.Text = "";
            txtPCV.Text = "";
            txtEPT.Text = "";
            txtTEDI.Text = "";
            txtMEUI.Text = "";
            txtGHGI.Text = "";


            // Transparent is the un-highlighted state; GreenYellow marks the chosen band or tier.
            lblgreater300.BackColor = Color.Transparent;
            lblless300.BackColor = Color.Transparent;

            lblAEPT1.BackColor = Color.Transparent;
            lblAEPT2.BackColor = Color.Transparent;
            lblAEPT3.BackColor = Color.Transparent;
            lblAEPT4.BackColor = Color.Transparent;
            lblAEPT5.BackColor = Color.Transparent;

            lblOPI1.BackColor = Color.Transparent;
            lblOPI2.BackColor = Color.Transparent;
            lblOPI3.BackColor = Color.Transparent;
            lblOPI4.BackColor = Color.Transparent;
            lblOPI5.BackColor = Color.Transparent;
            lblOPI6.BackColor = Color.Transparent;
            lblOPI7.BackColor = Color.Transparent;
            lblOPI8.BackColor = Color.Transparent;
            lblOPI9.BackColor = Color.Transparent;
            lblOPI10.BackColor = Color.Transparent;

            lblPHLR1.BackColor = Color.Transparent;
            lblPHLR2.BackColor = Color.Transparent;
            lblPHLR3.BackColor = Color.Transparent;
            lblPHLR4.BackColor = Color.Transparent;
            lblPHLR5.BackColor = Color.Transparent;
            lblPHLR6.BackColor = Color.Transparent;
            lblPHLR7.BackColor = Color.Transparent;
            lblPHLR8.BackColor = Color.Transparent;
            lblPHLR9.BackColor = Color.Transparent;
            lblPHLR10.BackColor = Color.Transparent;


        }

        /// <summary>
        /// Initializes the Results form listing.
        /// </summary>
        public ErsResultsScreen()
        {
            // Builds the designer controls that every populate method and DataClear write to.
            InitializeComponent();
        }


        /// <summary>
        /// //Recursive function to Refresh UI
        /// </summary>
        protected void RefreshUI(System.ComponentModel.ComponentResourceManager formResource, System.Windows.Forms.Control topControl)
        {
            // A null control ends that branch of the walk, and a null resource manager ends it at
            // once.
            if (formResource == null || topControl == null)
                return;

            // Resources are looked up by each control's Name, so a control whose name has no
            // resource entry keeps its current text.
            formResource.ApplyResources(topControl, topControl.Name);

            // Depth-first over child controls, so nested panels and their contents are localized
            // too.
            foreach (System.Windows.Forms.Control childControl in topControl.Controls)
                RefreshUI(formResource, childControl);
        }

        /// <summary>
        ///  On Language Changed, Function is called on Iteration to refresh User Interface
        /// </summary>
        protected override void OnLanguageChange()
        {
            // The resource manager reads the resources of this form type for the culture now in
            // effect.
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ErsResultsScreen));

            RefreshUI(componentResourceManager, this);


            //Lisview Cannot be refreshed using recursive function

            componentResourceManager.ApplyResources(BaseHouseNameColumn, "BaseHouseNameColumn");
            // Column headers are not in the Controls tree, so each one is localized by name
            // separately.
            componentResourceManager.ApplyResources(BaseAecColumn, "BaseAecColumn");
            componentResourceManager.ApplyResources(BaseAepColumn, "BaseAepColumn");
            componentResourceManager.ApplyResources(UpgradeHouseNameColumn, "UpgradeHouseNameColumn");
            componentResourceManager.ApplyResources(UpgradeAecColumn, "UpgradeAecColumn");
            componentResourceManager.ApplyResources(UpgradeAepColumn, "UpgradeAepColumn");

            // The lists are rebuilt after localization so their text uses the new language.
            UpdateListView(baseResults, BaseResultsListView, true, 2);
            UpdateListView(upgradeResults, UpgradeResultsListView, false, 2);

            resultsScreenAdvancedPopulateTextBoxes();
            resultsScreenBasePopulateTextBoxes();
            // The compliance pass starts with DataClear, which blanks its own text boxes and
            // highlights before refilling them in the new language.
            resultsScreenCodeCompliancePopulateTextBoxes();

            // The upgrade text boxes are only filled when upgrade results exist.
            if (upgradeResults.Count > 0)
            {
                resultsScreenUpgradePopulateTextBoxes();
            }

        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container may be null when no components were added, hence
            // the check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposal runs in both cases, after any owned components are released.
            base.Dispose(disposing);
        }
    }
}

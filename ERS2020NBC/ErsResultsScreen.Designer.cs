using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.ProgramSDK;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    public partial class ErsResultsScreen : BaseScreen
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErsResultsScreen));
            this.ErsResultsTabs = new System.Windows.Forms.TabControl();
            this.BaseTab = new System.Windows.Forms.TabPage();
            this.lblMurbType = new System.Windows.Forms.Label();
            this.lblRocApplied = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblWalls2 = new System.Windows.Forms.Label();
            this.lblRefHseA2 = new System.Windows.Forms.Label();
            this.lblWinDoors2 = new System.Windows.Forms.Label();
            this.lblRefHseA1 = new System.Windows.Forms.Label();
            this.lblWalls1 = new System.Windows.Forms.Label();
            this.lblA2 = new System.Windows.Forms.Label();
            this.lblWinDoors1 = new System.Windows.Forms.Label();
            this.lblA1 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDesignHeatGain = new System.Windows.Forms.TextBox();
            this.lblDesignHeatGain = new System.Windows.Forms.Label();
            this.lblDesignHeatLoss = new System.Windows.Forms.Label();
            this.txtDesignHeatLoss = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.txtRefHseFDWR = new System.Windows.Forms.TextBox();
            this.txtFDWR = new System.Windows.Forms.TextBox();
            this.lbl10GJ = new System.Windows.Forms.Label();
            this.lbl9GJ = new System.Windows.Forms.Label();
            this.lbl8GJ = new System.Windows.Forms.Label();
            this.lbl7GJ = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5GJ = new System.Windows.Forms.Label();
            this.lbl4GJ = new System.Windows.Forms.Label();
            this.lbl3GJ = new System.Windows.Forms.Label();
            this.lbl2GJ = new System.Windows.Forms.Label();
            this.lbl1GJ = new System.Windows.Forms.Label();
            this.lblNet = new System.Windows.Forms.Label();
            this.lblTotalAep = new System.Windows.Forms.Label();
            this.lblSolarDhw = new System.Windows.Forms.Label();
            this.lblElectGen = new System.Windows.Forms.Label();
            this.txtNet = new System.Windows.Forms.TextBox();
            this.txtTotalAep = new System.Windows.Forms.TextBox();
            this.txtAnnualSolarDhw = new System.Windows.Forms.TextBox();
            this.txtElectGen = new System.Windows.Forms.TextBox();
            this.txtTotalAec = new System.Windows.Forms.TextBox();
            this.txtBaseloads = new System.Windows.Forms.TextBox();
            this.txtVentElect = new System.Windows.Forms.TextBox();
            this.txtDhw = new System.Windows.Forms.TextBox();
            this.txtSpaceCooling = new System.Windows.Forms.TextBox();
            this.txtSpaceHeating = new System.Windows.Forms.TextBox();
            this.lblTotalAec = new System.Windows.Forms.Label();
            this.lblBaseloads = new System.Windows.Forms.Label();
            this.lblVentElect = new System.Windows.Forms.Label();
            this.lblDhw = new System.Windows.Forms.Label();
            this.lblSpaceCooling = new System.Windows.Forms.Label();
            this.lblSpaceHeating = new System.Windows.Forms.Label();
            this.lblRaep = new System.Windows.Forms.Label();
            this.lblRaec = new System.Windows.Forms.Label();
            this.lblERSResults = new System.Windows.Forms.Label();
            this.BaseResultsListView = new System.Windows.Forms.ListView();
            this.BaseHouseNameColumn = new System.Windows.Forms.ColumnHeader();
            this.BaseAecColumn = new System.Windows.Forms.ColumnHeader();
            this.BaseAepColumn = new System.Windows.Forms.ColumnHeader();
            this.BaseNetColumn = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblNumUnits = new System.Windows.Forms.Label();
            this.txtNumUnits = new System.Windows.Forms.TextBox();
            this.lblWarn = new System.Windows.Forms.Label();
            this.lblTot = new System.Windows.Forms.Label();
            this.txtGHG = new System.Windows.Forms.TextBox();
            this.lblLperS = new System.Windows.Forms.Label();
            this.lbl2LperS = new System.Windows.Forms.Label();
            this.txtRating = new System.Windows.Forms.TextBox();
            this.txtEUI = new System.Windows.Forms.TextBox();
            this.lblGJperM2perYear = new System.Windows.Forms.Label();
            this.lblPercentToRefHse = new System.Windows.Forms.Label();
            this.lblGHG = new System.Windows.Forms.Label();
            this.txtQWarn = new System.Windows.Forms.TextBox();
            this.lblRefHse = new System.Windows.Forms.Label();
            this.lblQWarn = new System.Windows.Forms.Label();
            this.lblEUI = new System.Windows.Forms.Label();
            this.txtPercentToRefHse = new System.Windows.Forms.TextBox();
            this.txtQTot = new System.Windows.Forms.TextBox();
            this.lblQTot = new System.Windows.Forms.Label();
            this.labelRating = new System.Windows.Forms.Label();
            this.txtRefHse = new System.Windows.Forms.TextBox();
            this.txtNatAch = new System.Windows.Forms.TextBox();
            this.lblPercent = new System.Windows.Forms.Label();
            this.lbl2GJperYear = new System.Windows.Forms.Label();
            this.lblNatAch = new System.Windows.Forms.Label();
            this.lblGJperYear = new System.Windows.Forms.Label();
            this.lblTperYear = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grpNet = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPropaneGJNet = new System.Windows.Forms.TextBox();
            this.txtWoodGJNet = new System.Windows.Forms.TextBox();
            this.txtOilGJNet = new System.Windows.Forms.TextBox();
            this.txtNaturalGasGJNet = new System.Windows.Forms.TextBox();
            this.txtElectricityGJNet = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtPropaneLNet = new System.Windows.Forms.TextBox();
            this.txtWoodKgNet = new System.Windows.Forms.TextBox();
            this.txtOilLNet = new System.Windows.Forms.TextBox();
            this.txtNaturalGasM3Net = new System.Windows.Forms.TextBox();
            this.txtElectricityKwhNet = new System.Windows.Forms.TextBox();
            this.grpGross = new System.Windows.Forms.GroupBox();
            this.lbl15GJ = new System.Windows.Forms.Label();
            this.lbl14GJ = new System.Windows.Forms.Label();
            this.lbl13GJ = new System.Windows.Forms.Label();
            this.lbl12GJ = new System.Windows.Forms.Label();
            this.lbl11GJ = new System.Windows.Forms.Label();
            this.txtPropaneGJ = new System.Windows.Forms.TextBox();
            this.txtWoodGJ = new System.Windows.Forms.TextBox();
            this.txtOilGJ = new System.Windows.Forms.TextBox();
            this.txtNaturalGasGJ = new System.Windows.Forms.TextBox();
            this.txtElectricityGJ = new System.Windows.Forms.TextBox();
            this.lbl2Litres = new System.Windows.Forms.Label();
            this.lblKg = new System.Windows.Forms.Label();
            this.lbl1Litres = new System.Windows.Forms.Label();
            this.lblM3 = new System.Windows.Forms.Label();
            this.lblKwh = new System.Windows.Forms.Label();
            this.txtPropaneL = new System.Windows.Forms.TextBox();
            this.txtWoodKg = new System.Windows.Forms.TextBox();
            this.txtOilL = new System.Windows.Forms.TextBox();
            this.txtNaturalGasM3 = new System.Windows.Forms.TextBox();
            this.txtElectricityKwh = new System.Windows.Forms.TextBox();
            this.lblPropane = new System.Windows.Forms.Label();
            this.lblWood = new System.Windows.Forms.Label();
            this.lblOil = new System.Windows.Forms.Label();
            this.lblNatGas = new System.Windows.Forms.Label();
            this.lblElect = new System.Windows.Forms.Label();
            this.lblAFC = new System.Windows.Forms.Label();
            this.UpgradeTab = new System.Windows.Forms.TabPage();
            this.lblMurbTypeUG = new System.Windows.Forms.Label();
            this.lblRocAppliedUG = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.grpNetSavings = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPropaneSavUG = new System.Windows.Forms.TextBox();
            this.txtWoodSavUG = new System.Windows.Forms.TextBox();
            this.txtOilSavUG = new System.Windows.Forms.TextBox();
            this.txtNaturalGasSavUG = new System.Windows.Forms.TextBox();
            this.txtElectricitySavUG = new System.Windows.Forms.TextBox();
            this.grpNetUG = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.txtPropaneGJNetUG = new System.Windows.Forms.TextBox();
            this.txtWoodGJNetUG = new System.Windows.Forms.TextBox();
            this.txtOilGJNetUG = new System.Windows.Forms.TextBox();
            this.txtNaturalGasGJNetUG = new System.Windows.Forms.TextBox();
            this.txtElectricityGJNetUG = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtPropaneLNetUG = new System.Windows.Forms.TextBox();
            this.txtWoodKgNetUG = new System.Windows.Forms.TextBox();
            this.txtOilLNetUG = new System.Windows.Forms.TextBox();
            this.txtNaturalGasM3NetUG = new System.Windows.Forms.TextBox();
            this.txtElectricityKwhNetUG = new System.Windows.Forms.TextBox();
            this.grpGrossUG = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.txtPropaneGJUG = new System.Windows.Forms.TextBox();
            this.txtWoodGJUG = new System.Windows.Forms.TextBox();
            this.txtOilGJUG = new System.Windows.Forms.TextBox();
            this.txtNaturalGasGJUG = new System.Windows.Forms.TextBox();
            this.txtElectricityGJUG = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.txtPropaneLUG = new System.Windows.Forms.TextBox();
            this.txtWoodKgUG = new System.Windows.Forms.TextBox();
            this.txtOilLUG = new System.Windows.Forms.TextBox();
            this.txtNaturalGasM3UG = new System.Windows.Forms.TextBox();
            this.txtElectricityKwhUG = new System.Windows.Forms.TextBox();
            this.lblPropaneUG = new System.Windows.Forms.Label();
            this.lblWoodUG = new System.Windows.Forms.Label();
            this.lblOilUG = new System.Windows.Forms.Label();
            this.lblNatGasUG = new System.Windows.Forms.Label();
            this.lblElectUG = new System.Windows.Forms.Label();
            this.lblAFCUG = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblWallsUG = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.lblWinDoorsUP = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.txtDesignHeatGainUG = new System.Windows.Forms.TextBox();
            this.lblDesignHeatGainUG = new System.Windows.Forms.Label();
            this.lblDesignHeatLossUG = new System.Windows.Forms.Label();
            this.txtDesignHeatLossUG = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.txtFDWRUG = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lblNetUG = new System.Windows.Forms.Label();
            this.lblTotalAepUG = new System.Windows.Forms.Label();
            this.lblSolarDhwUG = new System.Windows.Forms.Label();
            this.lblElectGenUG = new System.Windows.Forms.Label();
            this.txtNetUG = new System.Windows.Forms.TextBox();
            this.txtTotalAepUG = new System.Windows.Forms.TextBox();
            this.txtAnnualSolarDhwUG = new System.Windows.Forms.TextBox();
            this.txtElectGenUG = new System.Windows.Forms.TextBox();
            this.txtTotalAecUG = new System.Windows.Forms.TextBox();
            this.txtBaseloadsUG = new System.Windows.Forms.TextBox();
            this.txtVentElectUG = new System.Windows.Forms.TextBox();
            this.txtDhwUG = new System.Windows.Forms.TextBox();
            this.txtSpaceCoolingUG = new System.Windows.Forms.TextBox();
            this.txtSpaceHeatingUG = new System.Windows.Forms.TextBox();
            this.lblTotalAecUG = new System.Windows.Forms.Label();
            this.lblBaseloadsUG = new System.Windows.Forms.Label();
            this.lblVentElectUG = new System.Windows.Forms.Label();
            this.lblDhwUG = new System.Windows.Forms.Label();
            this.lblSpaceCoolingUG = new System.Windows.Forms.Label();
            this.lblSpaceHeatingUG = new System.Windows.Forms.Label();
            this.lblRaepUG = new System.Windows.Forms.Label();
            this.lblRaecUG = new System.Windows.Forms.Label();
            this.lblERSResultsUG = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblWarnUG = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.txtGHGUG = new System.Windows.Forms.TextBox();
            this.label72 = new System.Windows.Forms.Label();
            this.lblGJPerA3 = new System.Windows.Forms.Label();
            this.txtEUIUG = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRatingUG = new System.Windows.Forms.TextBox();
            this.txtBaseHouse = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBaseHse = new System.Windows.Forms.Label();
            this.txtQWarnUG = new System.Windows.Forms.TextBox();
            this.txtQTotUG = new System.Windows.Forms.TextBox();
            this.lblPercentToBaseHseUG = new System.Windows.Forms.Label();
            this.txtNatAchUG = new System.Windows.Forms.TextBox();
            this.txtPercentToBaseHseUG = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPercentToRefHseUG = new System.Windows.Forms.Label();
            this.lblNatAchUG = new System.Windows.Forms.Label();
            this.lblRefHseUG = new System.Windows.Forms.Label();
            this.lblGHGUG = new System.Windows.Forms.Label();
            this.txtPercentToRefHseUG = new System.Windows.Forms.TextBox();
            this.txtRefHseUG = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lblEUIUG = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblTperYearUG = new System.Windows.Forms.Label();
            this.labelRatingUG = new System.Windows.Forms.Label();
            this.UpgradeResultsListView = new System.Windows.Forms.ListView();
            this.UpgradeHouseNameColumn = new System.Windows.Forms.ColumnHeader();
            this.UpgradeAecColumn = new System.Windows.Forms.ColumnHeader();
            this.UpgradeAepColumn = new System.Windows.Forms.ColumnHeader();
            this.UpgradeNetColumn = new System.Windows.Forms.ColumnHeader();
            this.Advanced = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.grpEnergyStar = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.lblEnergyStar = new System.Windows.Forms.Label();
            this.txtESCertified = new System.Windows.Forms.TextBox();
            this.label80 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblPercentBetterRefHseNoBaseloadsADV = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.grpSpaceDhwADV = new System.Windows.Forms.GroupBox();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.lblEqualsSign = new System.Windows.Forms.Label();
            this.lblMinusSignADV = new System.Windows.Forms.Label();
            this.lblNetAecAepADV = new System.Windows.Forms.Label();
            this.txtNetADV = new System.Windows.Forms.TextBox();
            this.lblSocRocHouseADV = new System.Windows.Forms.Label();
            this.lblBaseloadsADV = new System.Windows.Forms.Label();
            this.lblRefHseADV = new System.Windows.Forms.Label();
            this.txtRefHseADV = new System.Windows.Forms.TextBox();
            this.txtRefHseSpaceDhwADV = new System.Windows.Forms.TextBox();
            this.txtRatedBaseloadsADV = new System.Windows.Forms.TextBox();
            this.txtRatedSpaceDhwADV = new System.Windows.Forms.TextBox();
            this.txtRefHseBaseloadsADV = new System.Windows.Forms.TextBox();
            this.lblSpaceDhwADV = new System.Windows.Forms.Label();
            this.lblPercentBetterRefHseNoBaseloads1ADV = new System.Windows.Forms.Label();
            this.txtPercentToRefHseNoBaseloadsADV = new System.Windows.Forms.TextBox();
            this.lblSpaceAndDhw = new System.Windows.Forms.Label();
            this.CodeCompliance = new System.Windows.Forms.TabPage();
            this.lblPHLR10 = new System.Windows.Forms.Label();
            this.lblPHLR9 = new System.Windows.Forms.Label();
            this.lblPHLR8 = new System.Windows.Forms.Label();
            this.lblPHLR7 = new System.Windows.Forms.Label();
            this.lblPHLR6 = new System.Windows.Forms.Label();
            this.lblOPI10 = new System.Windows.Forms.Label();
            this.lblOPI9 = new System.Windows.Forms.Label();
            this.lblOPI8 = new System.Windows.Forms.Label();
            this.lblOPI7 = new System.Windows.Forms.Label();
            this.lblOPI6 = new System.Windows.Forms.Label();
            this.lblPHLR5 = new System.Windows.Forms.Label();
            this.lblPHLR4 = new System.Windows.Forms.Label();
            this.lblPHLR3 = new System.Windows.Forms.Label();
            this.lblPHLR2 = new System.Windows.Forms.Label();
            this.lblPHLR1 = new System.Windows.Forms.Label();
            this.lblOPI5 = new System.Windows.Forms.Label();
            this.lblOPI4 = new System.Windows.Forms.Label();
            this.lblOPI3 = new System.Windows.Forms.Label();
            this.lblOPI2 = new System.Windows.Forms.Label();
            this.lblOPI1 = new System.Windows.Forms.Label();
            this.lblAEPTier = new System.Windows.Forms.Label();
            this.lblAEPT5 = new System.Windows.Forms.Label();
            this.lblAEPT4 = new System.Windows.Forms.Label();
            this.lblAEPT3 = new System.Windows.Forms.Label();
            this.lblAEPT2 = new System.Windows.Forms.Label();
            this.lblAEPT1 = new System.Windows.Forms.Label();
            this.lblHLR2 = new System.Windows.Forms.Label();
            this.lblOI2 = new System.Windows.Forms.Label();
            this.lblHLR1 = new System.Windows.Forms.Label();
            this.lblOI1 = new System.Windows.Forms.Label();
            this.lblTargetMetrics = new System.Windows.Forms.Label();
            this.lblHeatedVolume = new System.Windows.Forms.Label();
            this.lblgreater300 = new System.Windows.Forms.Label();
            this.lblless300 = new System.Windows.Forms.Label();
            this.txtGHGI = new System.Windows.Forms.TextBox();
            this.lblGHGI = new System.Windows.Forms.Label();
            this.txtMEUI = new System.Windows.Forms.TextBox();
            this.txtTEDI = new System.Windows.Forms.TextBox();
            this.txtEPT = new System.Windows.Forms.TextBox();
            this.txtPCV = new System.Windows.Forms.TextBox();
            this.txtEPI = new System.Windows.Forms.TextBox();
            this.txtOEPI = new System.Windows.Forms.TextBox();
            this.txtReferenceAirtightness = new System.Windows.Forms.TextBox();
            this.txtProposedAirtightness = new System.Windows.Forms.TextBox();
            this.txtReferencePCL = new System.Windows.Forms.TextBox();
            this.txtProposedPCL = new System.Windows.Forms.TextBox();
            this.txtReferenceSHD = new System.Windows.Forms.TextBox();
            this.txtProposedSHD = new System.Windows.Forms.TextBox();
            this.txtReferenceAEC = new System.Windows.Forms.TextBox();
            this.txtProposedAEC = new System.Windows.Forms.TextBox();
            this.txtReferenceScope = new System.Windows.Forms.TextBox();
            this.txtProposedScope = new System.Windows.Forms.TextBox();
            this.lblReferenceHouse = new System.Windows.Forms.Label();
            this.lblProposedHouse = new System.Windows.Forms.Label();
            this.lblMEUI = new System.Windows.Forms.Label();
            this.lblTEDI = new System.Windows.Forms.Label();
            this.lblOCM = new System.Windows.Forms.Label();
            this.lblEPT = new System.Windows.Forms.Label();
            this.lblPCV = new System.Windows.Forms.Label();
            this.lblEPI = new System.Windows.Forms.Label();
            this.lblOEPI = new System.Windows.Forms.Label();
            this.lblAirTightness = new System.Windows.Forms.Label();
            this.lblPCL = new System.Windows.Forms.Label();
            this.lblSHD = new System.Windows.Forms.Label();
            this.lblAEC = new System.Windows.Forms.Label();
            this.lblScope = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.ErsResultsTabs.SuspendLayout();
            this.BaseTab.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.grpNet.SuspendLayout();
            this.grpGross.SuspendLayout();
            this.UpgradeTab.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grpNetSavings.SuspendLayout();
            this.grpNetUG.SuspendLayout();
            this.grpGrossUG.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.Advanced.SuspendLayout();
            this.panel8.SuspendLayout();
            this.grpEnergyStar.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpSpaceDhwADV.SuspendLayout();
            this.CodeCompliance.SuspendLayout();
            this.SuspendLayout();
            // 
            // ErsResultsTabs
            // 
            resources.ApplyResources(this.ErsResultsTabs, "ErsResultsTabs");
            this.ErsResultsTabs.Controls.Add(this.BaseTab);
            this.ErsResultsTabs.Controls.Add(this.UpgradeTab);
            this.ErsResultsTabs.Controls.Add(this.Advanced);
            this.ErsResultsTabs.Controls.Add(this.CodeCompliance);
            this.ErsResultsTabs.Name = "ErsResultsTabs";
            this.ErsResultsTabs.SelectedIndex = 0;
            // 
            // BaseTab
            // 
            this.BaseTab.Controls.Add(this.lblMurbType);
            this.BaseTab.Controls.Add(this.lblRocApplied);
            this.BaseTab.Controls.Add(this.panel2);
            this.BaseTab.Controls.Add(this.lblERSResults);
            this.BaseTab.Controls.Add(this.BaseResultsListView);
            this.BaseTab.Controls.Add(this.panel1);
            this.BaseTab.Controls.Add(this.panel3);
            resources.ApplyResources(this.BaseTab, "BaseTab");
            this.BaseTab.Name = "BaseTab";
            this.BaseTab.UseVisualStyleBackColor = true;
            // 
            // lblMurbType
            // 
            resources.ApplyResources(this.lblMurbType, "lblMurbType");
            this.lblMurbType.Name = "lblMurbType";
            // 
            // lblRocApplied
            // 
            resources.ApplyResources(this.lblRocApplied, "lblRocApplied");
            this.lblRocApplied.Name = "lblRocApplied";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblWalls2);
            this.panel2.Controls.Add(this.lblRefHseA2);
            this.panel2.Controls.Add(this.lblWinDoors2);
            this.panel2.Controls.Add(this.lblRefHseA1);
            this.panel2.Controls.Add(this.lblWalls1);
            this.panel2.Controls.Add(this.lblA2);
            this.panel2.Controls.Add(this.lblWinDoors1);
            this.panel2.Controls.Add(this.lblA1);
            this.panel2.Controls.Add(this.label57);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txtDesignHeatGain);
            this.panel2.Controls.Add(this.lblDesignHeatGain);
            this.panel2.Controls.Add(this.lblDesignHeatLoss);
            this.panel2.Controls.Add(this.txtDesignHeatLoss);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.txtRefHseFDWR);
            this.panel2.Controls.Add(this.txtFDWR);
            this.panel2.Controls.Add(this.lbl10GJ);
            this.panel2.Controls.Add(this.lbl9GJ);
            this.panel2.Controls.Add(this.lbl8GJ);
            this.panel2.Controls.Add(this.lbl7GJ);
            this.panel2.Controls.Add(this.lbl6);
            this.panel2.Controls.Add(this.lbl5GJ);
            this.panel2.Controls.Add(this.lbl4GJ);
            this.panel2.Controls.Add(this.lbl3GJ);
            this.panel2.Controls.Add(this.lbl2GJ);
            this.panel2.Controls.Add(this.lbl1GJ);
            this.panel2.Controls.Add(this.lblNet);
            this.panel2.Controls.Add(this.lblTotalAep);
            this.panel2.Controls.Add(this.lblSolarDhw);
            this.panel2.Controls.Add(this.lblElectGen);
            this.panel2.Controls.Add(this.txtNet);
            this.panel2.Controls.Add(this.txtTotalAep);
            this.panel2.Controls.Add(this.txtAnnualSolarDhw);
            this.panel2.Controls.Add(this.txtElectGen);
            this.panel2.Controls.Add(this.txtTotalAec);
            this.panel2.Controls.Add(this.txtBaseloads);
            this.panel2.Controls.Add(this.txtVentElect);
            this.panel2.Controls.Add(this.txtDhw);
            this.panel2.Controls.Add(this.txtSpaceCooling);
            this.panel2.Controls.Add(this.txtSpaceHeating);
            this.panel2.Controls.Add(this.lblTotalAec);
            this.panel2.Controls.Add(this.lblBaseloads);
            this.panel2.Controls.Add(this.lblVentElect);
            this.panel2.Controls.Add(this.lblDhw);
            this.panel2.Controls.Add(this.lblSpaceCooling);
            this.panel2.Controls.Add(this.lblSpaceHeating);
            this.panel2.Controls.Add(this.lblRaep);
            this.panel2.Controls.Add(this.lblRaec);
            this.panel2.Name = "panel2";
            // 
            // lblWalls2
            // 
            resources.ApplyResources(this.lblWalls2, "lblWalls2");
            this.lblWalls2.Name = "lblWalls2";
            // 
            // lblRefHseA2
            // 
            resources.ApplyResources(this.lblRefHseA2, "lblRefHseA2");
            this.lblRefHseA2.Name = "lblRefHseA2";
            // 
            // lblWinDoors2
            // 
            resources.ApplyResources(this.lblWinDoors2, "lblWinDoors2");
            this.lblWinDoors2.Name = "lblWinDoors2";
            // 
            // lblRefHseA1
            // 
            resources.ApplyResources(this.lblRefHseA1, "lblRefHseA1");
            this.lblRefHseA1.Name = "lblRefHseA1";
            // 
            // lblWalls1
            // 
            resources.ApplyResources(this.lblWalls1, "lblWalls1");
            this.lblWalls1.Name = "lblWalls1";
            // 
            // lblA2
            // 
            resources.ApplyResources(this.lblA2, "lblA2");
            this.lblA2.Name = "lblA2";
            // 
            // lblWinDoors1
            // 
            resources.ApplyResources(this.lblWinDoors1, "lblWinDoors1");
            this.lblWinDoors1.Name = "lblWinDoors1";
            // 
            // lblA1
            // 
            resources.ApplyResources(this.lblA1, "lblA1");
            this.lblA1.Name = "lblA1";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtDesignHeatGain
            // 
            this.txtDesignHeatGain.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDesignHeatGain, "txtDesignHeatGain");
            this.txtDesignHeatGain.Name = "txtDesignHeatGain";
            this.txtDesignHeatGain.ReadOnly = true;
            // 
            // lblDesignHeatGain
            // 
            resources.ApplyResources(this.lblDesignHeatGain, "lblDesignHeatGain");
            this.lblDesignHeatGain.Name = "lblDesignHeatGain";
            // 
            // lblDesignHeatLoss
            // 
            resources.ApplyResources(this.lblDesignHeatLoss, "lblDesignHeatLoss");
            this.lblDesignHeatLoss.Name = "lblDesignHeatLoss";
            // 
            // txtDesignHeatLoss
            // 
            this.txtDesignHeatLoss.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDesignHeatLoss, "txtDesignHeatLoss");
            this.txtDesignHeatLoss.Name = "txtDesignHeatLoss";
            this.txtDesignHeatLoss.ReadOnly = true;
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // txtRefHseFDWR
            // 
            this.txtRefHseFDWR.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHseFDWR, "txtRefHseFDWR");
            this.txtRefHseFDWR.Name = "txtRefHseFDWR";
            this.txtRefHseFDWR.ReadOnly = true;
            // 
            // txtFDWR
            // 
            this.txtFDWR.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtFDWR, "txtFDWR");
            this.txtFDWR.Name = "txtFDWR";
            this.txtFDWR.ReadOnly = true;
            // 
            // lbl10GJ
            // 
            resources.ApplyResources(this.lbl10GJ, "lbl10GJ");
            this.lbl10GJ.Name = "lbl10GJ";
            // 
            // lbl9GJ
            // 
            resources.ApplyResources(this.lbl9GJ, "lbl9GJ");
            this.lbl9GJ.Name = "lbl9GJ";
            // 
            // lbl8GJ
            // 
            resources.ApplyResources(this.lbl8GJ, "lbl8GJ");
            this.lbl8GJ.Name = "lbl8GJ";
            // 
            // lbl7GJ
            // 
            resources.ApplyResources(this.lbl7GJ, "lbl7GJ");
            this.lbl7GJ.Name = "lbl7GJ";
            // 
            // lbl6
            // 
            resources.ApplyResources(this.lbl6, "lbl6");
            this.lbl6.Name = "lbl6";
            // 
            // lbl5GJ
            // 
            resources.ApplyResources(this.lbl5GJ, "lbl5GJ");
            this.lbl5GJ.Name = "lbl5GJ";
            // 
            // lbl4GJ
            // 
            resources.ApplyResources(this.lbl4GJ, "lbl4GJ");
            this.lbl4GJ.Name = "lbl4GJ";
            // 
            // lbl3GJ
            // 
            resources.ApplyResources(this.lbl3GJ, "lbl3GJ");
            this.lbl3GJ.Name = "lbl3GJ";
            // 
            // lbl2GJ
            // 
            resources.ApplyResources(this.lbl2GJ, "lbl2GJ");
            this.lbl2GJ.Name = "lbl2GJ";
            // 
            // lbl1GJ
            // 
            resources.ApplyResources(this.lbl1GJ, "lbl1GJ");
            this.lbl1GJ.Name = "lbl1GJ";
            // 
            // lblNet
            // 
            resources.ApplyResources(this.lblNet, "lblNet");
            this.lblNet.Name = "lblNet";
            // 
            // lblTotalAep
            // 
            resources.ApplyResources(this.lblTotalAep, "lblTotalAep");
            this.lblTotalAep.Name = "lblTotalAep";
            // 
            // lblSolarDhw
            // 
            resources.ApplyResources(this.lblSolarDhw, "lblSolarDhw");
            this.lblSolarDhw.Name = "lblSolarDhw";
            // 
            // lblElectGen
            // 
            resources.ApplyResources(this.lblElectGen, "lblElectGen");
            this.lblElectGen.Name = "lblElectGen";
            // 
            // txtNet
            // 
            this.txtNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNet, "txtNet");
            this.txtNet.Name = "txtNet";
            this.txtNet.ReadOnly = true;
            // 
            // txtTotalAep
            // 
            this.txtTotalAep.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtTotalAep, "txtTotalAep");
            this.txtTotalAep.Name = "txtTotalAep";
            this.txtTotalAep.ReadOnly = true;
            // 
            // txtAnnualSolarDhw
            // 
            this.txtAnnualSolarDhw.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtAnnualSolarDhw, "txtAnnualSolarDhw");
            this.txtAnnualSolarDhw.Name = "txtAnnualSolarDhw";
            this.txtAnnualSolarDhw.ReadOnly = true;
            // 
            // txtElectGen
            // 
            this.txtElectGen.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectGen, "txtElectGen");
            this.txtElectGen.Name = "txtElectGen";
            this.txtElectGen.ReadOnly = true;
            // 
            // txtTotalAec
            // 
            this.txtTotalAec.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtTotalAec, "txtTotalAec");
            this.txtTotalAec.Name = "txtTotalAec";
            this.txtTotalAec.ReadOnly = true;
            // 
            // txtBaseloads
            // 
            this.txtBaseloads.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtBaseloads, "txtBaseloads");
            this.txtBaseloads.Name = "txtBaseloads";
            this.txtBaseloads.ReadOnly = true;
            // 
            // txtVentElect
            // 
            this.txtVentElect.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtVentElect, "txtVentElect");
            this.txtVentElect.Name = "txtVentElect";
            this.txtVentElect.ReadOnly = true;
            // 
            // txtDhw
            // 
            this.txtDhw.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDhw, "txtDhw");
            this.txtDhw.Name = "txtDhw";
            this.txtDhw.ReadOnly = true;
            // 
            // txtSpaceCooling
            // 
            this.txtSpaceCooling.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSpaceCooling, "txtSpaceCooling");
            this.txtSpaceCooling.Name = "txtSpaceCooling";
            this.txtSpaceCooling.ReadOnly = true;
            // 
            // txtSpaceHeating
            // 
            this.txtSpaceHeating.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSpaceHeating, "txtSpaceHeating");
            this.txtSpaceHeating.Name = "txtSpaceHeating";
            this.txtSpaceHeating.ReadOnly = true;
            // 
            // lblTotalAec
            // 
            resources.ApplyResources(this.lblTotalAec, "lblTotalAec");
            this.lblTotalAec.Name = "lblTotalAec";
            // 
            // lblBaseloads
            // 
            resources.ApplyResources(this.lblBaseloads, "lblBaseloads");
            this.lblBaseloads.Name = "lblBaseloads";
            // 
            // lblVentElect
            // 
            resources.ApplyResources(this.lblVentElect, "lblVentElect");
            this.lblVentElect.Name = "lblVentElect";
            // 
            // lblDhw
            // 
            resources.ApplyResources(this.lblDhw, "lblDhw");
            this.lblDhw.Name = "lblDhw";
            // 
            // lblSpaceCooling
            // 
            resources.ApplyResources(this.lblSpaceCooling, "lblSpaceCooling");
            this.lblSpaceCooling.Name = "lblSpaceCooling";
            // 
            // lblSpaceHeating
            // 
            resources.ApplyResources(this.lblSpaceHeating, "lblSpaceHeating");
            this.lblSpaceHeating.Name = "lblSpaceHeating";
            // 
            // lblRaep
            // 
            resources.ApplyResources(this.lblRaep, "lblRaep");
            this.lblRaep.Name = "lblRaep";
            // 
            // lblRaec
            // 
            resources.ApplyResources(this.lblRaec, "lblRaec");
            this.lblRaec.Name = "lblRaec";
            // 
            // lblERSResults
            // 
            resources.ApplyResources(this.lblERSResults, "lblERSResults");
            this.lblERSResults.Name = "lblERSResults";
            // 
            // BaseResultsListView
            // 
            resources.ApplyResources(this.BaseResultsListView, "BaseResultsListView");
            this.BaseResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BaseHouseNameColumn,
            this.BaseAecColumn,
            this.BaseAepColumn,
            this.BaseNetColumn});
            this.BaseResultsListView.FullRowSelect = true;
            this.BaseResultsListView.HideSelection = false;
            this.BaseResultsListView.Name = "BaseResultsListView";
            this.BaseResultsListView.UseCompatibleStateImageBehavior = false;
            this.BaseResultsListView.View = System.Windows.Forms.View.Details;
            // 
            // BaseHouseNameColumn
            // 
            resources.ApplyResources(this.BaseHouseNameColumn, "BaseHouseNameColumn");
            // 
            // BaseAecColumn
            // 
            resources.ApplyResources(this.BaseAecColumn, "BaseAecColumn");
            // 
            // BaseAepColumn
            // 
            resources.ApplyResources(this.BaseAepColumn, "BaseAepColumn");
            // 
            // BaseNetColumn
            // 
            resources.ApplyResources(this.BaseNetColumn, "BaseNetColumn");
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblNumUnits);
            this.panel1.Controls.Add(this.txtNumUnits);
            this.panel1.Controls.Add(this.lblWarn);
            this.panel1.Controls.Add(this.lblTot);
            this.panel1.Controls.Add(this.txtGHG);
            this.panel1.Controls.Add(this.lblLperS);
            this.panel1.Controls.Add(this.lbl2LperS);
            this.panel1.Controls.Add(this.txtRating);
            this.panel1.Controls.Add(this.txtEUI);
            this.panel1.Controls.Add(this.lblGJperM2perYear);
            this.panel1.Controls.Add(this.lblPercentToRefHse);
            this.panel1.Controls.Add(this.lblGHG);
            this.panel1.Controls.Add(this.txtQWarn);
            this.panel1.Controls.Add(this.lblRefHse);
            this.panel1.Controls.Add(this.lblQWarn);
            this.panel1.Controls.Add(this.lblEUI);
            this.panel1.Controls.Add(this.txtPercentToRefHse);
            this.panel1.Controls.Add(this.txtQTot);
            this.panel1.Controls.Add(this.lblQTot);
            this.panel1.Controls.Add(this.labelRating);
            this.panel1.Controls.Add(this.txtRefHse);
            this.panel1.Controls.Add(this.txtNatAch);
            this.panel1.Controls.Add(this.lblPercent);
            this.panel1.Controls.Add(this.lbl2GJperYear);
            this.panel1.Controls.Add(this.lblNatAch);
            this.panel1.Controls.Add(this.lblGJperYear);
            this.panel1.Controls.Add(this.lblTperYear);
            this.panel1.Name = "panel1";
            // 
            // lblNumUnits
            // 
            resources.ApplyResources(this.lblNumUnits, "lblNumUnits");
            this.lblNumUnits.Name = "lblNumUnits";
            // 
            // txtNumUnits
            // 
            this.txtNumUnits.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNumUnits, "txtNumUnits");
            this.txtNumUnits.Name = "txtNumUnits";
            this.txtNumUnits.ReadOnly = true;
            // 
            // lblWarn
            // 
            resources.ApplyResources(this.lblWarn, "lblWarn");
            this.lblWarn.Name = "lblWarn";
            // 
            // lblTot
            // 
            resources.ApplyResources(this.lblTot, "lblTot");
            this.lblTot.Name = "lblTot";
            // 
            // txtGHG
            // 
            this.txtGHG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtGHG, "txtGHG");
            this.txtGHG.Name = "txtGHG";
            this.txtGHG.ReadOnly = true;
            // 
            // lblLperS
            // 
            resources.ApplyResources(this.lblLperS, "lblLperS");
            this.lblLperS.Name = "lblLperS";
            // 
            // lbl2LperS
            // 
            resources.ApplyResources(this.lbl2LperS, "lbl2LperS");
            this.lbl2LperS.Name = "lbl2LperS";
            // 
            // txtRating
            // 
            this.txtRating.BackColor = System.Drawing.SystemColors.Window;
            this.txtRating.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtRating, "txtRating");
            this.txtRating.Name = "txtRating";
            this.txtRating.ReadOnly = true;
            // 
            // txtEUI
            // 
            this.txtEUI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtEUI, "txtEUI");
            this.txtEUI.Name = "txtEUI";
            this.txtEUI.ReadOnly = true;
            // 
            // lblGJperM2perYear
            // 
            resources.ApplyResources(this.lblGJperM2perYear, "lblGJperM2perYear");
            this.lblGJperM2perYear.Name = "lblGJperM2perYear";
            // 
            // lblPercentToRefHse
            // 
            resources.ApplyResources(this.lblPercentToRefHse, "lblPercentToRefHse");
            this.lblPercentToRefHse.Name = "lblPercentToRefHse";
            // 
            // lblGHG
            // 
            resources.ApplyResources(this.lblGHG, "lblGHG");
            this.lblGHG.Name = "lblGHG";
            // 
            // txtQWarn
            // 
            this.txtQWarn.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtQWarn, "txtQWarn");
            this.txtQWarn.Name = "txtQWarn";
            this.txtQWarn.ReadOnly = true;
            // 
            // lblRefHse
            // 
            resources.ApplyResources(this.lblRefHse, "lblRefHse");
            this.lblRefHse.Name = "lblRefHse";
            // 
            // lblQWarn
            // 
            resources.ApplyResources(this.lblQWarn, "lblQWarn");
            this.lblQWarn.Name = "lblQWarn";
            // 
            // lblEUI
            // 
            resources.ApplyResources(this.lblEUI, "lblEUI");
            this.lblEUI.Name = "lblEUI";
            // 
            // txtPercentToRefHse
            // 
            this.txtPercentToRefHse.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPercentToRefHse, "txtPercentToRefHse");
            this.txtPercentToRefHse.Name = "txtPercentToRefHse";
            this.txtPercentToRefHse.ReadOnly = true;
            // 
            // txtQTot
            // 
            this.txtQTot.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtQTot, "txtQTot");
            this.txtQTot.Name = "txtQTot";
            this.txtQTot.ReadOnly = true;
            // 
            // lblQTot
            // 
            resources.ApplyResources(this.lblQTot, "lblQTot");
            this.lblQTot.Name = "lblQTot";
            // 
            // labelRating
            // 
            resources.ApplyResources(this.labelRating, "labelRating");
            this.labelRating.Name = "labelRating";
            // 
            // txtRefHse
            // 
            this.txtRefHse.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHse, "txtRefHse");
            this.txtRefHse.Name = "txtRefHse";
            this.txtRefHse.ReadOnly = true;
            // 
            // txtNatAch
            // 
            this.txtNatAch.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNatAch, "txtNatAch");
            this.txtNatAch.Name = "txtNatAch";
            this.txtNatAch.ReadOnly = true;
            // 
            // lblPercent
            // 
            resources.ApplyResources(this.lblPercent, "lblPercent");
            this.lblPercent.Name = "lblPercent";
            // 
            // lbl2GJperYear
            // 
            resources.ApplyResources(this.lbl2GJperYear, "lbl2GJperYear");
            this.lbl2GJperYear.Name = "lbl2GJperYear";
            // 
            // lblNatAch
            // 
            resources.ApplyResources(this.lblNatAch, "lblNatAch");
            this.lblNatAch.Name = "lblNatAch";
            // 
            // lblGJperYear
            // 
            resources.ApplyResources(this.lblGJperYear, "lblGJperYear");
            this.lblGJperYear.Name = "lblGJperYear";
            // 
            // lblTperYear
            // 
            resources.ApplyResources(this.lblTperYear, "lblTperYear");
            this.lblTperYear.Name = "lblTperYear";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.grpNet);
            this.panel3.Controls.Add(this.grpGross);
            this.panel3.Controls.Add(this.lblPropane);
            this.panel3.Controls.Add(this.lblWood);
            this.panel3.Controls.Add(this.lblOil);
            this.panel3.Controls.Add(this.lblNatGas);
            this.panel3.Controls.Add(this.lblElect);
            this.panel3.Controls.Add(this.lblAFC);
            this.panel3.Name = "panel3";
            // 
            // grpNet
            // 
            this.grpNet.Controls.Add(this.label10);
            this.grpNet.Controls.Add(this.label11);
            this.grpNet.Controls.Add(this.label13);
            this.grpNet.Controls.Add(this.label14);
            this.grpNet.Controls.Add(this.label29);
            this.grpNet.Controls.Add(this.txtPropaneGJNet);
            this.grpNet.Controls.Add(this.txtWoodGJNet);
            this.grpNet.Controls.Add(this.txtOilGJNet);
            this.grpNet.Controls.Add(this.txtNaturalGasGJNet);
            this.grpNet.Controls.Add(this.txtElectricityGJNet);
            this.grpNet.Controls.Add(this.label30);
            this.grpNet.Controls.Add(this.label31);
            this.grpNet.Controls.Add(this.label32);
            this.grpNet.Controls.Add(this.label33);
            this.grpNet.Controls.Add(this.label34);
            this.grpNet.Controls.Add(this.txtPropaneLNet);
            this.grpNet.Controls.Add(this.txtWoodKgNet);
            this.grpNet.Controls.Add(this.txtOilLNet);
            this.grpNet.Controls.Add(this.txtNaturalGasM3Net);
            this.grpNet.Controls.Add(this.txtElectricityKwhNet);
            resources.ApplyResources(this.grpNet, "grpNet");
            this.grpNet.Name = "grpNet";
            this.grpNet.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // txtPropaneGJNet
            // 
            this.txtPropaneGJNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneGJNet, "txtPropaneGJNet");
            this.txtPropaneGJNet.Name = "txtPropaneGJNet";
            this.txtPropaneGJNet.ReadOnly = true;
            // 
            // txtWoodGJNet
            // 
            this.txtWoodGJNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodGJNet, "txtWoodGJNet");
            this.txtWoodGJNet.Name = "txtWoodGJNet";
            this.txtWoodGJNet.ReadOnly = true;
            // 
            // txtOilGJNet
            // 
            this.txtOilGJNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilGJNet, "txtOilGJNet");
            this.txtOilGJNet.Name = "txtOilGJNet";
            this.txtOilGJNet.ReadOnly = true;
            // 
            // txtNaturalGasGJNet
            // 
            this.txtNaturalGasGJNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasGJNet, "txtNaturalGasGJNet");
            this.txtNaturalGasGJNet.Name = "txtNaturalGasGJNet";
            this.txtNaturalGasGJNet.ReadOnly = true;
            // 
            // txtElectricityGJNet
            // 
            this.txtElectricityGJNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityGJNet, "txtElectricityGJNet");
            this.txtElectricityGJNet.Name = "txtElectricityGJNet";
            this.txtElectricityGJNet.ReadOnly = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // txtPropaneLNet
            // 
            this.txtPropaneLNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneLNet, "txtPropaneLNet");
            this.txtPropaneLNet.Name = "txtPropaneLNet";
            this.txtPropaneLNet.ReadOnly = true;
            // 
            // txtWoodKgNet
            // 
            this.txtWoodKgNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodKgNet, "txtWoodKgNet");
            this.txtWoodKgNet.Name = "txtWoodKgNet";
            this.txtWoodKgNet.ReadOnly = true;
            // 
            // txtOilLNet
            // 
            this.txtOilLNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilLNet, "txtOilLNet");
            this.txtOilLNet.Name = "txtOilLNet";
            this.txtOilLNet.ReadOnly = true;
            // 
            // txtNaturalGasM3Net
            // 
            this.txtNaturalGasM3Net.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasM3Net, "txtNaturalGasM3Net");
            this.txtNaturalGasM3Net.Name = "txtNaturalGasM3Net";
            this.txtNaturalGasM3Net.ReadOnly = true;
            // 
            // txtElectricityKwhNet
            // 
            this.txtElectricityKwhNet.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityKwhNet, "txtElectricityKwhNet");
            this.txtElectricityKwhNet.Name = "txtElectricityKwhNet";
            this.txtElectricityKwhNet.ReadOnly = true;
            // 
            // grpGross
            // 
            this.grpGross.Controls.Add(this.lbl15GJ);
            this.grpGross.Controls.Add(this.lbl14GJ);
            this.grpGross.Controls.Add(this.lbl13GJ);
            this.grpGross.Controls.Add(this.lbl12GJ);
            this.grpGross.Controls.Add(this.lbl11GJ);
            this.grpGross.Controls.Add(this.txtPropaneGJ);
            this.grpGross.Controls.Add(this.txtWoodGJ);
            this.grpGross.Controls.Add(this.txtOilGJ);
            this.grpGross.Controls.Add(this.txtNaturalGasGJ);
            this.grpGross.Controls.Add(this.txtElectricityGJ);
            this.grpGross.Controls.Add(this.lbl2Litres);
            this.grpGross.Controls.Add(this.lblKg);
            this.grpGross.Controls.Add(this.lbl1Litres);
            this.grpGross.Controls.Add(this.lblM3);
            this.grpGross.Controls.Add(this.lblKwh);
            this.grpGross.Controls.Add(this.txtPropaneL);
            this.grpGross.Controls.Add(this.txtWoodKg);
            this.grpGross.Controls.Add(this.txtOilL);
            this.grpGross.Controls.Add(this.txtNaturalGasM3);
            this.grpGross.Controls.Add(this.txtElectricityKwh);
            resources.ApplyResources(this.grpGross, "grpGross");
            this.grpGross.Name = "grpGross";
            this.grpGross.TabStop = false;
            // 
            // lbl15GJ
            // 
            resources.ApplyResources(this.lbl15GJ, "lbl15GJ");
            this.lbl15GJ.Name = "lbl15GJ";
            // 
            // lbl14GJ
            // 
            resources.ApplyResources(this.lbl14GJ, "lbl14GJ");
            this.lbl14GJ.Name = "lbl14GJ";
            // 
            // lbl13GJ
            // 
            resources.ApplyResources(this.lbl13GJ, "lbl13GJ");
            this.lbl13GJ.Name = "lbl13GJ";
            // 
            // lbl12GJ
            // 
            resources.ApplyResources(this.lbl12GJ, "lbl12GJ");
            this.lbl12GJ.Name = "lbl12GJ";
            // 
            // lbl11GJ
            // 
            resources.ApplyResources(this.lbl11GJ, "lbl11GJ");
            this.lbl11GJ.Name = "lbl11GJ";
            // 
            // txtPropaneGJ
            // 
            this.txtPropaneGJ.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneGJ, "txtPropaneGJ");
            this.txtPropaneGJ.Name = "txtPropaneGJ";
            this.txtPropaneGJ.ReadOnly = true;
            // 
            // txtWoodGJ
            // 
            this.txtWoodGJ.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodGJ, "txtWoodGJ");
            this.txtWoodGJ.Name = "txtWoodGJ";
            this.txtWoodGJ.ReadOnly = true;
            // 
            // txtOilGJ
            // 
            this.txtOilGJ.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilGJ, "txtOilGJ");
            this.txtOilGJ.Name = "txtOilGJ";
            this.txtOilGJ.ReadOnly = true;
            // 
            // txtNaturalGasGJ
            // 
            this.txtNaturalGasGJ.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasGJ, "txtNaturalGasGJ");
            this.txtNaturalGasGJ.Name = "txtNaturalGasGJ";
            this.txtNaturalGasGJ.ReadOnly = true;
            // 
            // txtElectricityGJ
            // 
            this.txtElectricityGJ.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityGJ, "txtElectricityGJ");
            this.txtElectricityGJ.Name = "txtElectricityGJ";
            this.txtElectricityGJ.ReadOnly = true;
            // 
            // lbl2Litres
            // 
            resources.ApplyResources(this.lbl2Litres, "lbl2Litres");
            this.lbl2Litres.Name = "lbl2Litres";
            // 
            // lblKg
            // 
            resources.ApplyResources(this.lblKg, "lblKg");
            this.lblKg.Name = "lblKg";
            // 
            // lbl1Litres
            // 
            resources.ApplyResources(this.lbl1Litres, "lbl1Litres");
            this.lbl1Litres.Name = "lbl1Litres";
            // 
            // lblM3
            // 
            resources.ApplyResources(this.lblM3, "lblM3");
            this.lblM3.Name = "lblM3";
            // 
            // lblKwh
            // 
            resources.ApplyResources(this.lblKwh, "lblKwh");
            this.lblKwh.Name = "lblKwh";
            // 
            // txtPropaneL
            // 
            this.txtPropaneL.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneL, "txtPropaneL");
            this.txtPropaneL.Name = "txtPropaneL";
            this.txtPropaneL.ReadOnly = true;
            // 
            // txtWoodKg
            // 
            this.txtWoodKg.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodKg, "txtWoodKg");
            this.txtWoodKg.Name = "txtWoodKg";
            this.txtWoodKg.ReadOnly = true;
            // 
            // txtOilL
            // 
            this.txtOilL.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilL, "txtOilL");
            this.txtOilL.Name = "txtOilL";
            this.txtOilL.ReadOnly = true;
            // 
            // txtNaturalGasM3
            // 
            this.txtNaturalGasM3.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasM3, "txtNaturalGasM3");
            this.txtNaturalGasM3.Name = "txtNaturalGasM3";
            this.txtNaturalGasM3.ReadOnly = true;
            // 
            // txtElectricityKwh
            // 
            this.txtElectricityKwh.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityKwh, "txtElectricityKwh");
            this.txtElectricityKwh.Name = "txtElectricityKwh";
            this.txtElectricityKwh.ReadOnly = true;
            // 
            // lblPropane
            // 
            resources.ApplyResources(this.lblPropane, "lblPropane");
            this.lblPropane.Name = "lblPropane";
            // 
            // lblWood
            // 
            resources.ApplyResources(this.lblWood, "lblWood");
            this.lblWood.Name = "lblWood";
            // 
            // lblOil
            // 
            resources.ApplyResources(this.lblOil, "lblOil");
            this.lblOil.Name = "lblOil";
            // 
            // lblNatGas
            // 
            resources.ApplyResources(this.lblNatGas, "lblNatGas");
            this.lblNatGas.Name = "lblNatGas";
            // 
            // lblElect
            // 
            resources.ApplyResources(this.lblElect, "lblElect");
            this.lblElect.Name = "lblElect";
            // 
            // lblAFC
            // 
            resources.ApplyResources(this.lblAFC, "lblAFC");
            this.lblAFC.Name = "lblAFC";
            // 
            // UpgradeTab
            // 
            this.UpgradeTab.Controls.Add(this.lblMurbTypeUG);
            this.UpgradeTab.Controls.Add(this.lblRocAppliedUG);
            this.UpgradeTab.Controls.Add(this.panel6);
            this.UpgradeTab.Controls.Add(this.panel5);
            this.UpgradeTab.Controls.Add(this.lblERSResultsUG);
            this.UpgradeTab.Controls.Add(this.panel4);
            this.UpgradeTab.Controls.Add(this.UpgradeResultsListView);
            resources.ApplyResources(this.UpgradeTab, "UpgradeTab");
            this.UpgradeTab.Name = "UpgradeTab";
            this.UpgradeTab.UseVisualStyleBackColor = true;
            // 
            // lblMurbTypeUG
            // 
            resources.ApplyResources(this.lblMurbTypeUG, "lblMurbTypeUG");
            this.lblMurbTypeUG.Name = "lblMurbTypeUG";
            // 
            // lblRocAppliedUG
            // 
            resources.ApplyResources(this.lblRocAppliedUG, "lblRocAppliedUG");
            this.lblRocAppliedUG.Name = "lblRocAppliedUG";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.grpNetSavings);
            this.panel6.Controls.Add(this.grpNetUG);
            this.panel6.Controls.Add(this.grpGrossUG);
            this.panel6.Controls.Add(this.lblPropaneUG);
            this.panel6.Controls.Add(this.lblWoodUG);
            this.panel6.Controls.Add(this.lblOilUG);
            this.panel6.Controls.Add(this.lblNatGasUG);
            this.panel6.Controls.Add(this.lblElectUG);
            this.panel6.Controls.Add(this.lblAFCUG);
            this.panel6.Name = "panel6";
            // 
            // grpNetSavings
            // 
            this.grpNetSavings.Controls.Add(this.label9);
            this.grpNetSavings.Controls.Add(this.label7);
            this.grpNetSavings.Controls.Add(this.label6);
            this.grpNetSavings.Controls.Add(this.label5);
            this.grpNetSavings.Controls.Add(this.label4);
            this.grpNetSavings.Controls.Add(this.txtPropaneSavUG);
            this.grpNetSavings.Controls.Add(this.txtWoodSavUG);
            this.grpNetSavings.Controls.Add(this.txtOilSavUG);
            this.grpNetSavings.Controls.Add(this.txtNaturalGasSavUG);
            this.grpNetSavings.Controls.Add(this.txtElectricitySavUG);
            resources.ApplyResources(this.grpNetSavings, "grpNetSavings");
            this.grpNetSavings.Name = "grpNetSavings";
            this.grpNetSavings.TabStop = false;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtPropaneSavUG
            // 
            this.txtPropaneSavUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneSavUG, "txtPropaneSavUG");
            this.txtPropaneSavUG.Name = "txtPropaneSavUG";
            this.txtPropaneSavUG.ReadOnly = true;
            // 
            // txtWoodSavUG
            // 
            this.txtWoodSavUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodSavUG, "txtWoodSavUG");
            this.txtWoodSavUG.Name = "txtWoodSavUG";
            this.txtWoodSavUG.ReadOnly = true;
            // 
            // txtOilSavUG
            // 
            this.txtOilSavUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilSavUG, "txtOilSavUG");
            this.txtOilSavUG.Name = "txtOilSavUG";
            this.txtOilSavUG.ReadOnly = true;
            // 
            // txtNaturalGasSavUG
            // 
            this.txtNaturalGasSavUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasSavUG, "txtNaturalGasSavUG");
            this.txtNaturalGasSavUG.Name = "txtNaturalGasSavUG";
            this.txtNaturalGasSavUG.ReadOnly = true;
            // 
            // txtElectricitySavUG
            // 
            this.txtElectricitySavUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricitySavUG, "txtElectricitySavUG");
            this.txtElectricitySavUG.Name = "txtElectricitySavUG";
            this.txtElectricitySavUG.ReadOnly = true;
            // 
            // grpNetUG
            // 
            this.grpNetUG.Controls.Add(this.label35);
            this.grpNetUG.Controls.Add(this.label36);
            this.grpNetUG.Controls.Add(this.label37);
            this.grpNetUG.Controls.Add(this.label38);
            this.grpNetUG.Controls.Add(this.label39);
            this.grpNetUG.Controls.Add(this.txtPropaneGJNetUG);
            this.grpNetUG.Controls.Add(this.txtWoodGJNetUG);
            this.grpNetUG.Controls.Add(this.txtOilGJNetUG);
            this.grpNetUG.Controls.Add(this.txtNaturalGasGJNetUG);
            this.grpNetUG.Controls.Add(this.txtElectricityGJNetUG);
            this.grpNetUG.Controls.Add(this.label40);
            this.grpNetUG.Controls.Add(this.label44);
            this.grpNetUG.Controls.Add(this.label45);
            this.grpNetUG.Controls.Add(this.label46);
            this.grpNetUG.Controls.Add(this.label47);
            this.grpNetUG.Controls.Add(this.txtPropaneLNetUG);
            this.grpNetUG.Controls.Add(this.txtWoodKgNetUG);
            this.grpNetUG.Controls.Add(this.txtOilLNetUG);
            this.grpNetUG.Controls.Add(this.txtNaturalGasM3NetUG);
            this.grpNetUG.Controls.Add(this.txtElectricityKwhNetUG);
            resources.ApplyResources(this.grpNetUG, "grpNetUG");
            this.grpNetUG.Name = "grpNetUG";
            this.grpNetUG.TabStop = false;
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // txtPropaneGJNetUG
            // 
            this.txtPropaneGJNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneGJNetUG, "txtPropaneGJNetUG");
            this.txtPropaneGJNetUG.Name = "txtPropaneGJNetUG";
            this.txtPropaneGJNetUG.ReadOnly = true;
            // 
            // txtWoodGJNetUG
            // 
            this.txtWoodGJNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodGJNetUG, "txtWoodGJNetUG");
            this.txtWoodGJNetUG.Name = "txtWoodGJNetUG";
            this.txtWoodGJNetUG.ReadOnly = true;
            // 
            // txtOilGJNetUG
            // 
            this.txtOilGJNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilGJNetUG, "txtOilGJNetUG");
            this.txtOilGJNetUG.Name = "txtOilGJNetUG";
            this.txtOilGJNetUG.ReadOnly = true;
            // 
            // txtNaturalGasGJNetUG
            // 
            this.txtNaturalGasGJNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasGJNetUG, "txtNaturalGasGJNetUG");
            this.txtNaturalGasGJNetUG.Name = "txtNaturalGasGJNetUG";
            this.txtNaturalGasGJNetUG.ReadOnly = true;
            // 
            // txtElectricityGJNetUG
            // 
            this.txtElectricityGJNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityGJNetUG, "txtElectricityGJNetUG");
            this.txtElectricityGJNetUG.Name = "txtElectricityGJNetUG";
            this.txtElectricityGJNetUG.ReadOnly = true;
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // txtPropaneLNetUG
            // 
            this.txtPropaneLNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneLNetUG, "txtPropaneLNetUG");
            this.txtPropaneLNetUG.Name = "txtPropaneLNetUG";
            this.txtPropaneLNetUG.ReadOnly = true;
            // 
            // txtWoodKgNetUG
            // 
            this.txtWoodKgNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodKgNetUG, "txtWoodKgNetUG");
            this.txtWoodKgNetUG.Name = "txtWoodKgNetUG";
            this.txtWoodKgNetUG.ReadOnly = true;
            // 
            // txtOilLNetUG
            // 
            this.txtOilLNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilLNetUG, "txtOilLNetUG");
            this.txtOilLNetUG.Name = "txtOilLNetUG";
            this.txtOilLNetUG.ReadOnly = true;
            // 
            // txtNaturalGasM3NetUG
            // 
            this.txtNaturalGasM3NetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasM3NetUG, "txtNaturalGasM3NetUG");
            this.txtNaturalGasM3NetUG.Name = "txtNaturalGasM3NetUG";
            this.txtNaturalGasM3NetUG.ReadOnly = true;
            // 
            // txtElectricityKwhNetUG
            // 
            this.txtElectricityKwhNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityKwhNetUG, "txtElectricityKwhNetUG");
            this.txtElectricityKwhNetUG.Name = "txtElectricityKwhNetUG";
            this.txtElectricityKwhNetUG.ReadOnly = true;
            // 
            // grpGrossUG
            // 
            this.grpGrossUG.Controls.Add(this.label41);
            this.grpGrossUG.Controls.Add(this.label42);
            this.grpGrossUG.Controls.Add(this.label50);
            this.grpGrossUG.Controls.Add(this.label51);
            this.grpGrossUG.Controls.Add(this.label52);
            this.grpGrossUG.Controls.Add(this.txtPropaneGJUG);
            this.grpGrossUG.Controls.Add(this.txtWoodGJUG);
            this.grpGrossUG.Controls.Add(this.txtOilGJUG);
            this.grpGrossUG.Controls.Add(this.txtNaturalGasGJUG);
            this.grpGrossUG.Controls.Add(this.txtElectricityGJUG);
            this.grpGrossUG.Controls.Add(this.label53);
            this.grpGrossUG.Controls.Add(this.label54);
            this.grpGrossUG.Controls.Add(this.label55);
            this.grpGrossUG.Controls.Add(this.label56);
            this.grpGrossUG.Controls.Add(this.label43);
            this.grpGrossUG.Controls.Add(this.txtPropaneLUG);
            this.grpGrossUG.Controls.Add(this.txtWoodKgUG);
            this.grpGrossUG.Controls.Add(this.txtOilLUG);
            this.grpGrossUG.Controls.Add(this.txtNaturalGasM3UG);
            this.grpGrossUG.Controls.Add(this.txtElectricityKwhUG);
            resources.ApplyResources(this.grpGrossUG, "grpGrossUG");
            this.grpGrossUG.Name = "grpGrossUG";
            this.grpGrossUG.TabStop = false;
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // txtPropaneGJUG
            // 
            this.txtPropaneGJUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneGJUG, "txtPropaneGJUG");
            this.txtPropaneGJUG.Name = "txtPropaneGJUG";
            this.txtPropaneGJUG.ReadOnly = true;
            // 
            // txtWoodGJUG
            // 
            this.txtWoodGJUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodGJUG, "txtWoodGJUG");
            this.txtWoodGJUG.Name = "txtWoodGJUG";
            this.txtWoodGJUG.ReadOnly = true;
            // 
            // txtOilGJUG
            // 
            this.txtOilGJUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilGJUG, "txtOilGJUG");
            this.txtOilGJUG.Name = "txtOilGJUG";
            this.txtOilGJUG.ReadOnly = true;
            // 
            // txtNaturalGasGJUG
            // 
            this.txtNaturalGasGJUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasGJUG, "txtNaturalGasGJUG");
            this.txtNaturalGasGJUG.Name = "txtNaturalGasGJUG";
            this.txtNaturalGasGJUG.ReadOnly = true;
            // 
            // txtElectricityGJUG
            // 
            this.txtElectricityGJUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityGJUG, "txtElectricityGJUG");
            this.txtElectricityGJUG.Name = "txtElectricityGJUG";
            this.txtElectricityGJUG.ReadOnly = true;
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // txtPropaneLUG
            // 
            this.txtPropaneLUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPropaneLUG, "txtPropaneLUG");
            this.txtPropaneLUG.Name = "txtPropaneLUG";
            this.txtPropaneLUG.ReadOnly = true;
            // 
            // txtWoodKgUG
            // 
            this.txtWoodKgUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtWoodKgUG, "txtWoodKgUG");
            this.txtWoodKgUG.Name = "txtWoodKgUG";
            this.txtWoodKgUG.ReadOnly = true;
            // 
            // txtOilLUG
            // 
            this.txtOilLUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOilLUG, "txtOilLUG");
            this.txtOilLUG.Name = "txtOilLUG";
            this.txtOilLUG.ReadOnly = true;
            // 
            // txtNaturalGasM3UG
            // 
            this.txtNaturalGasM3UG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNaturalGasM3UG, "txtNaturalGasM3UG");
            this.txtNaturalGasM3UG.Name = "txtNaturalGasM3UG";
            this.txtNaturalGasM3UG.ReadOnly = true;
            // 
            // txtElectricityKwhUG
            // 
            this.txtElectricityKwhUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectricityKwhUG, "txtElectricityKwhUG");
            this.txtElectricityKwhUG.Name = "txtElectricityKwhUG";
            this.txtElectricityKwhUG.ReadOnly = true;
            // 
            // lblPropaneUG
            // 
            resources.ApplyResources(this.lblPropaneUG, "lblPropaneUG");
            this.lblPropaneUG.Name = "lblPropaneUG";
            // 
            // lblWoodUG
            // 
            resources.ApplyResources(this.lblWoodUG, "lblWoodUG");
            this.lblWoodUG.Name = "lblWoodUG";
            // 
            // lblOilUG
            // 
            resources.ApplyResources(this.lblOilUG, "lblOilUG");
            this.lblOilUG.Name = "lblOilUG";
            // 
            // lblNatGasUG
            // 
            resources.ApplyResources(this.lblNatGasUG, "lblNatGasUG");
            this.lblNatGasUG.Name = "lblNatGasUG";
            // 
            // lblElectUG
            // 
            resources.ApplyResources(this.lblElectUG, "lblElectUG");
            this.lblElectUG.Name = "lblElectUG";
            // 
            // lblAFCUG
            // 
            resources.ApplyResources(this.lblAFCUG, "lblAFCUG");
            this.lblAFCUG.Name = "lblAFCUG";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.lblWallsUG);
            this.panel5.Controls.Add(this.label66);
            this.panel5.Controls.Add(this.lblWinDoorsUP);
            this.panel5.Controls.Add(this.label68);
            this.panel5.Controls.Add(this.label65);
            this.panel5.Controls.Add(this.label64);
            this.panel5.Controls.Add(this.txtDesignHeatGainUG);
            this.panel5.Controls.Add(this.lblDesignHeatGainUG);
            this.panel5.Controls.Add(this.lblDesignHeatLossUG);
            this.panel5.Controls.Add(this.txtDesignHeatLossUG);
            this.panel5.Controls.Add(this.label59);
            this.panel5.Controls.Add(this.txtFDWRUG);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.label21);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.label26);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Controls.Add(this.label28);
            this.panel5.Controls.Add(this.lblNetUG);
            this.panel5.Controls.Add(this.lblTotalAepUG);
            this.panel5.Controls.Add(this.lblSolarDhwUG);
            this.panel5.Controls.Add(this.lblElectGenUG);
            this.panel5.Controls.Add(this.txtNetUG);
            this.panel5.Controls.Add(this.txtTotalAepUG);
            this.panel5.Controls.Add(this.txtAnnualSolarDhwUG);
            this.panel5.Controls.Add(this.txtElectGenUG);
            this.panel5.Controls.Add(this.txtTotalAecUG);
            this.panel5.Controls.Add(this.txtBaseloadsUG);
            this.panel5.Controls.Add(this.txtVentElectUG);
            this.panel5.Controls.Add(this.txtDhwUG);
            this.panel5.Controls.Add(this.txtSpaceCoolingUG);
            this.panel5.Controls.Add(this.txtSpaceHeatingUG);
            this.panel5.Controls.Add(this.lblTotalAecUG);
            this.panel5.Controls.Add(this.lblBaseloadsUG);
            this.panel5.Controls.Add(this.lblVentElectUG);
            this.panel5.Controls.Add(this.lblDhwUG);
            this.panel5.Controls.Add(this.lblSpaceCoolingUG);
            this.panel5.Controls.Add(this.lblSpaceHeatingUG);
            this.panel5.Controls.Add(this.lblRaepUG);
            this.panel5.Controls.Add(this.lblRaecUG);
            this.panel5.Name = "panel5";
            // 
            // lblWallsUG
            // 
            resources.ApplyResources(this.lblWallsUG, "lblWallsUG");
            this.lblWallsUG.Name = "lblWallsUG";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            // 
            // lblWinDoorsUP
            // 
            resources.ApplyResources(this.lblWinDoorsUP, "lblWinDoorsUP");
            this.lblWinDoorsUP.Name = "lblWinDoorsUP";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            // 
            // txtDesignHeatGainUG
            // 
            this.txtDesignHeatGainUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDesignHeatGainUG, "txtDesignHeatGainUG");
            this.txtDesignHeatGainUG.Name = "txtDesignHeatGainUG";
            this.txtDesignHeatGainUG.ReadOnly = true;
            // 
            // lblDesignHeatGainUG
            // 
            resources.ApplyResources(this.lblDesignHeatGainUG, "lblDesignHeatGainUG");
            this.lblDesignHeatGainUG.Name = "lblDesignHeatGainUG";
            // 
            // lblDesignHeatLossUG
            // 
            resources.ApplyResources(this.lblDesignHeatLossUG, "lblDesignHeatLossUG");
            this.lblDesignHeatLossUG.Name = "lblDesignHeatLossUG";
            // 
            // txtDesignHeatLossUG
            // 
            this.txtDesignHeatLossUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDesignHeatLossUG, "txtDesignHeatLossUG");
            this.txtDesignHeatLossUG.Name = "txtDesignHeatLossUG";
            this.txtDesignHeatLossUG.ReadOnly = true;
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // txtFDWRUG
            // 
            this.txtFDWRUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtFDWRUG, "txtFDWRUG");
            this.txtFDWRUG.Name = "txtFDWRUG";
            this.txtFDWRUG.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // lblNetUG
            // 
            resources.ApplyResources(this.lblNetUG, "lblNetUG");
            this.lblNetUG.Name = "lblNetUG";
            // 
            // lblTotalAepUG
            // 
            resources.ApplyResources(this.lblTotalAepUG, "lblTotalAepUG");
            this.lblTotalAepUG.Name = "lblTotalAepUG";
            // 
            // lblSolarDhwUG
            // 
            resources.ApplyResources(this.lblSolarDhwUG, "lblSolarDhwUG");
            this.lblSolarDhwUG.Name = "lblSolarDhwUG";
            // 
            // lblElectGenUG
            // 
            resources.ApplyResources(this.lblElectGenUG, "lblElectGenUG");
            this.lblElectGenUG.Name = "lblElectGenUG";
            // 
            // txtNetUG
            // 
            this.txtNetUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNetUG, "txtNetUG");
            this.txtNetUG.Name = "txtNetUG";
            this.txtNetUG.ReadOnly = true;
            // 
            // txtTotalAepUG
            // 
            this.txtTotalAepUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtTotalAepUG, "txtTotalAepUG");
            this.txtTotalAepUG.Name = "txtTotalAepUG";
            this.txtTotalAepUG.ReadOnly = true;
            // 
            // txtAnnualSolarDhwUG
            // 
            this.txtAnnualSolarDhwUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtAnnualSolarDhwUG, "txtAnnualSolarDhwUG");
            this.txtAnnualSolarDhwUG.Name = "txtAnnualSolarDhwUG";
            this.txtAnnualSolarDhwUG.ReadOnly = true;
            // 
            // txtElectGenUG
            // 
            this.txtElectGenUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtElectGenUG, "txtElectGenUG");
            this.txtElectGenUG.Name = "txtElectGenUG";
            this.txtElectGenUG.ReadOnly = true;
            // 
            // txtTotalAecUG
            // 
            this.txtTotalAecUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtTotalAecUG, "txtTotalAecUG");
            this.txtTotalAecUG.Name = "txtTotalAecUG";
            this.txtTotalAecUG.ReadOnly = true;
            // 
            // txtBaseloadsUG
            // 
            this.txtBaseloadsUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtBaseloadsUG, "txtBaseloadsUG");
            this.txtBaseloadsUG.Name = "txtBaseloadsUG";
            this.txtBaseloadsUG.ReadOnly = true;
            // 
            // txtVentElectUG
            // 
            this.txtVentElectUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtVentElectUG, "txtVentElectUG");
            this.txtVentElectUG.Name = "txtVentElectUG";
            this.txtVentElectUG.ReadOnly = true;
            // 
            // txtDhwUG
            // 
            this.txtDhwUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtDhwUG, "txtDhwUG");
            this.txtDhwUG.Name = "txtDhwUG";
            this.txtDhwUG.ReadOnly = true;
            // 
            // txtSpaceCoolingUG
            // 
            this.txtSpaceCoolingUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSpaceCoolingUG, "txtSpaceCoolingUG");
            this.txtSpaceCoolingUG.Name = "txtSpaceCoolingUG";
            this.txtSpaceCoolingUG.ReadOnly = true;
            // 
            // txtSpaceHeatingUG
            // 
            this.txtSpaceHeatingUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtSpaceHeatingUG, "txtSpaceHeatingUG");
            this.txtSpaceHeatingUG.Name = "txtSpaceHeatingUG";
            this.txtSpaceHeatingUG.ReadOnly = true;
            // 
            // lblTotalAecUG
            // 
            resources.ApplyResources(this.lblTotalAecUG, "lblTotalAecUG");
            this.lblTotalAecUG.Name = "lblTotalAecUG";
            // 
            // lblBaseloadsUG
            // 
            resources.ApplyResources(this.lblBaseloadsUG, "lblBaseloadsUG");
            this.lblBaseloadsUG.Name = "lblBaseloadsUG";
            // 
            // lblVentElectUG
            // 
            resources.ApplyResources(this.lblVentElectUG, "lblVentElectUG");
            this.lblVentElectUG.Name = "lblVentElectUG";
            // 
            // lblDhwUG
            // 
            resources.ApplyResources(this.lblDhwUG, "lblDhwUG");
            this.lblDhwUG.Name = "lblDhwUG";
            // 
            // lblSpaceCoolingUG
            // 
            resources.ApplyResources(this.lblSpaceCoolingUG, "lblSpaceCoolingUG");
            this.lblSpaceCoolingUG.Name = "lblSpaceCoolingUG";
            // 
            // lblSpaceHeatingUG
            // 
            resources.ApplyResources(this.lblSpaceHeatingUG, "lblSpaceHeatingUG");
            this.lblSpaceHeatingUG.Name = "lblSpaceHeatingUG";
            // 
            // lblRaepUG
            // 
            resources.ApplyResources(this.lblRaepUG, "lblRaepUG");
            this.lblRaepUG.Name = "lblRaepUG";
            // 
            // lblRaecUG
            // 
            resources.ApplyResources(this.lblRaecUG, "lblRaecUG");
            this.lblRaecUG.Name = "lblRaecUG";
            // 
            // lblERSResultsUG
            // 
            resources.ApplyResources(this.lblERSResultsUG, "lblERSResultsUG");
            this.lblERSResultsUG.Name = "lblERSResultsUG";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblWarnUG);
            this.panel4.Controls.Add(this.label70);
            this.panel4.Controls.Add(this.label71);
            this.panel4.Controls.Add(this.txtGHGUG);
            this.panel4.Controls.Add(this.label72);
            this.panel4.Controls.Add(this.lblGJPerA3);
            this.panel4.Controls.Add(this.txtEUIUG);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.txtRatingUG);
            this.panel4.Controls.Add(this.txtBaseHouse);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.lblBaseHse);
            this.panel4.Controls.Add(this.txtQWarnUG);
            this.panel4.Controls.Add(this.txtQTotUG);
            this.panel4.Controls.Add(this.lblPercentToBaseHseUG);
            this.panel4.Controls.Add(this.txtNatAchUG);
            this.panel4.Controls.Add(this.txtPercentToBaseHseUG);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.lblPercentToRefHseUG);
            this.panel4.Controls.Add(this.lblNatAchUG);
            this.panel4.Controls.Add(this.lblRefHseUG);
            this.panel4.Controls.Add(this.lblGHGUG);
            this.panel4.Controls.Add(this.txtPercentToRefHseUG);
            this.panel4.Controls.Add(this.txtRefHseUG);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.lblEUIUG);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.lblTperYearUG);
            this.panel4.Controls.Add(this.labelRatingUG);
            this.panel4.Name = "panel4";
            // 
            // lblWarnUG
            // 
            resources.ApplyResources(this.lblWarnUG, "lblWarnUG");
            this.lblWarnUG.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblWarnUG.Name = "lblWarnUG";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // label71
            // 
            resources.ApplyResources(this.label71, "label71");
            this.label71.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label71.Name = "label71";
            // 
            // txtGHGUG
            // 
            this.txtGHGUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtGHGUG, "txtGHGUG");
            this.txtGHGUG.Name = "txtGHGUG";
            this.txtGHGUG.ReadOnly = true;
            // 
            // label72
            // 
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            // 
            // lblGJPerA3
            // 
            resources.ApplyResources(this.lblGJPerA3, "lblGJPerA3");
            this.lblGJPerA3.Name = "lblGJPerA3";
            // 
            // txtEUIUG
            // 
            this.txtEUIUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtEUIUG, "txtEUIUG");
            this.txtEUIUG.Name = "txtEUIUG";
            this.txtEUIUG.ReadOnly = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // txtRatingUG
            // 
            this.txtRatingUG.BackColor = System.Drawing.SystemColors.Window;
            this.txtRatingUG.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.txtRatingUG, "txtRatingUG");
            this.txtRatingUG.Name = "txtRatingUG";
            this.txtRatingUG.ReadOnly = true;
            // 
            // txtBaseHouse
            // 
            this.txtBaseHouse.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtBaseHouse, "txtBaseHouse");
            this.txtBaseHouse.Name = "txtBaseHouse";
            this.txtBaseHouse.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Name = "label2";
            // 
            // lblBaseHse
            // 
            resources.ApplyResources(this.lblBaseHse, "lblBaseHse");
            this.lblBaseHse.Name = "lblBaseHse";
            // 
            // txtQWarnUG
            // 
            this.txtQWarnUG.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtQWarnUG.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtQWarnUG, "txtQWarnUG");
            this.txtQWarnUG.Name = "txtQWarnUG";
            this.txtQWarnUG.ReadOnly = true;
            // 
            // txtQTotUG
            // 
            this.txtQTotUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtQTotUG, "txtQTotUG");
            this.txtQTotUG.Name = "txtQTotUG";
            this.txtQTotUG.ReadOnly = true;
            // 
            // lblPercentToBaseHseUG
            // 
            resources.ApplyResources(this.lblPercentToBaseHseUG, "lblPercentToBaseHseUG");
            this.lblPercentToBaseHseUG.Name = "lblPercentToBaseHseUG";
            // 
            // txtNatAchUG
            // 
            this.txtNatAchUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNatAchUG, "txtNatAchUG");
            this.txtNatAchUG.Name = "txtNatAchUG";
            this.txtNatAchUG.ReadOnly = true;
            // 
            // txtPercentToBaseHseUG
            // 
            this.txtPercentToBaseHseUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPercentToBaseHseUG, "txtPercentToBaseHseUG");
            this.txtPercentToBaseHseUG.Name = "txtPercentToBaseHseUG";
            this.txtPercentToBaseHseUG.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label12.Name = "label12";
            // 
            // lblPercentToRefHseUG
            // 
            resources.ApplyResources(this.lblPercentToRefHseUG, "lblPercentToRefHseUG");
            this.lblPercentToRefHseUG.Name = "lblPercentToRefHseUG";
            // 
            // lblNatAchUG
            // 
            resources.ApplyResources(this.lblNatAchUG, "lblNatAchUG");
            this.lblNatAchUG.Name = "lblNatAchUG";
            // 
            // lblRefHseUG
            // 
            resources.ApplyResources(this.lblRefHseUG, "lblRefHseUG");
            this.lblRefHseUG.Name = "lblRefHseUG";
            // 
            // lblGHGUG
            // 
            resources.ApplyResources(this.lblGHGUG, "lblGHGUG");
            this.lblGHGUG.Name = "lblGHGUG";
            // 
            // txtPercentToRefHseUG
            // 
            this.txtPercentToRefHseUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPercentToRefHseUG, "txtPercentToRefHseUG");
            this.txtPercentToRefHseUG.Name = "txtPercentToRefHseUG";
            this.txtPercentToRefHseUG.ReadOnly = true;
            // 
            // txtRefHseUG
            // 
            this.txtRefHseUG.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHseUG, "txtRefHseUG");
            this.txtRefHseUG.Name = "txtRefHseUG";
            this.txtRefHseUG.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // lblEUIUG
            // 
            resources.ApplyResources(this.lblEUIUG, "lblEUIUG");
            this.lblEUIUG.Name = "lblEUIUG";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblTperYearUG
            // 
            resources.ApplyResources(this.lblTperYearUG, "lblTperYearUG");
            this.lblTperYearUG.Name = "lblTperYearUG";
            // 
            // labelRatingUG
            // 
            resources.ApplyResources(this.labelRatingUG, "labelRatingUG");
            this.labelRatingUG.Name = "labelRatingUG";
            // 
            // UpgradeResultsListView
            // 
            resources.ApplyResources(this.UpgradeResultsListView, "UpgradeResultsListView");
            this.UpgradeResultsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.UpgradeHouseNameColumn,
            this.UpgradeAecColumn,
            this.UpgradeAepColumn,
            this.UpgradeNetColumn});
            this.UpgradeResultsListView.FullRowSelect = true;
            this.UpgradeResultsListView.HideSelection = false;
            this.UpgradeResultsListView.Name = "UpgradeResultsListView";
            this.UpgradeResultsListView.UseCompatibleStateImageBehavior = false;
            this.UpgradeResultsListView.View = System.Windows.Forms.View.Details;
            // 
            // UpgradeHouseNameColumn
            // 
            resources.ApplyResources(this.UpgradeHouseNameColumn, "UpgradeHouseNameColumn");
            // 
            // UpgradeAecColumn
            // 
            resources.ApplyResources(this.UpgradeAecColumn, "UpgradeAecColumn");
            // 
            // UpgradeAepColumn
            // 
            resources.ApplyResources(this.UpgradeAepColumn, "UpgradeAepColumn");
            // 
            // UpgradeNetColumn
            // 
            resources.ApplyResources(this.UpgradeNetColumn, "UpgradeNetColumn");
            // 
            // Advanced
            // 
            this.Advanced.Controls.Add(this.panel8);
            this.Advanced.Controls.Add(this.panel7);
            resources.ApplyResources(this.Advanced, "Advanced");
            this.Advanced.Name = "Advanced";
            this.Advanced.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.grpEnergyStar);
            this.panel8.Controls.Add(this.label80);
            this.panel8.Name = "panel8";
            // 
            // grpEnergyStar
            // 
            this.grpEnergyStar.Controls.Add(this.label58);
            this.grpEnergyStar.Controls.Add(this.lblEnergyStar);
            this.grpEnergyStar.Controls.Add(this.txtESCertified);
            resources.ApplyResources(this.grpEnergyStar, "grpEnergyStar");
            this.grpEnergyStar.Name = "grpEnergyStar";
            this.grpEnergyStar.TabStop = false;
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // lblEnergyStar
            // 
            resources.ApplyResources(this.lblEnergyStar, "lblEnergyStar");
            this.lblEnergyStar.Name = "lblEnergyStar";
            // 
            // txtESCertified
            // 
            this.txtESCertified.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtESCertified, "txtESCertified");
            this.txtESCertified.Name = "txtESCertified";
            this.txtESCertified.ReadOnly = true;
            // 
            // label80
            // 
            resources.ApplyResources(this.label80, "label80");
            this.label80.Name = "label80";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.lblPercentBetterRefHseNoBaseloadsADV);
            this.panel7.Controls.Add(this.label61);
            this.panel7.Controls.Add(this.grpSpaceDhwADV);
            this.panel7.Controls.Add(this.lblPercentBetterRefHseNoBaseloads1ADV);
            this.panel7.Controls.Add(this.txtPercentToRefHseNoBaseloadsADV);
            this.panel7.Controls.Add(this.lblSpaceAndDhw);
            this.panel7.Name = "panel7";
            // 
            // lblPercentBetterRefHseNoBaseloadsADV
            // 
            resources.ApplyResources(this.lblPercentBetterRefHseNoBaseloadsADV, "lblPercentBetterRefHseNoBaseloadsADV");
            this.lblPercentBetterRefHseNoBaseloadsADV.Name = "lblPercentBetterRefHseNoBaseloadsADV";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // grpSpaceDhwADV
            // 
            this.grpSpaceDhwADV.Controls.Add(this.label63);
            this.grpSpaceDhwADV.Controls.Add(this.label62);
            this.grpSpaceDhwADV.Controls.Add(this.lblEqualsSign);
            this.grpSpaceDhwADV.Controls.Add(this.lblMinusSignADV);
            this.grpSpaceDhwADV.Controls.Add(this.lblNetAecAepADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtNetADV);
            this.grpSpaceDhwADV.Controls.Add(this.lblSocRocHouseADV);
            this.grpSpaceDhwADV.Controls.Add(this.lblBaseloadsADV);
            this.grpSpaceDhwADV.Controls.Add(this.lblRefHseADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtRefHseADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtRefHseSpaceDhwADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtRatedBaseloadsADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtRatedSpaceDhwADV);
            this.grpSpaceDhwADV.Controls.Add(this.txtRefHseBaseloadsADV);
            this.grpSpaceDhwADV.Controls.Add(this.lblSpaceDhwADV);
            resources.ApplyResources(this.grpSpaceDhwADV, "grpSpaceDhwADV");
            this.grpSpaceDhwADV.Name = "grpSpaceDhwADV";
            this.grpSpaceDhwADV.TabStop = false;
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            // 
            // lblEqualsSign
            // 
            resources.ApplyResources(this.lblEqualsSign, "lblEqualsSign");
            this.lblEqualsSign.Name = "lblEqualsSign";
            // 
            // lblMinusSignADV
            // 
            resources.ApplyResources(this.lblMinusSignADV, "lblMinusSignADV");
            this.lblMinusSignADV.Name = "lblMinusSignADV";
            // 
            // lblNetAecAepADV
            // 
            resources.ApplyResources(this.lblNetAecAepADV, "lblNetAecAepADV");
            this.lblNetAecAepADV.Name = "lblNetAecAepADV";
            // 
            // txtNetADV
            // 
            this.txtNetADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtNetADV, "txtNetADV");
            this.txtNetADV.Name = "txtNetADV";
            this.txtNetADV.ReadOnly = true;
            // 
            // lblSocRocHouseADV
            // 
            resources.ApplyResources(this.lblSocRocHouseADV, "lblSocRocHouseADV");
            this.lblSocRocHouseADV.Name = "lblSocRocHouseADV";
            // 
            // lblBaseloadsADV
            // 
            resources.ApplyResources(this.lblBaseloadsADV, "lblBaseloadsADV");
            this.lblBaseloadsADV.Name = "lblBaseloadsADV";
            // 
            // lblRefHseADV
            // 
            resources.ApplyResources(this.lblRefHseADV, "lblRefHseADV");
            this.lblRefHseADV.Name = "lblRefHseADV";
            // 
            // txtRefHseADV
            // 
            this.txtRefHseADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHseADV, "txtRefHseADV");
            this.txtRefHseADV.Name = "txtRefHseADV";
            this.txtRefHseADV.ReadOnly = true;
            // 
            // txtRefHseSpaceDhwADV
            // 
            this.txtRefHseSpaceDhwADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHseSpaceDhwADV, "txtRefHseSpaceDhwADV");
            this.txtRefHseSpaceDhwADV.Name = "txtRefHseSpaceDhwADV";
            this.txtRefHseSpaceDhwADV.ReadOnly = true;
            // 
            // txtRatedBaseloadsADV
            // 
            this.txtRatedBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRatedBaseloadsADV, "txtRatedBaseloadsADV");
            this.txtRatedBaseloadsADV.Name = "txtRatedBaseloadsADV";
            this.txtRatedBaseloadsADV.ReadOnly = true;
            // 
            // txtRatedSpaceDhwADV
            // 
            this.txtRatedSpaceDhwADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRatedSpaceDhwADV, "txtRatedSpaceDhwADV");
            this.txtRatedSpaceDhwADV.Name = "txtRatedSpaceDhwADV";
            this.txtRatedSpaceDhwADV.ReadOnly = true;
            // 
            // txtRefHseBaseloadsADV
            // 
            this.txtRefHseBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtRefHseBaseloadsADV, "txtRefHseBaseloadsADV");
            this.txtRefHseBaseloadsADV.Name = "txtRefHseBaseloadsADV";
            this.txtRefHseBaseloadsADV.ReadOnly = true;
            // 
            // lblSpaceDhwADV
            // 
            resources.ApplyResources(this.lblSpaceDhwADV, "lblSpaceDhwADV");
            this.lblSpaceDhwADV.Name = "lblSpaceDhwADV";
            // 
            // lblPercentBetterRefHseNoBaseloads1ADV
            // 
            resources.ApplyResources(this.lblPercentBetterRefHseNoBaseloads1ADV, "lblPercentBetterRefHseNoBaseloads1ADV");
            this.lblPercentBetterRefHseNoBaseloads1ADV.Name = "lblPercentBetterRefHseNoBaseloads1ADV";
            // 
            // txtPercentToRefHseNoBaseloadsADV
            // 
            this.txtPercentToRefHseNoBaseloadsADV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPercentToRefHseNoBaseloadsADV, "txtPercentToRefHseNoBaseloadsADV");
            this.txtPercentToRefHseNoBaseloadsADV.Name = "txtPercentToRefHseNoBaseloadsADV";
            this.txtPercentToRefHseNoBaseloadsADV.ReadOnly = true;
            // 
            // lblSpaceAndDhw
            // 
            resources.ApplyResources(this.lblSpaceAndDhw, "lblSpaceAndDhw");
            this.lblSpaceAndDhw.Name = "lblSpaceAndDhw";
            // 
            // CodeCompliance
            // 
            this.CodeCompliance.Controls.Add(this.lblPHLR10);
            this.CodeCompliance.Controls.Add(this.lblPHLR9);
            this.CodeCompliance.Controls.Add(this.lblPHLR8);
            this.CodeCompliance.Controls.Add(this.lblPHLR7);
            this.CodeCompliance.Controls.Add(this.lblPHLR6);
            this.CodeCompliance.Controls.Add(this.lblOPI10);
            this.CodeCompliance.Controls.Add(this.lblOPI9);
            this.CodeCompliance.Controls.Add(this.lblOPI8);
            this.CodeCompliance.Controls.Add(this.lblOPI7);
            this.CodeCompliance.Controls.Add(this.lblOPI6);
            this.CodeCompliance.Controls.Add(this.lblPHLR5);
            this.CodeCompliance.Controls.Add(this.lblPHLR4);
            this.CodeCompliance.Controls.Add(this.lblPHLR3);
            this.CodeCompliance.Controls.Add(this.lblPHLR2);
            this.CodeCompliance.Controls.Add(this.lblPHLR1);
            this.CodeCompliance.Controls.Add(this.lblOPI5);
            this.CodeCompliance.Controls.Add(this.lblOPI4);
            this.CodeCompliance.Controls.Add(this.lblOPI3);
            this.CodeCompliance.Controls.Add(this.lblOPI2);
            this.CodeCompliance.Controls.Add(this.lblOPI1);
            this.CodeCompliance.Controls.Add(this.lblAEPTier);
            this.CodeCompliance.Controls.Add(this.lblAEPT5);
            this.CodeCompliance.Controls.Add(this.lblAEPT4);
            this.CodeCompliance.Controls.Add(this.lblAEPT3);
            this.CodeCompliance.Controls.Add(this.lblAEPT2);
            this.CodeCompliance.Controls.Add(this.lblAEPT1);
            this.CodeCompliance.Controls.Add(this.lblHLR2);
            this.CodeCompliance.Controls.Add(this.lblOI2);
            this.CodeCompliance.Controls.Add(this.lblHLR1);
            this.CodeCompliance.Controls.Add(this.lblOI1);
            this.CodeCompliance.Controls.Add(this.lblTargetMetrics);
            this.CodeCompliance.Controls.Add(this.lblHeatedVolume);
            this.CodeCompliance.Controls.Add(this.lblgreater300);
            this.CodeCompliance.Controls.Add(this.lblless300);
            this.CodeCompliance.Controls.Add(this.txtGHGI);
            this.CodeCompliance.Controls.Add(this.lblGHGI);
            this.CodeCompliance.Controls.Add(this.txtMEUI);
            this.CodeCompliance.Controls.Add(this.txtTEDI);
            this.CodeCompliance.Controls.Add(this.txtEPT);
            this.CodeCompliance.Controls.Add(this.txtPCV);
            this.CodeCompliance.Controls.Add(this.txtEPI);
            this.CodeCompliance.Controls.Add(this.txtOEPI);
            this.CodeCompliance.Controls.Add(this.txtReferenceAirtightness);
            this.CodeCompliance.Controls.Add(this.txtProposedAirtightness);
            this.CodeCompliance.Controls.Add(this.txtReferencePCL);
            this.CodeCompliance.Controls.Add(this.txtProposedPCL);
            this.CodeCompliance.Controls.Add(this.txtReferenceSHD);
            this.CodeCompliance.Controls.Add(this.txtProposedSHD);
            this.CodeCompliance.Controls.Add(this.txtReferenceAEC);
            this.CodeCompliance.Controls.Add(this.txtProposedAEC);
            this.CodeCompliance.Controls.Add(this.txtReferenceScope);
            this.CodeCompliance.Controls.Add(this.txtProposedScope);
            this.CodeCompliance.Controls.Add(this.lblReferenceHouse);
            this.CodeCompliance.Controls.Add(this.lblProposedHouse);
            this.CodeCompliance.Controls.Add(this.lblMEUI);
            this.CodeCompliance.Controls.Add(this.lblTEDI);
            this.CodeCompliance.Controls.Add(this.lblOCM);
            this.CodeCompliance.Controls.Add(this.lblEPT);
            this.CodeCompliance.Controls.Add(this.lblPCV);
            this.CodeCompliance.Controls.Add(this.lblEPI);
            this.CodeCompliance.Controls.Add(this.lblOEPI);
            this.CodeCompliance.Controls.Add(this.lblAirTightness);
            this.CodeCompliance.Controls.Add(this.lblPCL);
            this.CodeCompliance.Controls.Add(this.lblSHD);
            this.CodeCompliance.Controls.Add(this.lblAEC);
            this.CodeCompliance.Controls.Add(this.lblScope);
            this.CodeCompliance.Controls.Add(this.lblCode);
            resources.ApplyResources(this.CodeCompliance, "CodeCompliance");
            this.CodeCompliance.Name = "CodeCompliance";
            this.CodeCompliance.UseVisualStyleBackColor = true;
            // 
            // lblPHLR10
            // 
            this.lblPHLR10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR10, "lblPHLR10");
            this.lblPHLR10.Name = "lblPHLR10";
            // 
            // lblPHLR9
            // 
            this.lblPHLR9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR9, "lblPHLR9");
            this.lblPHLR9.Name = "lblPHLR9";
            // 
            // lblPHLR8
            // 
            this.lblPHLR8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR8, "lblPHLR8");
            this.lblPHLR8.Name = "lblPHLR8";
            // 
            // lblPHLR7
            // 
            this.lblPHLR7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR7, "lblPHLR7");
            this.lblPHLR7.Name = "lblPHLR7";
            // 
            // lblPHLR6
            // 
            this.lblPHLR6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR6, "lblPHLR6");
            this.lblPHLR6.Name = "lblPHLR6";
            // 
            // lblOPI10
            // 
            this.lblOPI10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI10, "lblOPI10");
            this.lblOPI10.Name = "lblOPI10";
            // 
            // lblOPI9
            // 
            this.lblOPI9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI9, "lblOPI9");
            this.lblOPI9.Name = "lblOPI9";
            // 
            // lblOPI8
            // 
            this.lblOPI8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI8, "lblOPI8");
            this.lblOPI8.Name = "lblOPI8";
            // 
            // lblOPI7
            // 
            this.lblOPI7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI7, "lblOPI7");
            this.lblOPI7.Name = "lblOPI7";
            // 
            // lblOPI6
            // 
            this.lblOPI6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI6, "lblOPI6");
            this.lblOPI6.Name = "lblOPI6";
            // 
            // lblPHLR5
            // 
            this.lblPHLR5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR5, "lblPHLR5");
            this.lblPHLR5.Name = "lblPHLR5";
            // 
            // lblPHLR4
            // 
            this.lblPHLR4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR4, "lblPHLR4");
            this.lblPHLR4.Name = "lblPHLR4";
            // 
            // lblPHLR3
            // 
            this.lblPHLR3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR3, "lblPHLR3");
            this.lblPHLR3.Name = "lblPHLR3";
            // 
            // lblPHLR2
            // 
            this.lblPHLR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR2, "lblPHLR2");
            this.lblPHLR2.Name = "lblPHLR2";
            // 
            // lblPHLR1
            // 
            this.lblPHLR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPHLR1, "lblPHLR1");
            this.lblPHLR1.Name = "lblPHLR1";
            // 
            // lblOPI5
            // 
            this.lblOPI5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI5, "lblOPI5");
            this.lblOPI5.Name = "lblOPI5";
            // 
            // lblOPI4
            // 
            this.lblOPI4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI4, "lblOPI4");
            this.lblOPI4.Name = "lblOPI4";
            // 
            // lblOPI3
            // 
            this.lblOPI3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI3, "lblOPI3");
            this.lblOPI3.Name = "lblOPI3";
            // 
            // lblOPI2
            // 
            this.lblOPI2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI2, "lblOPI2");
            this.lblOPI2.Name = "lblOPI2";
            // 
            // lblOPI1
            // 
            this.lblOPI1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOPI1, "lblOPI1");
            this.lblOPI1.Name = "lblOPI1";
            // 
            // lblAEPTier
            // 
            this.lblAEPTier.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPTier, "lblAEPTier");
            this.lblAEPTier.Name = "lblAEPTier";
            // 
            // lblAEPT5
            // 
            this.lblAEPT5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPT5, "lblAEPT5");
            this.lblAEPT5.Name = "lblAEPT5";
            // 
            // lblAEPT4
            // 
            this.lblAEPT4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPT4, "lblAEPT4");
            this.lblAEPT4.Name = "lblAEPT4";
            // 
            // lblAEPT3
            // 
            this.lblAEPT3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPT3, "lblAEPT3");
            this.lblAEPT3.Name = "lblAEPT3";
            // 
            // lblAEPT2
            // 
            this.lblAEPT2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPT2, "lblAEPT2");
            this.lblAEPT2.Name = "lblAEPT2";
            // 
            // lblAEPT1
            // 
            this.lblAEPT1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblAEPT1, "lblAEPT1");
            this.lblAEPT1.Name = "lblAEPT1";
            // 
            // lblHLR2
            // 
            this.lblHLR2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHLR2, "lblHLR2");
            this.lblHLR2.Name = "lblHLR2";
            // 
            // lblOI2
            // 
            this.lblOI2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOI2, "lblOI2");
            this.lblOI2.Name = "lblOI2";
            // 
            // lblHLR1
            // 
            this.lblHLR1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHLR1, "lblHLR1");
            this.lblHLR1.Name = "lblHLR1";
            // 
            // lblOI1
            // 
            this.lblOI1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblOI1, "lblOI1");
            this.lblOI1.Name = "lblOI1";
            // 
            // lblTargetMetrics
            // 
            this.lblTargetMetrics.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTargetMetrics, "lblTargetMetrics");
            this.lblTargetMetrics.Name = "lblTargetMetrics";
            // 
            // lblHeatedVolume
            // 
            this.lblHeatedVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblHeatedVolume, "lblHeatedVolume");
            this.lblHeatedVolume.Name = "lblHeatedVolume";
            // 
            // lblgreater300
            // 
            this.lblgreater300.BackColor = System.Drawing.Color.Transparent;
            this.lblgreater300.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblgreater300, "lblgreater300");
            this.lblgreater300.Name = "lblgreater300";
            // 
            // lblless300
            // 
            this.lblless300.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblless300, "lblless300");
            this.lblless300.Name = "lblless300";
            // 
            // txtGHGI
            // 
            this.txtGHGI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtGHGI, "txtGHGI");
            this.txtGHGI.Name = "txtGHGI";
            this.txtGHGI.ReadOnly = true;
            // 
            // lblGHGI
            // 
            resources.ApplyResources(this.lblGHGI, "lblGHGI");
            this.lblGHGI.Name = "lblGHGI";
            // 
            // txtMEUI
            // 
            this.txtMEUI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtMEUI, "txtMEUI");
            this.txtMEUI.Name = "txtMEUI";
            this.txtMEUI.ReadOnly = true;
            // 
            // txtTEDI
            // 
            this.txtTEDI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtTEDI, "txtTEDI");
            this.txtTEDI.Name = "txtTEDI";
            this.txtTEDI.ReadOnly = true;
            // 
            // txtEPT
            // 
            this.txtEPT.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtEPT, "txtEPT");
            this.txtEPT.Name = "txtEPT";
            this.txtEPT.ReadOnly = true;
            // 
            // txtPCV
            // 
            this.txtPCV.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtPCV, "txtPCV");
            this.txtPCV.Name = "txtPCV";
            this.txtPCV.ReadOnly = true;
            // 
            // txtEPI
            // 
            this.txtEPI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtEPI, "txtEPI");
            this.txtEPI.Name = "txtEPI";
            this.txtEPI.ReadOnly = true;
            // 
            // txtOEPI
            // 
            this.txtOEPI.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtOEPI, "txtOEPI");
            this.txtOEPI.Name = "txtOEPI";
            this.txtOEPI.ReadOnly = true;
            // 
            // txtReferenceAirtightness
            // 
            this.txtReferenceAirtightness.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReferenceAirtightness, "txtReferenceAirtightness");
            this.txtReferenceAirtightness.Name = "txtReferenceAirtightness";
            this.txtReferenceAirtightness.ReadOnly = true;
            // 
            // txtProposedAirtightness
            // 
            this.txtProposedAirtightness.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtProposedAirtightness, "txtProposedAirtightness");
            this.txtProposedAirtightness.Name = "txtProposedAirtightness";
            this.txtProposedAirtightness.ReadOnly = true;
            // 
            // txtReferencePCL
            // 
            this.txtReferencePCL.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReferencePCL, "txtReferencePCL");
            this.txtReferencePCL.Name = "txtReferencePCL";
            this.txtReferencePCL.ReadOnly = true;
            // 
            // txtProposedPCL
            // 
            this.txtProposedPCL.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtProposedPCL, "txtProposedPCL");
            this.txtProposedPCL.Name = "txtProposedPCL";
            this.txtProposedPCL.ReadOnly = true;
            // 
            // txtReferenceSHD
            // 
            this.txtReferenceSHD.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReferenceSHD, "txtReferenceSHD");
            this.txtReferenceSHD.Name = "txtReferenceSHD";
            this.txtReferenceSHD.ReadOnly = true;
            // 
            // txtProposedSHD
            // 
            this.txtProposedSHD.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtProposedSHD, "txtProposedSHD");
            this.txtProposedSHD.Name = "txtProposedSHD";
            this.txtProposedSHD.ReadOnly = true;
            // 
            // txtReferenceAEC
            // 
            this.txtReferenceAEC.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReferenceAEC, "txtReferenceAEC");
            this.txtReferenceAEC.Name = "txtReferenceAEC";
            this.txtReferenceAEC.ReadOnly = true;
            // 
            // txtProposedAEC
            // 
            this.txtProposedAEC.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtProposedAEC, "txtProposedAEC");
            this.txtProposedAEC.Name = "txtProposedAEC";
            this.txtProposedAEC.ReadOnly = true;
            // 
            // txtReferenceScope
            // 
            this.txtReferenceScope.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtReferenceScope, "txtReferenceScope");
            this.txtReferenceScope.Name = "txtReferenceScope";
            this.txtReferenceScope.ReadOnly = true;
            // 
            // txtProposedScope
            // 
            this.txtProposedScope.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtProposedScope, "txtProposedScope");
            this.txtProposedScope.Name = "txtProposedScope";
            this.txtProposedScope.ReadOnly = true;
            // 
            // lblReferenceHouse
            // 
            resources.ApplyResources(this.lblReferenceHouse, "lblReferenceHouse");
            this.lblReferenceHouse.Name = "lblReferenceHouse";
            // 
            // lblProposedHouse
            // 
            resources.ApplyResources(this.lblProposedHouse, "lblProposedHouse");
            this.lblProposedHouse.Name = "lblProposedHouse";
            // 
            // lblMEUI
            // 
            resources.ApplyResources(this.lblMEUI, "lblMEUI");
            this.lblMEUI.Name = "lblMEUI";
            // 
            // lblTEDI
            // 
            resources.ApplyResources(this.lblTEDI, "lblTEDI");
            this.lblTEDI.Name = "lblTEDI";
            // 
            // lblOCM
            // 
            resources.ApplyResources(this.lblOCM, "lblOCM");
            this.lblOCM.Name = "lblOCM";
            // 
            // lblEPT
            // 
            resources.ApplyResources(this.lblEPT, "lblEPT");
            this.lblEPT.Name = "lblEPT";
            // 
            // lblPCV
            // 
            resources.ApplyResources(this.lblPCV, "lblPCV");
            this.lblPCV.Name = "lblPCV";
            // 
            // lblEPI
            // 
            resources.ApplyResources(this.lblEPI, "lblEPI");
            this.lblEPI.Name = "lblEPI";
            // 
            // lblOEPI
            // 
            resources.ApplyResources(this.lblOEPI, "lblOEPI");
            this.lblOEPI.Name = "lblOEPI";
            // 
            // lblAirTightness
            // 
            resources.ApplyResources(this.lblAirTightness, "lblAirTightness");
            this.lblAirTightness.Name = "lblAirTightness";
            // 
            // lblPCL
            // 
            resources.ApplyResources(this.lblPCL, "lblPCL");
            this.lblPCL.Name = "lblPCL";
            // 
            // lblSHD
            // 
            resources.ApplyResources(this.lblSHD, "lblSHD");
            this.lblSHD.Name = "lblSHD";
            // 
            // lblAEC
            // 
            resources.ApplyResources(this.lblAEC, "lblAEC");
            this.lblAEC.Name = "lblAEC";
            // 
            // lblScope
            // 
            resources.ApplyResources(this.lblScope, "lblScope");
            this.lblScope.Name = "lblScope";
            // 
            // lblCode
            // 
            resources.ApplyResources(this.lblCode, "lblCode");
            this.lblCode.Name = "lblCode";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ErsResultsTabs);
            this.Name = "ErsResultsScreen";
            this.ErsResultsTabs.ResumeLayout(false);
            this.BaseTab.ResumeLayout(false);
            this.BaseTab.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.grpNet.ResumeLayout(false);
            this.grpNet.PerformLayout();
            this.grpGross.ResumeLayout(false);
            this.grpGross.PerformLayout();
            this.UpgradeTab.ResumeLayout(false);
            this.UpgradeTab.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.grpNetSavings.ResumeLayout(false);
            this.grpNetSavings.PerformLayout();
            this.grpNetUG.ResumeLayout(false);
            this.grpNetUG.PerformLayout();
            this.grpGrossUG.ResumeLayout(false);
            this.grpGrossUG.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.Advanced.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.grpEnergyStar.ResumeLayout(false);
            this.grpEnergyStar.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grpSpaceDhwADV.ResumeLayout(false);
            this.grpSpaceDhwADV.PerformLayout();
            this.CodeCompliance.ResumeLayout(false);
            this.CodeCompliance.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

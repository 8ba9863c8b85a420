/*
 * Shows a tabbed editor for the options held in ErsOptions of an OnProgram. DataBind casts the
 * program, binds the main-tab checkboxes, fills and selects the remote community list, then calls
 * one binding method per tab, so each edit is written straight into the matching part of
 * ErsOptions. Five checkboxes on the main tab add or remove their tabs, and the tab strip's
 * ControlAdded and ControlRemoved handlers clear a tab's bindings and, for those five tabs, bind
 * them again to the current options. Validating handlers replace an out-of-range number with a
 * suggested bound and keep focus in the box until the entry is accepted. The lighting list is not
 * bound: it is swapped by hand between a standard list and an ENERGY STAR list, with the
 * selectedLight field, Helper.Source and Helper.ResultsShown mapping the stored code to an index,
 * while the static commname carries the last community choice from one screen instance to the next
 * DataBind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.ERS.Options;
using ca.pelleria.gc.VELVARIX.ONrh.Programs;
using ca.pelleria.gc.VELVARIX.ONrh.Resources;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using H2kResources = ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Members used here without a declaration, such as programInstance, Units, BuildingType and
    /// ClientRegion, come from the base classes. The event handlers cast programInstance to
    /// OnProgram, so they assume DataBind has already bound a program.
    /// </summary>
    public class ErsOptionsScreen : BaseScreen
    {
        /// <summary>
        /// Lighting code parsed from ReducedOperatingConditions.Lighting.Code. ROCDataBinding and
        /// chkEnergyStar_CheckedChanged each parse it again before they use it, and a code that
        /// does not parse leaves it at 0, because TryParse writes 0 on failure.
        /// </summary>
        private int selectedLight;
        /// <summary>
        /// Public and static, so one value is shared by every instance of this screen and by any
        /// code outside it.
        /// </summary>
        public static string commname;
        #region -- Windows Form Controls -----------------------------------------------

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The pages this control holds decide which option tabs are visible. Adding or removing a
        /// page fires ControlAdded or ControlRemoved, where bindings are cleared and restored.
        /// </summary>
        private TabControl tabsERS;
        private TabPage tabHOC;
        private Label lblOccupants;
        private GroupBox grpThermostat;
        private Label lblDegreesCooling;
        private Label lblDegreesNighttime;
        private Label lblDegreesDaytime;
        private TextBox txtCooling;
        private Label lblCooling;
        private TextBox txtNighttime;
        private Label lblNighttime;
        private TextBox txtDaytime;
        private Label lblDaytime;
        private TextBox txtOccupants;
        private TabPage tabROC;
        private Label lblCoolingMonths;
        private TextBox txtCoolingMonths;
        private Label lbl5YearsOld;
        private CheckBox chk5YearsOld;
        private CheckBox chkClothesWasher;
        private CheckBox chkBulbs;
        private TabPage tabElectrical;
        private GroupBox grpAppliances;
        private Label lblDryer;
        private Label lblLighting;
        private CheckBox chkDishesEnergystar;
        private CheckBox chkCloathesEnergystar;
        private TextBox txtRange;
        private Label lblRange;
        private TextBox txtRefrigerator;
        private Label lblRefrigerator;
        private TextBox txtDishwasher;
        private Label lblDishwasher;
        private TextBox txtWasher;
        private Label lblWasher;
        private TextBox txtDryer;
        private GroupBox grpHotWater;
        private CheckBox chkFaucets;
        private CheckBox chkShowers;
        private GroupBox grpAirConditioning;
        private TextBox txtUnitCount;
        private TextBox txtEnergyStarCount;
        private Label lblEnergyStarCount;
        private Label lblUnitCount;
        private CheckBox chkTub;
        private CheckBox chkGarage;
        private CheckBox chkMixedUse;
        private CheckBox chkPool;
        private CheckBox chkLighting;
        private CheckBox chkDeIcing;
        private CheckBox chkPortablAC;
        private TabPage tabMain;
        private TabPage tabWater;
        private TabPage tabHouse;
        private NumericUpDown numToiletsBase;
        private Label lblBaseToilets;
        private CheckBox chkGeneration;
        private CheckBox chkHOC;
        private CheckBox chkROC;
        private CheckBox chkHouse;
        private CheckBox chkWater;
        private CheckBox chkElectrical;
        private GroupBox groupHeatPump;
        private RadioButton radioHPStandPerfLevel;
        private RadioButton radioHPHeatLoadToType1;
        private GroupBox groupBoxToilets;
        private Label lblUpgradeToilets;
        private NumericUpDown numToiletsUpgrade;
        private TabPage tabComments;
        private TextBox txtDoors;
        private Label lblDoors;
        private TextBox txtExposedFloors;
        private Label lblExposedFloors;
        private TextBox txtCeilings;
        private Label lblCeilings;
        private TextBox txtMainWalls;
        private Label lblMainWalls;
        private TextBox txtAirSeal;
        private Label lblAirSeal;
        private TextBox txtRenewables;
        private Label lblRenewables;
        private TextBox txtCoolingSystem;
        private Label lblCoolingSystem;
        private TextBox txtHeatingSystem;
        private Label lblHeatingSystem;
        private TextBox txtHotWaterSystem;
        private Label lblHotWaterSystem;
        private TextBox txtVentilationSystem;
        private Label lblVentilationSystem;
        private TextBox txtAdditionalComments;
        private Label lblAdditionalComments;
        private TextBox txtWaterConservation;
        private Label lblWaterConservation;
        /// <summary>
        /// Each details button's name ends in its row number, which btnDetails_Click parses, so
        /// renaming a button changes the comment it opens.
        /// </summary>
        private Button btnDetails1;
        private Button btnDetails2;
        private Button btnDetails14;
        private Button btnDetails13;
        private Button btnDetails12;
        private Button btnDetails11;
        private Button btnDetails10;
        private Button btnDetails9;
        private Button btnDetails8;
        private Button btnDetails7;
        private Button btnDetails5;
        private Button btnDetails3;
        private Button btnDetails6;
        private TextBox txtWindows;
        private Label lblWindows;
        private Button btnDetails4;
        private TextBox txtCeilingsCathedral;
        private Label lblCeilingsCathedral;
        private Button btnDetails15;
        private TextBox txtFoundation;
        private Label lblFoundation;
        private GroupBox grpFenestration;
        private CheckBox chkNeutralWin;
        private Label lblUserHDD;
        private TextBox txtUserHDD;
        private GroupBox grpUserPartyWall;
        private TextBox txtAreaAgPw;
        private TextBox txtAreaBgPw;
        private Label lblAreaBgPw;
        private Label lblArea;
        private Label lblAreaUnitBg;
        private Label lblAreaUnitAg;
        private Label lblVermiculite;
        private ComboBox cbxVermiculite;
        private Label lblDryerUnits;
        private Label lblRangeUnits;
        private Label lblRefrigeratorUnits;
        private Label lblDishwasherUnits;
        private Label lblWasherUnits;
        private CheckBox chkUnheatedGarage;
        private CheckBox chkFitnessRoom;
        private CheckBox chkElevator;
        private CheckBox chkOutdoorGas;
        private CheckBox chkEVChargingStation;
        private CheckBox chkSnowmeltSystem;
        private CheckBox chkCommonSpace;
        private CheckBox chkEnergyStar;
        private CheckBox chkRefrigeratorEnergyStar;
        private CheckBox chkDryerEnergyStar;
        /// <summary>
        /// Filled and selected in code rather than bound. Its items are replaced whenever
        /// chkEnergyStar changes, so the same index means different options in the two lists.
        /// </summary>
        private ComboBox cbxLighting;
        private Label lblUserHDDUnit;
        private TabPage tabGreener;
        private CheckBox chkBSI;
        private CheckBox chkWP;
        private CheckBox chkMPC;
        private CheckBox chkRoofingMembrane;
        private CheckBox chkMR10CEF;
        private CheckBox chkRemoteCommunities;
        private ComboBox cbxCommunity;
        private Label lblCommunity;
        private CheckBox chkSumpPump;
        private CheckBox chkBackwater;
        private TextBox txtEvaluationCost;
        private Label lblEvaluationCost;
        private CheckBox chkSmartThermostats;
        private CheckBox chkGreenerHomesTab;
        private Label lblEvaluationCostUnit;
        private TextBox txtEVCharger;
        private Label lblEVCharger;
        private CheckBox chkElecPanelUpgraded;

        #endregion Windows Form Controls

        /// <summary>
        /// InitializeComponent must run before LoadLabels, which writes resource text into the
        /// controls it creates and gives cbxVermiculite its items. No data is bound until DataBind.
        /// </summary>
        public ErsOptionsScreen()
        {
            InitializeComponent();
            LoadLabels();
        }

        /// <summary>
        /// Bindings are added here, not replaced. A second call on the same instance would bind the
        /// same control properties again, which the WinForms binding collection rejects with an
        /// exception, and it would also add the community names a second time. The cast throws
        /// InvalidCastException when the program is not an OnProgram.
        /// </summary>
        public override void DataBind(IProgram programInstance)
        {
            base.DataBind(programInstance);
            var program = (OnProgram)programInstance;

            // Every binding uses OnPropertyChanged so the data object updates on each edit instead
            // of only when the control loses focus.
            chkHOC.DataBindings.Add("Checked", program.ErsOptions.Main, "ApplyHouseholdOperatingConditions", true, DataSourceUpdateMode.OnPropertyChanged);
            // chkROC, chkElectrical, chkWater and chkHouse, like chkHOC above, remove their tab
            // through CheckedChanged when a stored false clears the box. chkGreenerHomesTab's
            // handler is empty, so tabGreener stays in either case.
            chkROC.DataBindings.Add("Checked", program.ErsOptions.Main, "ApplyReducedOperatingConditions", true, DataSourceUpdateMode.OnPropertyChanged);
            chkElectrical.DataBindings.Add("Checked", program.ErsOptions.Main, "AtypicalElectricalLoads", true, DataSourceUpdateMode.OnPropertyChanged);
            chkWater.DataBindings.Add("Checked", program.ErsOptions.Main, "WaterConservation", true, DataSourceUpdateMode.OnPropertyChanged);
            chkHouse.DataBindings.Add("Checked", program.ErsOptions.Main, "ReferenceHouse", true, DataSourceUpdateMode.OnPropertyChanged);
            chkGreenerHomesTab.DataBindings.Add("Checked", program.ErsOptions.Main, "GreenerHomesTab", true, DataSourceUpdateMode.OnPropertyChanged);
            // The vermiculite list is filled in LoadLabels, which the constructor runs before
            // DataBind, so the items exist when SelectedIndex is bound.
            cbxVermiculite.DataBindings.Add("SelectedIndex", program.ErsOptions.Main.Vermiculite, "CodeAsString", true, DataSourceUpdateMode.OnPropertyChanged);

            // No range check is attached to this box, unlike the numeric fields on the other tabs.
            txtEvaluationCost.DataBindings.Add("Text", program.ErsOptions.Main, "EvaluationCostString", true, DataSourceUpdateMode.OnPropertyChanged);
            // When the stored value checks this box, chkRemoteCommunities_CheckedChanged makes the
            // community label and list visible; the designer starts them hidden.
            chkRemoteCommunities.DataBindings.Add("Checked", program.ErsOptions.Main, "RemoteCommunities", true, DataSourceUpdateMode.OnPropertyChanged);
          
            // A valid client region narrows the list to that province or territory; otherwise
            // every community is offered.
            string[] allcommunitynames = ProvinceOrTerritory.IsValidName(ClientRegion) ? H2kResources.RemoteCommunity.CERRCByProvinceOrTerritory(ProvinceOrTerritory.GetByName(ClientRegion)) : H2kResources.RemoteCommunity.CERRCAll();
            // "N/A" always sits at index 0, so every real community is shifted by one; that is why
            // the matches below select i + 1.
            cbxCommunity.Items.Insert(0, "N/A");
            // Adding the names after the insert keeps N/A first. With three regional names, the
            // items become N/A followed by those names at indexes 1 to 3.
            cbxCommunity.Items.AddRange(allcommunitynames);
            if (allcommunitynames.Length > 0)
            {
                // The loop does not stop at a match, so if a name occurs twice, the later index is
                // the one left selected.
                for (int i = 0; i < allcommunitynames.Length; i++)
                {
                    // A community already stored in the file wins; the static commname, the last
                    // selection made on any instance of this screen, is only used when the file
                    // has none, and is then also written into the file.
                    if (program.ErsOptions.Main.Community != null)
                    {
                        // A stored community that is not in this list, for example one missing
                        // from the narrowed regional list, matches nothing here and is replaced by
                        // N/A below.
                        if (allcommunitynames[i] == program.ErsOptions.Main.Community)
                        {
                            cbxCommunity.SelectedIndex = i + 1;
                        }
                    }
                    else if (allcommunitynames[i] == commname)
                    {
                        // Community is written before the index changes. The index change fires
                        // cbxCommunity_SelectedIndexChanged, which stores the same name back into
                        // commname.
                        program.ErsOptions.Main.Community = commname;
                        cbxCommunity.SelectedIndex = i + 1;
                    }

                }
                // No match leaves the index at -1; falling back to "N/A" also stores "N/A" as the
                // community so the file and the list agree.
                if (cbxCommunity.SelectedIndex < 0)
                {
                    cbxCommunity.SelectedIndex = 0;
                    // SelectedItem is the N/A entry here, so Community becomes the text N/A rather
                    // than null.
                    program.ErsOptions.Main.Community = cbxCommunity.SelectedItem.ToString();
                }
            }
            else
            {
                // With no communities the list is rebuilt to hold just "N/A" and the stored
                // community is left as it is.
                cbxCommunity.Items.Clear();
                cbxCommunity.Items.Add("N/A");
                // Moving the index from -1 to 0 fires cbxCommunity_SelectedIndexChanged, so
                // commname also becomes N/A for the next DataBind.
                cbxCommunity.SelectedIndex = 0;
            }
           
            // These run after the main options are bound; each one binds the controls of a single
            // tab to its own part of the options.
            HOCDataBinding(program);
            ROCDataBinding(program);
            ATypicalDataBinding(program);
            WaterConservationDataBinding(program);
            ReferenceHouseDataBinding(program);
            // tabComments and tabGreener have no handler that removes them, and
            // tabsERS_ControlAdded has no branch for them, so these two calls are their only
            // binding.
            RURCommentDataBinding(program);
            GreenerHomesBinding(program);
            
        }

        /// <summary>
        /// Called from DataBind and again from tabsERS_ControlAdded when tabHOC comes back. The
        /// second call works only because ControlAdded clears the tab's bindings first, since a
        /// control property can be bound only once.
        /// </summary>
        private void HOCDataBinding(OnProgram ers)
        {
            // txtOccupants and txtCoolingMonths have Validating range checks, with limits of 0 to
            // 27 and 0 to 12. A stored value outside those limits is corrected only when focus
            // leaves the box, not when it is loaded.
            txtOccupants.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions, "NumberOfOccupants", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCoolingMonths.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions, "CoolingSeasonMonths", true, DataSourceUpdateMode.OnPropertyChanged);
            chkClothesWasher.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "IsClothesWasherEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);
            chkBulbs.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "IsLightingEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);
            chk5YearsOld.DataBindings.Add("Checked", ers.ErsOptions.HouseholdOperatingConditions, "AreAppliancesEnergySaver", true, DataSourceUpdateMode.OnPropertyChanged);

            // The thermostat boxes bind to Fahrenheit properties for imperial display, so the same
            // text box always shows and stores the displayed unit and the range checks convert
            // their limits to match.
            if (Units == unit_classes.Metric)
            {
                txtDaytime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingDaytime", true, DataSourceUpdateMode.OnPropertyChanged);
                txtNighttime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingNighttime", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCooling.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "Cooling", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                txtDaytime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingDaytimeInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
                txtNighttime.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "HeatingNighttimeInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
                txtCooling.DataBindings.Add("Text", ers.ErsOptions.HouseholdOperatingConditions.Thermostat, "CoolingInFahrenheit", true, DataSourceUpdateMode.OnPropertyChanged);
            }
        }
        /// <summary>
        /// All fifteen comment boxes on tabComments are bound here. btnDetails_Click edits these
        /// same boxes, and its changes reach RURComments through these bindings because they update
        /// on every text change.
        /// </summary>
        private void RURCommentDataBinding(OnProgram ers)
        {
            txtAirSeal.DataBindings.Add("Text", ers.ErsOptions.RURComments, "AirSeal", true, DataSourceUpdateMode.OnPropertyChanged);
            txtMainWalls.DataBindings.Add("Text", ers.ErsOptions.RURComments, "MainWalls", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCeilings.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Ceilings", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCeilingsCathedral.DataBindings.Add("Text", ers.ErsOptions.RURComments, "CeilingsCathedral", true, DataSourceUpdateMode.OnPropertyChanged);
            txtExposedFloors.DataBindings.Add("Text", ers.ErsOptions.RURComments, "ExposedFloors", true, DataSourceUpdateMode.OnPropertyChanged);
            txtFoundation.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Foundation", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWindows.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Windows", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDoors.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Doors", true, DataSourceUpdateMode.OnPropertyChanged);
            txtVentilationSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "VentilationSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtHotWaterSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "HotWaterSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtHeatingSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "HeatingSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtCoolingSystem.DataBindings.Add("Text", ers.ErsOptions.RURComments, "CoolingSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            txtRenewables.DataBindings.Add("Text", ers.ErsOptions.RURComments, "Renewables", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWaterConservation.DataBindings.Add("Text", ers.ErsOptions.RURComments, "WaterConservation", true, DataSourceUpdateMode.OnPropertyChanged);
            txtAdditionalComments.DataBindings.Add("Text", ers.ErsOptions.RURComments, "AdditionalComments", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        private void ReferenceHouseDataBinding(OnProgram ers)
        {
            chkGeneration.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "IncludeGeneration", true, DataSourceUpdateMode.OnPropertyChanged);
            // Both radio buttons sit in groupHeatPump, so checking one, by the user or through a
            // binding, unchecks the other, and each change is written back to its own flag.
            radioHPHeatLoadToType1.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "HPLoadToType1", true, DataSourceUpdateMode.OnPropertyChanged);
            radioHPStandPerfLevel.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "HPStandPerfLevel", true, DataSourceUpdateMode.OnPropertyChanged);
            chkNeutralWin.DataBindings.Add("Checked", ers.ErsOptions.ReferenceHouse, "NeutraliseFenestration", true, DataSourceUpdateMode.OnPropertyChanged);
            // userHDD is bound the same way in metric and imperial, with no unit conversion.
            txtUserHDD.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "userHDD", true, DataSourceUpdateMode.OnPropertyChanged);
            // Party wall areas bind to square-foot properties for imperial display in the same way
            // as the thermostat.
            if (Units == unit_classes.Metric)
            {
                txtAreaAgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaAgPw", true, DataSourceUpdateMode.OnPropertyChanged);
                txtAreaBgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaBgPw", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                txtAreaAgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaAgPwInFt2", true, DataSourceUpdateMode.OnPropertyChanged);
                txtAreaBgPw.DataBindings.Add("Text", ers.ErsOptions.ReferenceHouse, "areaBgPwInFt2", true, DataSourceUpdateMode.OnPropertyChanged);
            }
            // Index 0 is the single Text binding just added, so the format applies to whichever
            // unit was chosen; the pattern shows up to four decimals and drops trailing zeros, so
            // 12.5 displays as "12.5".
            txtAreaAgPw.DataBindings[0].FormatString = "0.####"; //Need 4 decimal places
            txtAreaBgPw.DataBindings[0].FormatString = "0.####"; //Need 4 decimal places
        }
        /// <summary>
        /// The designer gives both spinners a maximum of 10 and the default minimum of 0, so a
        /// bound count must fall between 0 and 10 to be shown.
        /// </summary>
        private void WaterConservationDataBinding(OnProgram ers)
        {
            numToiletsBase.DataBindings.Add("Value", ers.ErsOptions.WaterConservation, "LowFlushToilets", true, DataSourceUpdateMode.OnPropertyChanged);
            numToiletsUpgrade.DataBindings.Add("Value", ers.ErsOptions.WaterConservation, "LowFlushToiletsUpgrade", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Of these boxes, only the room air conditioner box has its own handler. When its bound
        /// value checks it, chkPortablAC_CheckedChanged enables the two count boxes.
        /// </summary>
        private void ATypicalDataBinding(OnProgram ers)
        {
            chkDeIcing.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "DeIcingCables", true, DataSourceUpdateMode.OnPropertyChanged);
            chkEVChargingStation.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "EvChargingStation", true, DataSourceUpdateMode.OnPropertyChanged);
            chkGarage.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "HeatedGarage", true, DataSourceUpdateMode.OnPropertyChanged);
            chkTub.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "HotTub", true, DataSourceUpdateMode.OnPropertyChanged);
            chkLighting.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "ExteriorLighting", true, DataSourceUpdateMode.OnPropertyChanged);
            chkOutdoorGas.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "OutdoorGasAppliances", true, DataSourceUpdateMode.OnPropertyChanged);
            chkPool.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "Pool", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMixedUse.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "MixedUse", true, DataSourceUpdateMode.OnPropertyChanged);
            chkPortablAC.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "PortableAirConditioning", true, DataSourceUpdateMode.OnPropertyChanged);
            // The two counts are bound as text. Their 0 to 25 range checks and CheckTotal run only
            // when focus leaves one of the boxes.
            txtUnitCount.DataBindings.Add("Text", ers.ErsOptions.AtypicalElectricalLoads, "TotalUnits", true, DataSourceUpdateMode.OnPropertyChanged);
            txtEnergyStarCount.DataBindings.Add("Text", ers.ErsOptions.AtypicalElectricalLoads, "EnergyStarUnits", true, DataSourceUpdateMode.OnPropertyChanged);
            // The five boxes from CommonSpace to UnheatedGarage are bound for every building type.
            // ErsOptionsScreen_Load only hides them, so their stored values are left as they are
            // for a single dwelling.
            chkCommonSpace.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "CommonSpace", true, DataSourceUpdateMode.OnPropertyChanged);
            chkElevator.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "Elevator", true, DataSourceUpdateMode.OnPropertyChanged);
            chkFitnessRoom.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "FitnessRoom", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSnowmeltSystem.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "SnowmeltSystem", true, DataSourceUpdateMode.OnPropertyChanged);
            chkUnheatedGarage.DataBindings.Add("Checked", ers.ErsOptions.AtypicalElectricalLoads, "UnheatedGarage", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Lighting is set by hand rather than bound, and its selected index is chosen here from
        /// the stored code and from Helper.ResultsShown and Helper.Source.
        /// </summary>
        private void ROCDataBinding(OnProgram ers)
        {
            /* To avoid multiple capture of user entered values,
              corresponding value of combobox selected/calculated, instead of 
              using funtionalty provided by automatic binding.*/
            Int32.TryParse(ers.ErsOptions.ReducedOperatingConditions.Lighting.Code, out selectedLight);
            // Only after an ENERGY STAR choice has set Helper.ResultsShown does a stored code of 0 or 1
            // select the next item up in the standard list; the flag is cleared so this happens
            // once.
            if (Helper.ResultsShown && Helper.Source == "ES" && selectedLight == 0)
            {
                // Assigning a DataSource rebuilds the item list and moves the selection, which is
                // why the index is always set after it.
                cbxLighting.DataSource = Resources.Labels.cbxLighting.Split(';');
                /* Greener Home
                 * Selected item set to defined value as in the case
                when value of ENERGY STAR New House is set, first time Labels label is set and combo box with all three options appear (last one as selected))*/
                cbxLighting.SelectedIndex = 1;
                // With the flag cleared, a later rebinding, such as when tabROC is added back,
                // takes the else branch and uses the code directly, so a code of 0 then selects
                // index 0.
                Helper.ResultsShown = false;
            }
            else if (Helper.ResultsShown && Helper.Source == "ES" && selectedLight == 1)
            {
                cbxLighting.DataSource = Resources.Labels.cbxLighting.Split(';');
                /* Greener Home
                 * Selected item set to defined value as in the case
                when value of ENERGY STAR New House is set, first time Labels label is set and combo box with all three options appear (last one as selected))*/
                cbxLighting.SelectedIndex = 2;
                Helper.ResultsShown = false;
            }
            else
            {
                // The usual path: the stored code is used directly as the index into the standard
                // lighting list; a code that does not parse gives index 0.
                int selectedInd = 0;
                Int32.TryParse(ers.ErsOptions.ReducedOperatingConditions.Lighting.Code, out selectedInd);
                cbxLighting.DataSource = Resources.Labels.cbxLighting.Split(';');
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so
                // Lighting is not rewritten here. A code larger than the last index, such as 5
                // with a list of three items, makes the setter throw ArgumentOutOfRangeException.
                cbxLighting.SelectedIndex = selectedInd;
            }

            //reading values on captured using user set values on the fly.
            //storing values in file
            txtDryer.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "ClothesDryer", true, DataSourceUpdateMode.OnPropertyChanged);
            txtWasher.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "ClothesWasher", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDishwasher.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "DishWasher", true, DataSourceUpdateMode.OnPropertyChanged);
            txtRefrigerator.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "Refrigerator", true, DataSourceUpdateMode.OnPropertyChanged);
            // txtRange is bound like the other boxes, but chkEnergyStar_CheckedChanged can
            // overwrite its text with 565, and the binding then carries that value into
            // ApplianceConsumption.Range.
            txtRange.DataBindings.Add("Text", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "Range", true, DataSourceUpdateMode.OnPropertyChanged);
            chkCloathesEnergystar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsClothesWasherEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkDishesEnergystar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsDishWasherEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkDryerEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsClothesDryerEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkRefrigeratorEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.ApplianceConsumption, "IsRefrigeratorEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
            chkFaucets.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.HotWater, "AreFaucetsReducedRate", true, DataSourceUpdateMode.OnPropertyChanged);
            chkShowers.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions.HotWater, "AreShowerHeadsReducedRate", true, DataSourceUpdateMode.OnPropertyChanged);
            // chkEnergyStar is bound last, after the standard lighting list is in place. When its
            // stored value checks the box, chkEnergyStar_CheckedChanged swaps in the ENERGY STAR
            // list and sets txtRange to 565.
            chkEnergyStar.DataBindings.Add("Checked", ers.ErsOptions.ReducedOperatingConditions, "IsEnergyStar", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        private void GreenerHomesBinding(OnProgram onRH)
        {
            chkBSI.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "BasementSlabInsulated", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMPC.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "MoistureProofCrawlSpace", true, DataSourceUpdateMode.OnPropertyChanged);
            chkWP.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "Waterproofing", true, DataSourceUpdateMode.OnPropertyChanged);
            chkRoofingMembrane.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "RoofingMembrane", true, DataSourceUpdateMode.OnPropertyChanged);
            chkMR10CEF.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "MinR10ContinuousExposedFloors", true, DataSourceUpdateMode.OnPropertyChanged);
            chkBackwater.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "BackwaterValve", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSumpPump.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "SumpPump", true, DataSourceUpdateMode.OnPropertyChanged);
            chkSmartThermostats.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "SmartThermostats", true, DataSourceUpdateMode.OnPropertyChanged);
            // txtEVCharger edits a string form of the charger value, as txtEvaluationCost does on
            // the main tab, and no range check is attached.
            txtEVCharger.DataBindings.Add("Text", onRH.ErsOptions.GreenerHomes, "EVChargerString", true, DataSourceUpdateMode.OnPropertyChanged);
            chkElecPanelUpgraded.DataBindings.Add("Checked", onRH.ErsOptions.GreenerHomes, "ElecPanelUpgraded", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Called from the constructor, so the text follows the UI language in effect when the
        /// screen is created. Calling it again would also reassign cbxVermiculite's DataSource,
        /// which rebuilds that list and moves its selection.
        /// </summary>
        public void LoadLabels()
        {
 
            tabMain.Text = Resources.Labels.tabMain;
            chkHOC.Text = Resources.Labels.chkHOC;
            chkROC.Text = Resources.Labels.chkROC;
            chkElectrical.Text = Resources.Labels.chkElectrical;
            // Several checkboxes share a resource string with the tab they control: chkWater with
            // tabWater, chkHouse with tabHouse, and chkElectrical with tabElectrical. Each box
            // therefore reads exactly like its tab.
            chkWater.Text = Resources.Labels.tabWater;
            chkHouse.Text = Resources.Labels.chkHouse;
            chkGreenerHomesTab.Text = Resources.Labels.chkGreener;

            lblVermiculite.Text = Resources.Labels.lblVermiculite;
            // Each semicolon-separated entry becomes one item, in order, so a resource text with
            // three entries gives indexes 0 to 2. That index is what DataBind ties to
            // Vermiculite.CodeAsString and what OnKillFocus tests against 0.
            cbxVermiculite.DataSource = Resources.Labels.cbxVermiculite.Split(';');

            tabHOC.Text = Resources.Labels.tabHOC;
            lblOccupants.Text = Resources.Labels.lblOccupants;
            lblDaytime.Text = Resources.Labels.lblDaytime;
            lblNighttime.Text = Resources.Labels.lblNighttime;
            lblCooling.Text = Resources.Labels.lblCooling;
            lblCoolingMonths.Text = Resources.Labels.lblCoolingMonths;
            chkClothesWasher.Text = Resources.Labels.chkClothesWasher;
            chkBulbs.Text = Resources.Labels.chkBulbs;
            chk5YearsOld.Text = Resources.Labels.chk5YearsOld;
            lbl5YearsOld.Text = Resources.Labels.lbl5YearsOld;
            grpThermostat.Text = Resources.Labels.grpThermostat;

            tabROC.Text = Resources.Labels.tabROC;
            lblLighting.Text = Resources.Labels.lblLighting;
            grpAppliances.Text = Resources.Labels.grpAppliances;
            lblDryer.Text = Resources.Labels.lblDryer;
            lblWasher.Text = Resources.Labels.lblWasher;
            lblDishwasher.Text = Resources.Labels.lblDishwasher;
            lblRefrigerator.Text = Resources.Labels.lblRefrigerator;
            lblRange.Text = Resources.Labels.lblRange;
            chkCloathesEnergystar.Text = Resources.Labels.chkCloathesEnergystar;
            chkDishesEnergystar.Text = Resources.Labels.chkDishesEnergystar;
            chkDryerEnergyStar.Text = Resources.Labels.chkDryerEnergyStar;
            chkRefrigeratorEnergyStar.Text = Resources.Labels.chkRefrigeratorEnergyStar;
            grpHotWater.Text = Resources.Labels.grpHotWater;
            chkShowers.Text = Resources.Labels.chkShowers;
            chkFaucets.Text = Resources.Labels.chkFaucets;
            chkEnergyStar.Text = Resources.Labels.chkEnergyStar;

            tabElectrical.Text = Resources.Labels.chkElectrical;
            chkDeIcing.Text = Resources.Labels.chkDeIcing;
            chkEVChargingStation.Text = Resources.Labels.chkEVChargingStation;
            chkGarage.Text = Resources.Labels.chkGarage;
            chkMixedUse.Text = Resources.Labels.chkMixedUse;
            chkOutdoorGas.Text = Resources.Labels.chkOutdoorGas;
            chkPool.Text = Resources.Labels.chkPool;
            chkLighting.Text = Resources.Labels.chkLighting;
            chkTub.Text = Resources.Labels.chkTub;
            chkMixedUse.Text = Resources.Labels.chkMixedUse;
            chkPortablAC.Text = Resources.Labels.chkPortablAC;
            lblUnitCount.Text = Resources.Labels.lblUnitCount;
            lblEnergyStarCount.Text = Resources.Labels.lblEnergyStarCount;
            chkCommonSpace.Text = Resources.Labels.chkCommonSpace;
            chkElevator.Text = Resources.Labels.chkElevator;
            chkFitnessRoom.Text = Resources.Labels.chkFitnessRoom;
            chkSnowmeltSystem.Text = Resources.Labels.chkSnowmeltSystem;
            chkUnheatedGarage.Text = Resources.Labels.chkUnheatedGarage;

            tabWater.Text = Resources.Labels.tabWater;
            groupBoxToilets.Text = Resources.Labels.lblToilets;
            lblBaseToilets.Text = Resources.Labels.lblBaseToilets;
            lblUpgradeToilets.Text = Resources.Labels.lblUpgradeToilets;

            tabHouse.Text = Resources.Labels.chkHouse;
            chkGeneration.Text = Resources.Labels.chkGeneration;
            groupHeatPump.Text = Resources.Labels.groupHeatPump;
            radioHPHeatLoadToType1.Text = Resources.Labels.radioHPHeatLoadToType1;
            radioHPStandPerfLevel.Text = Resources.Labels.radioHPStandPerfLevel;

            tabComments.Text = Resources.Labels.tabComments;
            lblAirSeal.Text = Resources.Labels.lblAirSeal;
            lblMainWalls.Text = Resources.Labels.lblMainWalls;
            lblCeilings.Text = Resources.Labels.lblCeilings;
            lblCeilingsCathedral.Text = Resources.Labels.lblCeilingsCathedral;
            lblExposedFloors.Text = Resources.Labels.lblExposedFloors;
            lblFoundation.Text = Resources.Labels.lblFoundation;
            lblDoors.Text = Resources.Labels.lblDoors;
            lblWindows.Text = Resources.Labels.lblWindows;
            lblVentilationSystem.Text = Resources.Labels.lblVentilationSystem;
            lblHotWaterSystem.Text = Resources.Labels.lblHotWaterSystem;
            lblHeatingSystem.Text = Resources.Labels.lblHeatingSystem;
            lblCoolingSystem.Text = Resources.Labels.lblCoolingSystem;
            lblRenewables.Text = Resources.Labels.lblRenewables;
            lblWaterConservation.Text = Resources.Labels.lblWaterConservation;
            lblAdditionalComments.Text = Resources.Labels.lblAdditionalComments;
            
            grpFenestration.Text = Resources.Labels.grpFenestration;
            grpUserPartyWall.Text = Resources.Labels.grpUserPartyWall;
            lblAreaBgPw.Text = Resources.Labels.lblAreaBgPw;
            lblArea.Text = Resources.Labels.lblArea;
            lblUserHDD.Text = Resources.Labels.lblUserHDD;
            lblUserHDDUnit.Text = Resources.Labels.lblUserHDDUnit;

             
           
            tabGreener.Text = Resources.Labels.tabGreener;
            chkBSI.Text = Resources.Labels.chkBSI;
            chkMPC.Text = Resources.Labels.chkMPC;
            chkWP.Text = Resources.Labels.chkWP;
            chkRoofingMembrane.Text = Resources.Labels.chkRoofingMembrane;
            chkMR10CEF.Text = Resources.Labels.chkMR10CEF;
            chkRemoteCommunities.Text = Resources.Labels.chkRemoteCommunities;
            lblCommunity.Text = Resources.Labels.lblCommunity;
            chkBackwater.Text = Resources.Labels.chkBackwater;
            chkSumpPump.Text = Resources.Labels.chkSumpPump;
            chkSmartThermostats.Text = Resources.Labels.chkSmartThermostats;
            lblEvaluationCost.Text = Resources.Labels.lblEvaluationCost;
            // In French the cost unit label is moved to another fixed position; the English
            // position comes from the designer.
            if (Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo)
            {
                lblEvaluationCostUnit.Location = new Point(631, 151);
            }

            lblEVCharger.Text = Resources.Labels.lblEVCharger;
            chkElecPanelUpgraded.Text = Resources.Labels.chkElecPanelUpgraded;
        }
        /// <summary>
        /// Index 0 of the vermiculite list triggers a warning when the screen loses focus; leaving
        /// is not blocked.
        /// </summary>
        public override void OnKillFocus()
        {
            // Because SelectedIndex is bound to Vermiculite.CodeAsString, index 0 here is the
            // first entry of the resource list. The message appears each time focus leaves while
            // that entry stays selected.
            if (cbxVermiculite.SelectedIndex == 0)
            {
                MessageBox.Show(ErrorMessages.InvalidVermiculite);
            }
        }
        #region ---- Validation ----------------------------------------------------------

        private void txtUSerHDD_Validating(object sender, CancelEventArgs e)
        {
            // Limits of 1500 to 15000 with suggestions of 1700 to 12000: entering 1000 writes
            // 1700, and entering 20000 writes 12000.
            e.Cancel = !DoRangeCheck(txtUserHDD, 1500, 15000, 1700, 12000);
        }

        private void txtOccupants_Validating(object sender, CancelEventArgs e)
        {
            // The comparisons are strict, so 0 and 27 themselves pass unchanged.
            e.Cancel = !DoRangeCheck(txtOccupants, 0, 27, 3, 9);
        }

        private void txtDaytime_Validating(object sender, CancelEventArgs e)
        {
            // In metric, 35 becomes the suggested maximum 23 and 5 becomes 18. In imperial, all
            // four numbers are converted first.
            e.Cancel = !DoRangeCheck(txtDaytime, 10, 30, 18, 23, eConversionType.TemperatureCelsius);
        }

        private void txtNighttime_Validating(object sender, CancelEventArgs e)
        {
            // In metric, 5 becomes 16 and 31 becomes 21.
            e.Cancel = !DoRangeCheck(txtNighttime, 10, 30, 16, 21, eConversionType.TemperatureCelsius);
        }

        private void txtCooling_Validating(object sender, CancelEventArgs e)
        {
            // Cooling has a higher floor than heating: in metric, 12 becomes 20, while 30 itself
            // passes.
            e.Cancel = !DoRangeCheck(txtCooling, 15, 30, 20, 30, eConversionType.TemperatureCelsius);
        }

        private void txtCoolingMonths_Validating(object sender, CancelEventArgs e)
        {
            // 13 months becomes 9, and a negative count becomes 4.
            e.Cancel = !DoRangeCheck(txtCoolingMonths, 0, 12, 4, 9);
        }

        private void txtDryer_Validating(object sender, CancelEventArgs e)
        {
            // Dryer: -10 becomes 500 and 6000 becomes 2000.
            e.Cancel = !DoRangeCheck(txtDryer, 0, 5000, 500, 2000);
        }

        private void txtWasher_Validating(object sender, CancelEventArgs e)
        {
            // Washer: 3000 becomes 1000, and 0 passes.
            e.Cancel = !DoRangeCheck(txtWasher, 0, 2500, 50, 1000);
        }

        private void txtDishwasher_Validating(object sender, CancelEventArgs e)
        {
            // The dishwasher has a higher suggested maximum than the washer, so 3000 becomes 1500.
            e.Cancel = !DoRangeCheck(txtDishwasher, 0, 2500, 50, 1500);
        }

        private void txtRefrigerator_Validating(object sender, CancelEventArgs e)
        {
            // Refrigerator: 6000 becomes 2000 and -1 becomes 50.
            e.Cancel = !DoRangeCheck(txtRefrigerator, 0, 5000, 50, 2000);
        }

        private void txtRange_Validating(object sender, CancelEventArgs e)
        {
            // While ENERGY STAR is checked, this box is disabled, so it cannot take focus and this
            // check does not run on the fixed 565.
            e.Cancel = !DoRangeCheck(txtRange, 0, 5000, 50, 2000);
        }



        /// <summary>
        /// The two count fields are only editable while the room air conditioner box is checked;
        /// the designer starts them disabled.
        /// </summary>
        private void chkPortablAC_CheckedChanged(object sender, EventArgs e)
        {
            txtUnitCount.Enabled = chkPortablAC.Checked;
            txtEnergyStarCount.Enabled = chkPortablAC.Checked;
        }

        private void txtUnitCount_Validating(object sender, CancelEventArgs e)
        {
            // 30 units becomes 10, and -2 becomes 0, because both suggested bounds start at 0.
            if (!DoRangeCheck(txtUnitCount, 0, 25, 0, 10))
            {
                e.Cancel = true;
            }
        }

        private void txtUnitCount_Validated(object sender, EventArgs e)
        {
            // Validated fires only when Validating was not cancelled, so CheckTotal sees a count
            // already within 0 to 25.
            CheckTotal();
        }

        private void txtEnergyStarCount_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !DoRangeCheck(txtEnergyStarCount, 0, 25, 0, 10);
        }

        private void txtEnergyStarCount_Validated(object sender, EventArgs e)
        {
            // Both boxes lead here, so lowering the unit count below an existing ENERGY STAR count
            // also lowers that count: 5 ENERGY STAR units, then the unit count changed to 2, gives
            // 2.
            CheckTotal();
        }

        /// <summary>
        /// Runs after either count has passed its own range check; if either field does not parse
        /// it returns false and leaves both fields as they are.
        /// </summary>
        private bool CheckTotal()
        {
            // The counts are parsed as decimals, so a fractional entry such as 2.5 passes both the
            // range check and this comparison.
            decimal energy, units;
            if (!decimal.TryParse(txtEnergyStarCount.Text, out energy))
            {
                return false;
            }
            if (!decimal.TryParse(txtUnitCount.Text, out units))
            {
                return false;
            }
            // The ENERGY STAR count may not exceed the total, so it is lowered to the total: 4
            // ENERGY STAR with 3 units becomes 3.
            if (energy > units)
            {
                // The text is copied as typed, and the text binding carries it into
                // EnergyStarUnits. Setting Text in code does not run the Validating handler again.
                txtEnergyStarCount.Text = txtUnitCount.Text;
                // Both branches show the same English message, so the culture check does not
                // change what the user sees.
                if (Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo)
                {
                    MessageBox.Show("Number of ENERGY STAR portable A/C units cannot be greater than the total number of portable A/C units.");
                }
                else
                {
                    MessageBox.Show("Number of ENERGY STAR portable A/C units cannot be greater than the total number of portable A/C units.");
                }
                return false;
            }
            // Equal counts, such as 3 and 3, pass.
            return true;
        }

        /// <summary>
        /// Returns false without touching the field or showing a message when the text does not
        /// parse as a decimal, so the caller cancels validation and focus stays in the field.
        /// </summary>
        private bool DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax)
        {
            decimal newValue;
            // Parsing follows the current culture's number format, so the decimal separator that
            // is accepted depends on that culture.
            if (!decimal.TryParse(fieldToCheck.Text, out newValue))
            {
                return false;
            }
            // An out-of-range value is replaced by the suggested bound on the same side, not the
            // hard limit: with limits 0 to 27 and suggestions 3 to 9, entering 40 writes 9 and
            // entering -1 writes 3.
            bool wasValid = false;
            if (newValue < minValue)
            {
                newValue = suggestedMin;
            }
            else if (newValue > maxValue)
            {
                newValue = suggestedMax;
            }
            else
            {
                wasValid = true;
            }
            // The replacement is written back before the message so the user sees the corrected
            // value, but the method still returns false, which cancels the Validating event and
            // keeps focus here.
            if (!wasValid)
            {
                fieldToCheck.Text = newValue.ToString();
                // The message shows the bounds as they were passed in, so for imperial fields they
                // appear already converted. The decimals are turned into text using the current
                // culture.
                MessageBox.Show("This entry is out of range (min=" + minValue + ", max=" + maxValue + "). (Suggestion min=" + suggestedMin + ", max=" + suggestedMax + ")");
            }
            return wasValid;
        }

        private bool DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax, eConversionType conversion)
        {
            // Uses the Units value in effect when validation runs, the same Units setting that
            // DataBind reads to choose the bound property.
            return DoRangeCheck(fieldToCheck, minValue, maxValue, suggestedMin, suggestedMax, conversion, Units);
        }

        /// <summary>
        /// Limits are written in metric; for imperial display every bound is converted with the
        /// same conversion type before comparing, because the text box then holds the value in the
        /// displayed unit.
        /// </summary>
        private bool DoRangeCheck(TextBox fieldToCheck, decimal minValue, decimal maxValue, decimal suggestedMin, decimal suggestedMax, eConversionType conversion, unit_classes desiredUnits)
        {
            if (desiredUnits == unit_classes.Metric)
            {
                // Metric input is compared against the limits as given, with no conversion.
                return DoRangeCheck(fieldToCheck, minValue, maxValue, suggestedMin, suggestedMax);
            }
            else
            {
                // The unit type is taken from the pair of metric and the displayed units, and all
                // four bounds go through the same conversion, so the limits and the suggestions
                // stay in step.
                eUnitType unit = Conversions.GetEUnitType(unit_classes.Metric, desiredUnits);
                decimal newMin = Conversions.ConvertUnits(conversion, unit, minValue);
                decimal newMax = Conversions.ConvertUnits(conversion, unit, maxValue);
                decimal newSugMin = Conversions.ConvertUnits(conversion, unit, suggestedMin);
                decimal newSugMax = Conversions.ConvertUnits(conversion, unit, suggestedMax);

                // The converted suggestions are what get written into the box on a correction, so
                // an imperial user sees the replacement in the displayed unit.
                return DoRangeCheck(fieldToCheck, newMin, newMax, newSugMin, newSugMax);
            }
        }

        #endregion Validation

        #region ---- TabPage Visibility changes -------------------------------------------

        /// <summary>
        /// Adds or removes each optional tab to match its checkbox on the main tab.
        /// </summary>
        void UpdateAllTabs()
        {
            // Missing tabs are appended in this order, so once all five come back they follow
            // tabComments and tabGreener in the strip. tabMain, tabComments and tabGreener are not
            // touched.
            UpdateTab(tabHOC, chkHOC.Checked);
            UpdateTab(tabROC, chkROC.Checked);
            UpdateTab(tabElectrical, chkElectrical.Checked);
            UpdateTab(tabWater, chkWater.Checked);
            UpdateTab(tabHouse, chkHouse.Checked);
        }

        /// <summary>
        /// Adding a tab that is already shown or removing one that is not would be wrong, so the
        /// current membership is checked first; adding appends the tab at the end of the tab strip.
        /// </summary>
        void UpdateTab(TabPage tab, bool visible)
        {
            bool alreadyVisible = tabsERS.TabPages.Contains(tab);
            if (visible && !alreadyVisible)
            {
                tabsERS.TabPages.Add(tab);
            }
            else if (!visible & alreadyVisible)
            {
                // Removing a page raises tabsERS_ControlRemoved, which clears the bindings of its
                // controls. Adding a page raises tabsERS_ControlAdded, which clears and rebinds
                // them.
                tabsERS.TabPages.Remove(tab);
            }
            tabsERS.Refresh();
        }

        #endregion TabPage Visibility changes

        #region ---- Event Handlers ---------------------------------------------------------

        /// <summary>
        /// The tab is removed directly when unchecked and UpdateTab then finds it already gone;
        /// removing it fires ControlRemoved, which resets its bindings.
        /// </summary>
        private void chkHOC_CheckedChanged(object sender, EventArgs e)
        {
            var program = (OnProgram)programInstance;
            if (chkHOC.Checked == false)
            {
                tabsERS.TabPages.Remove(tabHOC);
            }
            UpdateTab(tabHOC, chkHOC.Checked);
        }

        /// <summary>
        /// Checking the box adds tabROC back at the end of the strip. ControlAdded then rebinds it
        /// through ROCDataBinding, which reads the lighting code again and rebuilds the lighting
        /// list.
        /// </summary>
        private void chkROC_CheckedChanged(object sender, EventArgs e)
        {
            var program = (OnProgram)programInstance;
            if (chkROC.Checked == false)
            {
                tabsERS.TabPages.Remove(tabROC);
            }
            UpdateTab(tabROC, chkROC.Checked);
        }

        /// <summary>
        /// Adding tabElectrical back rebinds it through ATypicalDataBinding. Unchecking clears only
        /// the bindings, so the stored atypical load values are left as they are.
        /// </summary>
        private void chkElectrical_CheckedChanged(object sender, EventArgs e)
        {
            var program = (OnProgram)programInstance;
            if (chkElectrical.Checked == false)
            {
                tabsERS.TabPages.Remove(tabElectrical);
            }
            UpdateTab(tabElectrical, chkElectrical.Checked);
        }

        /// <summary>
        /// The same pattern applies to tabWater, which is rebound through
        /// WaterConservationDataBinding.
        /// </summary>
        private void chkWater_CheckedChanged(object sender, EventArgs e)
        {
            var program = (OnProgram)programInstance;
            if (chkWater.Checked == false)
            {
                tabsERS.TabPages.Remove(tabWater);
            }
            UpdateTab(tabWater, chkWater.Checked);
        }

        private void chkHouse_CheckedChanged(object sender, EventArgs e)
        {
            // With AutoCheck off, this runs only when code sets Checked: from chkHouse_Click, or
            // from the binding to Main.ReferenceHouse.
            if (chkHouse.Checked == false)
            {
                tabsERS.TabPages.Remove(tabHouse);
            }
            UpdateTab(tabHouse, chkHouse.Checked);
        }

        /// <summary>
        /// chkHouse has AutoCheck off, so this handler alone changes its state: unchecking needs
        /// confirmation and replaces the reference house settings with a new ReferenceHouse, while
        /// a click on an unchecked box simply checks it again.
        /// </summary>
        private void chkHouse_Click(object sender, EventArgs e)
        {
            // AutoCheck is off, so at this point Checked still holds the state it had before the
            // click.
            if (chkHouse.Checked)
            {
                OnProgram program = (OnProgram)programInstance;
                String programName;
                if (Thread.CurrentThread.CurrentUICulture == LanguageOptions.French.CultureInfo)
                {
                    programName = program.FrenchName;
                }
                else
                {
                    programName = program.EnglishName;
                }
                // The program's name in the UI language becomes the dialog caption. Cancel changes
                // nothing.
                if (MessageBox.Show(ErrorMessages.ResetReferenceHouse, programName, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // The new object is not bound to the controls on tabHouse; they are rebound to
                    // the current options when the tab is added back through ControlAdded.
                    program.ErsOptions.ReferenceHouse = new ReferenceHouse();
                    // Unchecking through the property runs chkHouse_CheckedChanged, which removes
                    // tabHouse. The binding on chkHouse also writes false to Main.ReferenceHouse.
                    chkHouse.Checked = false;
                }
            }
            else
            {
                // Checking the box again runs chkHouse_CheckedChanged, which adds tabHouse back.
                // ControlAdded then binds its controls to whatever ReferenceHouse now holds, which
                // is the new default object if it was just reset.
                chkHouse.Checked = true;
            }
        }

        private void chkGreenerHomesTab_CheckedChanged(object sender, EventArgs e)
        {
        }


        private void chkHeatPump_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkGeneration_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupHeatPump_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// These two handlers keep one of the heat pump options checked: when one is cleared the
        /// other is checked.
        /// </summary>
        private void radioHPHeatLoadToType1_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioHPStandPerfLevel.Checked) radioHPHeatLoadToType1.Checked = true;
        }

        private void radioHPStandPerfLevel_CheckedChanged(object sender, EventArgs e)
        {
            if (!radioHPHeatLoadToType1.Checked) radioHPStandPerfLevel.Checked = true;
        }

        private void radioHPHeatLoadToElecRes_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void groupBoxToilets_Enter(object sender, EventArgs e)
        {

        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            // The button's name ends in a 1-based row number read from the tenth character on, so
            // "btnDetails7" gives 7; the row indexes both lists below after subtracting one.
            Int16 row = Convert.ToInt16((sender as Button).Name.Substring(10));
            // The dialog title is the comments tab's caption, which LoadLabels sets from the
            // resources.
            var title = tabComments.Text;
            // The order of this list and the labels list must match the button numbers: button 6
            // opens txtWindows and button 15 opens txtFoundation, so reordering either list points
            // a button at the wrong comment.
            List<TextBox> comments = new List<TextBox>() { txtAirSeal, txtMainWalls, txtCeilings, txtCeilingsCathedral, txtExposedFloors, txtWindows, txtDoors, txtVentilationSystem, txtHotWaterSystem, txtHeatingSystem, txtCoolingSystem, txtRenewables, txtWaterConservation, txtAdditionalComments, txtFoundation };
            List<Label> labels = new List<Label>() { lblAirSeal, lblMainWalls, lblCeilings, lblCeilingsCathedral, lblExposedFloors, lblWindows, lblDoors, lblVentilationSystem, lblHotWaterSystem, lblHeatingSystem, lblCoolingSystem, lblRenewables, lblWaterConservation, lblAdditionalComments, lblFoundation };
            // The dialog gets a copy of the label and the comment text; the text box is only
            // overwritten when the dialog closes with OK, so Cancel leaves the comment untouched.
            RURCommentsDetails box = new RURCommentsDetails(title, labels[row - 1].Text, comments[row - 1].Text);
            box.ShowDialog();
            if (box.DialogResult == DialogResult.OK)
            {
                // Writing Text updates RURComments at once, through the OnPropertyChanged binding
                // set in RURCommentDataBinding.
                comments[row - 1].Text = box.Comments;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its Comments value has been read.
            box.Dispose();
        }

        #endregion Event Handlers

        #region ---- Reset bindings solution ------------------------------------------------

        // We are using bindings with the DataPackets rather than file.
        // When we switch files, we dispose of our DataPackets, and when using tab controls,
        // the bindings for the individual DataPackets will resurface. In order to stop this behaviour,
        // we use the tab control's control added/removed events to set/reset any bindings associated with our DataPackets
        // that match the packets' were once bound to.
        // Note: The ResetBindings function below is specific to this program. Some programs may not wish to
        // implement the solution or will need to change it.

        private void tabsERS_ControlAdded(object sender, ControlEventArgs e)
        {
            // The designer adds all eight pages before it subscribes this handler, so the handler
            // does not run while the screen is being built. Later adds come from UpdateTab and the
            // checkbox handlers.
            OnProgram program = (OnProgram)programInstance;
            // Clearing first is what lets the binding methods below add the same bindings again;
            // without it, a second binding to the same property would throw. Only the five toggled
            // tabs are rebound.
            ResetBindings(e.Control);
            if (e.Control == tabROC)
            {
                ROCDataBinding(program);
            }
            else if (e.Control == tabHOC)
            {
                HOCDataBinding(program);
            }
            else if (e.Control == tabElectrical)
            {
                ATypicalDataBinding(program);
            }
            else if (e.Control == tabWater)
            {
                WaterConservationDataBinding(program);
            }
            else if (e.Control == tabHouse)
            {
                ReferenceHouseDataBinding(program);
            }
            tabsERS.Refresh();
        }

        /// <summary>
        /// Removing a tab resets the bindings of its editable controls so they do not keep showing
        /// packets that no longer apply.
        /// </summary>
        private void tabsERS_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Nothing is rebound here. The controls stay unbound until the page is added again.
            ResetBindings(e.Control);

            tabsERS.Refresh();
        }

        /// <summary>
        /// Only the exact control types listed are reset, and only group boxes are searched
        /// recursively; controls nested in any other container type are skipped.
        /// </summary>
        private void ResetBindings(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                // For any DataPackets bindings, call ResetBindings on the control
                if (ctrl.GetType() == typeof(TextBox) || ctrl.GetType() == typeof(CheckBox) || ctrl.GetType() == typeof(ComboBox) || ctrl.GetType() == typeof(RadioButton) || ctrl.GetType() == typeof(NumericUpDown))
                {
                    // Control.ResetBindings clears the control's DataBindings collection. Labels
                    // and buttons are not bound, so they are passed over.
                    ctrl.ResetBindings();
                }
                // If control is a group box, call ResetBindings recursively
                else if (ctrl.GetType() == typeof(GroupBox))
                {
                    // The recursion also handles group boxes nested inside other group boxes.
                    ResetBindings(ctrl);
                }
            }
        }

        #endregion Reset bindings solution

        private void ErsOptionsScreen_Load(object sender, EventArgs e)
        {
            // Unit labels are set at load from Units; the bindings chosen in DataBind use the same
            // setting, so the two always show the same unit.
            string label = Units == unit_classes.Metric ? "°C" : "°F";
            lblDegreesDaytime.Text = label;
            lblDegreesNighttime.Text = label;
            lblDegreesCooling.Text = label;

            string labelArea = Units == unit_classes.Metric ? "m²" : "ft²";
            lblAreaUnitAg.Text = labelArea;
            lblAreaUnitBg.Text = labelArea;
            /* Shows the Atypical data for MURB buildings only */
            bool isMultipleDwelling = BuildingType == SingleOrMulti.MultipleDwelling;

            chkCommonSpace.Visible = isMultipleDwelling;
            chkElevator.Visible = isMultipleDwelling;
            chkFitnessRoom.Visible = isMultipleDwelling;
            chkSnowmeltSystem.Visible = isMultipleDwelling;
            chkUnheatedGarage.Visible = isMultipleDwelling;

            // The hot water group is shown only for houses built before 2017; its checkboxes stay
            // bound either way.
            if (BaseScreen.currentYearBuilt < 2017)
            {
                grpHotWater.Visible = true;
            }
            else
            {
                grpHotWater.Visible = false;
            }
        }

        /// <summary>
        /// Stores the chosen option's index as the lighting code, its text in both languages, and
        /// the matching number from the value list at the same index; Helper.Source records which
        /// list was in use ("ES" or "NES").
        /// </summary>
        private void cbxLighting_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for a choice the user makes, not when code sets
            // SelectedIndex. Selections made in code elsewhere therefore leave Lighting unchanged
            // unless they write it themselves.
            CodeTextAndValue lit;
            if (chkEnergyStar.Checked)
            {
                // Both branches update the same Lighting object in place. They differ only in the
                // value list they read and the Source tag they set.
                lit = ((OnProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                // The code is the index in the list on screen, so the same code means different
                // options in the standard and ENERGY STAR lists; this is why Helper.Source is
                // kept.
                lit.Code = cbxLighting.SelectedIndex.ToString();
                lit.EnglishText = cbxLighting.SelectedItem.ToString();
                // Both language fields get the displayed text. The value list that follows is
                // indexed the same way, so it needs at least as many entries as the list shown,
                // and an entry that does not parse gives a Value of 0.
                lit.FrenchText = cbxLighting.SelectedItem.ToString();
                /* Write value corresponding to selecte combo-box option to HTML.*/
                Decimal.TryParse(Resources.Labels.cbxLightingValueEnergyStar.Split(';')[cbxLighting.SelectedIndex], out lit.Value);
                // Source tells ROCDataBinding and chkEnergyStar_CheckedChanged which list a stored
                // code of 1 came from.
                Helper.Source = "ES";

            }
            else
            {
                lit = ((OnProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                lit.Code = cbxLighting.SelectedIndex.ToString();
                lit.EnglishText = cbxLighting.SelectedItem.ToString();
                lit.FrenchText = cbxLighting.SelectedItem.ToString();
                /* Write value corresponding to selecte combo-box option to HTML.*/
                Decimal.TryParse(Resources.Labels.cbxLightingValue.Split(';')[cbxLighting.SelectedIndex], out lit.Value);
                // NES marks a code taken from the standard list. chkEnergyStar_CheckedChanged uses
                // it to map code 1 to ENERGY STAR index 0.
                Helper.Source = "NES";

            }
        }

        /// <summary>
        /// Checking the ENERGY STAR box swaps the lighting list for the ENERGY STAR list, fixes the
        /// range at 565 and locks it; unchecking restores the standard list, and both map the
        /// stored code to an index in the new list.
        /// </summary>
        private void chkEnergyStar_CheckedChanged(object sender, EventArgs e)
        {

            // Runs both for a user click and when the binding sets the box, so it can also run
            // while the screen is being bound.
            if (chkEnergyStar.Checked == true)
            {

                /* Storing combo-box selected value when user enters Energy Star New House on Reduced operating conditions tab.
                 * Also changing values and index of available options as per Energy Star New House calculation. */
                Int32.TryParse(((OnProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting.Code, out selectedLight);

                // A disabled box cannot take focus, so its range check does not run while ENERGY
                // STAR applies.
                txtRange.Enabled = false;
                // The fixed text is pushed into ApplianceConsumption.Range through the binding and
                // replaces whatever range consumption was stored.
                txtRange.Text = "565";

                string[] lightingChoices = Resources.Labels.cbxLightingEnergyStar.Split(';');
                string[] lightingValues = Resources.Labels.cbxLightingValueEnergyStar.Split(';');
                // Assigning the new list moves the selection, so one of the branches below sets
                // it. A code outside 0 to 2 matches none of them and keeps the selection the new
                // DataSource gave.
                cbxLighting.DataSource = lightingChoices;
                // In the ENERGY STAR list code 2 maps to index 1; code 1 maps to index 0 or 1
                // depending on which list last set it.
                if (selectedLight == 2)
                {
                    cbxLighting.SelectedIndex = selectedLight - 1;
                }
                else if (selectedLight == 1 && Helper.Source == "NES")
                {
                    cbxLighting.SelectedIndex = 0;
                }
                else if (selectedLight == 1 && Helper.Source == "ES")
                {
                    cbxLighting.SelectedIndex = 1;
                }
                else if (selectedLight == 0)
                {
                    // Code 0 selects the first ENERGY STAR option and writes its text and value
                    // into the lighting directly, since no selection event fires for this change.
                    cbxLighting.SelectedIndex = 0;

                    // The code stays 0 and Helper.Source is not changed. Only the two texts and
                    // the value are replaced, and the texts are fixed English and French strings
                    // rather than resource text.
                    CodeTextAndValue lit = ((OnProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting;
                    lit.FrenchText = "25 % -75 % LFC ou DEL";
                    lit.EnglishText = "25% - 75% CFL or LED";
                        // lightingValues is read at index 0 here, which is the option just
                        // selected.
                        Decimal.TryParse(lightingValues[cbxLighting.SelectedIndex], out lit.Value);
                }
            }
            else
            {
                // Re-enabling the box does not restore the earlier range value; 565 stays until
                // the user edits it.
                txtRange.Enabled = true;


                Int32.TryParse(((OnProgram)programInstance).ErsOptions.ReducedOperatingConditions.Lighting.Code, out selectedLight);
                
                cbxLighting.DataSource = Resources.Labels.cbxLighting.Split(';');
                // Reverse of the mapping above: code 0 maps to index 1, code 1 to index 1 or 2 by
                // source, and code 2 stays at 2.
                if (selectedLight == 0)
                {
                    cbxLighting.SelectedIndex = selectedLight + 1;
                }
                // These checks are separate ifs, but their conditions do not overlap, so at most
                // one applies. A code of 1 with any Source other than ES or NES leaves the
                // selection where the new DataSource put it.
                if (selectedLight == 1 && Helper.Source == "NES")
                {
                    cbxLighting.SelectedIndex = selectedLight;
                }
                if (selectedLight == 1 && Helper.Source == "ES")
                {
                    cbxLighting.SelectedIndex = selectedLight + 1;
                }
                if (selectedLight == 2)
                {
                    cbxLighting.SelectedIndex = selectedLight;
                }
            }
        }


        /// <summary>
        /// The community controls are shown only while the box is checked; unchecking also clears
        /// the stored community.
        /// </summary>
        private void chkRemoteCommunities_CheckedChanged(object sender, EventArgs e)
        {
            // This changes visibility only; the list keeps the items and the selection that
            // DataBind gave it.
            lblCommunity.Visible = chkRemoteCommunities.Checked;
            cbxCommunity.Visible = chkRemoteCommunities.Checked;
            if (!chkRemoteCommunities.Checked)
            {
                ((OnProgram)programInstance).ErsOptions.Main.Community = null;
            }
        }

        /// <summary>
        /// Saved in a static field so a later DataBind of a file with no community selects the same
        /// name.
        /// </summary>
        private void cbxCommunity_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires for the selections DataBind makes in code, so commname ends up
            // holding the community of the most recently bound file, or N/A.
            commname = cbxCommunity.SelectedItem.ToString();
        }

        #region ---- Component Designer generated code --------------------------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every page and control and sets the starting state the rest of the code relies
        /// on. All eight pages are in the strip, the five tab toggles start checked and
        /// chkGreenerHomesTab unchecked, chkHouse has AutoCheck off, and radioHPHeatLoadToType1
        /// starts checked. The two count boxes start disabled, and grpHotWater, the five MURB boxes
        /// and the community controls start hidden. The ControlAdded and ControlRemoved handlers
        /// are subscribed only after the pages are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabsERS = new System.Windows.Forms.TabControl();
            this.tabMain = new System.Windows.Forms.TabPage();
            this.lblVermiculite = new System.Windows.Forms.Label();
            this.cbxVermiculite = new System.Windows.Forms.ComboBox();
            this.chkHouse = new System.Windows.Forms.CheckBox();
            this.chkWater = new System.Windows.Forms.CheckBox();
            this.chkElectrical = new System.Windows.Forms.CheckBox();
            this.chkROC = new System.Windows.Forms.CheckBox();
            this.chkHOC = new System.Windows.Forms.CheckBox();
            this.chkGreenerHomesTab = new System.Windows.Forms.CheckBox();
            this.lblEvaluationCostUnit = new System.Windows.Forms.Label();
            this.lblEvaluationCost = new System.Windows.Forms.Label();
            this.txtEvaluationCost = new System.Windows.Forms.TextBox();
            this.lblCommunity = new System.Windows.Forms.Label();
            this.cbxCommunity = new System.Windows.Forms.ComboBox();
            this.chkRemoteCommunities = new System.Windows.Forms.CheckBox();
            this.tabHOC = new System.Windows.Forms.TabPage();
            this.lbl5YearsOld = new System.Windows.Forms.Label();
            this.chk5YearsOld = new System.Windows.Forms.CheckBox();
            this.chkClothesWasher = new System.Windows.Forms.CheckBox();
            this.chkBulbs = new System.Windows.Forms.CheckBox();
            this.lblCoolingMonths = new System.Windows.Forms.Label();
            this.txtCoolingMonths = new System.Windows.Forms.TextBox();
            this.lblOccupants = new System.Windows.Forms.Label();
            this.grpThermostat = new System.Windows.Forms.GroupBox();
            this.lblDegreesCooling = new System.Windows.Forms.Label();
            this.lblDegreesNighttime = new System.Windows.Forms.Label();
            this.lblDegreesDaytime = new System.Windows.Forms.Label();
            this.txtCooling = new System.Windows.Forms.TextBox();
            this.lblCooling = new System.Windows.Forms.Label();
            this.txtNighttime = new System.Windows.Forms.TextBox();
            this.lblNighttime = new System.Windows.Forms.Label();
            this.txtDaytime = new System.Windows.Forms.TextBox();
            this.lblDaytime = new System.Windows.Forms.Label();
            this.txtOccupants = new System.Windows.Forms.TextBox();
            this.tabROC = new System.Windows.Forms.TabPage();
            this.chkEnergyStar = new System.Windows.Forms.CheckBox();
            this.grpHotWater = new System.Windows.Forms.GroupBox();
            this.chkShowers = new System.Windows.Forms.CheckBox();
            this.chkFaucets = new System.Windows.Forms.CheckBox();
            this.grpAppliances = new System.Windows.Forms.GroupBox();
            this.chkRefrigeratorEnergyStar = new System.Windows.Forms.CheckBox();
            this.chkDryerEnergyStar = new System.Windows.Forms.CheckBox();
            this.lblRangeUnits = new System.Windows.Forms.Label();
            this.lblRefrigeratorUnits = new System.Windows.Forms.Label();
            this.lblDishwasherUnits = new System.Windows.Forms.Label();
            this.lblWasherUnits = new System.Windows.Forms.Label();
            this.lblDryerUnits = new System.Windows.Forms.Label();
            this.chkDishesEnergystar = new System.Windows.Forms.CheckBox();
            this.chkCloathesEnergystar = new System.Windows.Forms.CheckBox();
            this.txtRange = new System.Windows.Forms.TextBox();
            this.lblRange = new System.Windows.Forms.Label();
            this.txtRefrigerator = new System.Windows.Forms.TextBox();
            this.lblRefrigerator = new System.Windows.Forms.Label();
            this.txtDishwasher = new System.Windows.Forms.TextBox();
            this.lblDishwasher = new System.Windows.Forms.Label();
            this.txtWasher = new System.Windows.Forms.TextBox();
            this.lblWasher = new System.Windows.Forms.Label();
            this.txtDryer = new System.Windows.Forms.TextBox();
            this.lblDryer = new System.Windows.Forms.Label();
            this.cbxLighting = new System.Windows.Forms.ComboBox();
            this.lblLighting = new System.Windows.Forms.Label();
            this.tabElectrical = new System.Windows.Forms.TabPage();
            this.chkUnheatedGarage = new System.Windows.Forms.CheckBox();
            this.chkFitnessRoom = new System.Windows.Forms.CheckBox();
            this.chkElevator = new System.Windows.Forms.CheckBox();
            this.chkOutdoorGas = new System.Windows.Forms.CheckBox();
            this.chkEVChargingStation = new System.Windows.Forms.CheckBox();
            this.chkSnowmeltSystem = new System.Windows.Forms.CheckBox();
            this.chkCommonSpace = new System.Windows.Forms.CheckBox();
            this.chkPortablAC = new System.Windows.Forms.CheckBox();
            this.grpAirConditioning = new System.Windows.Forms.GroupBox();
            this.txtUnitCount = new System.Windows.Forms.TextBox();
            this.txtEnergyStarCount = new System.Windows.Forms.TextBox();
            this.lblEnergyStarCount = new System.Windows.Forms.Label();
            this.lblUnitCount = new System.Windows.Forms.Label();
            this.chkTub = new System.Windows.Forms.CheckBox();
            this.chkGarage = new System.Windows.Forms.CheckBox();
            this.chkMixedUse = new System.Windows.Forms.CheckBox();
            this.chkPool = new System.Windows.Forms.CheckBox();
            this.chkLighting = new System.Windows.Forms.CheckBox();
            this.chkDeIcing = new System.Windows.Forms.CheckBox();
            this.tabWater = new System.Windows.Forms.TabPage();
            this.groupBoxToilets = new System.Windows.Forms.GroupBox();
            this.lblUpgradeToilets = new System.Windows.Forms.Label();
            this.numToiletsUpgrade = new System.Windows.Forms.NumericUpDown();
            this.lblBaseToilets = new System.Windows.Forms.Label();
            this.numToiletsBase = new System.Windows.Forms.NumericUpDown();
            this.tabHouse = new System.Windows.Forms.TabPage();
            this.lblUserHDDUnit = new System.Windows.Forms.Label();
            this.grpUserPartyWall = new System.Windows.Forms.GroupBox();
            this.lblAreaUnitBg = new System.Windows.Forms.Label();
            this.lblAreaUnitAg = new System.Windows.Forms.Label();
            this.txtAreaBgPw = new System.Windows.Forms.TextBox();
            this.lblAreaBgPw = new System.Windows.Forms.Label();
            this.txtAreaAgPw = new System.Windows.Forms.TextBox();
            this.lblArea = new System.Windows.Forms.Label();
            this.txtUserHDD = new System.Windows.Forms.TextBox();
            this.lblUserHDD = new System.Windows.Forms.Label();
            this.grpFenestration = new System.Windows.Forms.GroupBox();
            this.chkNeutralWin = new System.Windows.Forms.CheckBox();
            this.groupHeatPump = new System.Windows.Forms.GroupBox();
            this.radioHPStandPerfLevel = new System.Windows.Forms.RadioButton();
            this.radioHPHeatLoadToType1 = new System.Windows.Forms.RadioButton();
            this.chkGeneration = new System.Windows.Forms.CheckBox();
            this.tabComments = new System.Windows.Forms.TabPage();
            this.btnDetails15 = new System.Windows.Forms.Button();
            this.txtFoundation = new System.Windows.Forms.TextBox();
            this.lblFoundation = new System.Windows.Forms.Label();
            this.btnDetails6 = new System.Windows.Forms.Button();
            this.txtWindows = new System.Windows.Forms.TextBox();
            this.lblWindows = new System.Windows.Forms.Label();
            this.btnDetails4 = new System.Windows.Forms.Button();
            this.txtCeilingsCathedral = new System.Windows.Forms.TextBox();
            this.lblCeilingsCathedral = new System.Windows.Forms.Label();
            this.btnDetails2 = new System.Windows.Forms.Button();
            this.btnDetails14 = new System.Windows.Forms.Button();
            this.btnDetails13 = new System.Windows.Forms.Button();
            this.btnDetails12 = new System.Windows.Forms.Button();
            this.btnDetails11 = new System.Windows.Forms.Button();
            this.btnDetails10 = new System.Windows.Forms.Button();
            this.btnDetails9 = new System.Windows.Forms.Button();
            this.btnDetails8 = new System.Windows.Forms.Button();
            this.btnDetails7 = new System.Windows.Forms.Button();
            this.btnDetails5 = new System.Windows.Forms.Button();
            this.btnDetails3 = new System.Windows.Forms.Button();
            this.btnDetails1 = new System.Windows.Forms.Button();
            this.txtAdditionalComments = new System.Windows.Forms.TextBox();
            this.lblAdditionalComments = new System.Windows.Forms.Label();
            this.txtWaterConservation = new System.Windows.Forms.TextBox();
            this.lblWaterConservation = new System.Windows.Forms.Label();
            this.txtRenewables = new System.Windows.Forms.TextBox();
            this.lblRenewables = new System.Windows.Forms.Label();
            this.txtCoolingSystem = new System.Windows.Forms.TextBox();
            this.lblCoolingSystem = new System.Windows.Forms.Label();
            this.txtHeatingSystem = new System.Windows.Forms.TextBox();
            this.lblHeatingSystem = new System.Windows.Forms.Label();
            this.txtHotWaterSystem = new System.Windows.Forms.TextBox();
            this.lblHotWaterSystem = new System.Windows.Forms.Label();
            this.txtVentilationSystem = new System.Windows.Forms.TextBox();
            this.lblVentilationSystem = new System.Windows.Forms.Label();
            this.txtDoors = new System.Windows.Forms.TextBox();
            this.lblDoors = new System.Windows.Forms.Label();
            this.txtExposedFloors = new System.Windows.Forms.TextBox();
            this.lblExposedFloors = new System.Windows.Forms.Label();
            this.txtCeilings = new System.Windows.Forms.TextBox();
            this.lblCeilings = new System.Windows.Forms.Label();
            this.txtMainWalls = new System.Windows.Forms.TextBox();
            this.lblMainWalls = new System.Windows.Forms.Label();
            this.txtAirSeal = new System.Windows.Forms.TextBox();
            this.lblAirSeal = new System.Windows.Forms.Label();
            this.tabGreener = new System.Windows.Forms.TabPage();
            this.chkSmartThermostats = new System.Windows.Forms.CheckBox();
            this.chkSumpPump = new System.Windows.Forms.CheckBox();
            this.chkBackwater = new System.Windows.Forms.CheckBox();
            this.chkMR10CEF = new System.Windows.Forms.CheckBox();
            this.chkRoofingMembrane = new System.Windows.Forms.CheckBox();
            this.chkWP = new System.Windows.Forms.CheckBox();
            this.chkMPC = new System.Windows.Forms.CheckBox();
            this.chkBSI = new System.Windows.Forms.CheckBox();
            this.lblEVCharger = new System.Windows.Forms.Label();
            this.txtEVCharger = new System.Windows.Forms.TextBox();
            this.chkElecPanelUpgraded = new System.Windows.Forms.CheckBox();
            this.tabsERS.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabHOC.SuspendLayout();
            this.grpThermostat.SuspendLayout();
            this.tabROC.SuspendLayout();
            this.grpHotWater.SuspendLayout();
            this.grpAppliances.SuspendLayout();
            this.tabElectrical.SuspendLayout();
            this.grpAirConditioning.SuspendLayout();
            this.tabWater.SuspendLayout();
            this.groupBoxToilets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsUpgrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsBase)).BeginInit();
            this.tabHouse.SuspendLayout();
            this.grpUserPartyWall.SuspendLayout();
            this.grpFenestration.SuspendLayout();
            this.groupHeatPump.SuspendLayout();
            this.tabComments.SuspendLayout();
            this.tabGreener.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsERS
            // 
            this.tabsERS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabsERS.Controls.Add(this.tabMain);
            this.tabsERS.Controls.Add(this.tabHOC);
            this.tabsERS.Controls.Add(this.tabROC);
            this.tabsERS.Controls.Add(this.tabElectrical);
            this.tabsERS.Controls.Add(this.tabWater);
            this.tabsERS.Controls.Add(this.tabHouse);
            this.tabsERS.Controls.Add(this.tabComments);
            this.tabsERS.Controls.Add(this.tabGreener);
            this.tabsERS.Location = new System.Drawing.Point(4, 4);
            this.tabsERS.Margin = new System.Windows.Forms.Padding(4);
            this.tabsERS.Name = "tabsERS";
            this.tabsERS.SelectedIndex = 0;
            this.tabsERS.Size = new System.Drawing.Size(941, 596);
            this.tabsERS.TabIndex = 0;
            this.tabsERS.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.tabsERS_ControlAdded);
            this.tabsERS.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabsERS_ControlRemoved);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.lblVermiculite);
            this.tabMain.Controls.Add(this.cbxVermiculite);
            this.tabMain.Controls.Add(this.chkHouse);
            this.tabMain.Controls.Add(this.chkWater);
            this.tabMain.Controls.Add(this.chkElectrical);
            this.tabMain.Controls.Add(this.chkROC);
            this.tabMain.Controls.Add(this.chkHOC);
            this.tabMain.Controls.Add(this.chkGreenerHomesTab);
            this.tabMain.Controls.Add(this.lblEvaluationCostUnit);
            this.tabMain.Controls.Add(this.lblEvaluationCost);
            this.tabMain.Controls.Add(this.txtEvaluationCost);
            this.tabMain.Controls.Add(this.lblCommunity);
            this.tabMain.Controls.Add(this.cbxCommunity);
            this.tabMain.Controls.Add(this.chkRemoteCommunities);
            this.tabMain.Location = new System.Drawing.Point(4, 25);
            this.tabMain.Margin = new System.Windows.Forms.Padding(4);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(933, 567);
            this.tabMain.TabIndex = 3;
            this.tabMain.Text = "Main";
            this.tabMain.UseVisualStyleBackColor = true;
            // 
            // lblVermiculite
            // 
            this.lblVermiculite.AutoSize = true;
            this.lblVermiculite.Location = new System.Drawing.Point(45, 213);
            this.lblVermiculite.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVermiculite.Name = "lblVermiculite";
            this.lblVermiculite.Size = new System.Drawing.Size(200, 16);
            this.lblVermiculite.TabIndex = 6;
            this.lblVermiculite.Text = "Indicate presence of Vermiculite:";
            // 
            // cbxVermiculite
            // 
            this.cbxVermiculite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVermiculite.FormattingEnabled = true;
            this.cbxVermiculite.Location = new System.Drawing.Point(50, 234);
            this.cbxVermiculite.Margin = new System.Windows.Forms.Padding(4);
            this.cbxVermiculite.Name = "cbxVermiculite";
            this.cbxVermiculite.Size = new System.Drawing.Size(132, 24);
            this.cbxVermiculite.TabIndex = 5;
            // 
            // chkHouse
            // 
            this.chkHouse.AutoCheck = false;
            this.chkHouse.AutoSize = true;
            this.chkHouse.Checked = true;
            this.chkHouse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHouse.Location = new System.Drawing.Point(50, 150);
            this.chkHouse.Margin = new System.Windows.Forms.Padding(4);
            this.chkHouse.Name = "chkHouse";
            this.chkHouse.Size = new System.Drawing.Size(135, 20);
            this.chkHouse.TabIndex = 4;
            this.chkHouse.Text = "Reference House";
            this.chkHouse.UseVisualStyleBackColor = true;
            this.chkHouse.CheckedChanged += new System.EventHandler(this.chkHouse_CheckedChanged);
            this.chkHouse.Click += new System.EventHandler(this.chkHouse_Click);
            // 
            // chkWater
            // 
            this.chkWater.AutoSize = true;
            this.chkWater.Checked = true;
            this.chkWater.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWater.Location = new System.Drawing.Point(50, 94);
            this.chkWater.Margin = new System.Windows.Forms.Padding(4);
            this.chkWater.Name = "chkWater";
            this.chkWater.Size = new System.Drawing.Size(147, 20);
            this.chkWater.TabIndex = 3;
            this.chkWater.Text = "Water Conservation";
            this.chkWater.UseVisualStyleBackColor = true;
            this.chkWater.CheckedChanged += new System.EventHandler(this.chkWater_CheckedChanged);
            // 
            // chkElectrical
            // 
            this.chkElectrical.AutoSize = true;
            this.chkElectrical.Checked = true;
            this.chkElectrical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkElectrical.Location = new System.Drawing.Point(50, 66);
            this.chkElectrical.Margin = new System.Windows.Forms.Padding(4);
            this.chkElectrical.Name = "chkElectrical";
            this.chkElectrical.Size = new System.Drawing.Size(159, 20);
            this.chkElectrical.TabIndex = 2;
            this.chkElectrical.Text = "Atypical energy loads";
            this.chkElectrical.UseVisualStyleBackColor = true;
            this.chkElectrical.CheckedChanged += new System.EventHandler(this.chkElectrical_CheckedChanged);
            // 
            // chkROC
            // 
            this.chkROC.AutoSize = true;
            this.chkROC.Checked = true;
            this.chkROC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkROC.Location = new System.Drawing.Point(50, 122);
            this.chkROC.Margin = new System.Windows.Forms.Padding(4);
            this.chkROC.Name = "chkROC";
            this.chkROC.Size = new System.Drawing.Size(424, 20);
            this.chkROC.TabIndex = 1;
            this.chkROC.Text = "Apply Reduced Operating Conditions And Energy Star New House";
            this.chkROC.UseVisualStyleBackColor = true;
            this.chkROC.CheckedChanged += new System.EventHandler(this.chkROC_CheckedChanged);
            // 
            // chkHOC
            // 
            this.chkHOC.AutoSize = true;
            this.chkHOC.Checked = true;
            this.chkHOC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHOC.Location = new System.Drawing.Point(50, 37);
            this.chkHOC.Margin = new System.Windows.Forms.Padding(4);
            this.chkHOC.Name = "chkHOC";
            this.chkHOC.Size = new System.Drawing.Size(261, 20);
            this.chkHOC.TabIndex = 0;
            this.chkHOC.Text = "Apply Household Operating Conditions";
            this.chkHOC.UseVisualStyleBackColor = true;
            this.chkHOC.CheckedChanged += new System.EventHandler(this.chkHOC_CheckedChanged);
            // 
            // chkGreenerHomesTab
            // 
            this.chkGreenerHomesTab.AutoSize = true;
            this.chkGreenerHomesTab.Location = new System.Drawing.Point(50, 178);
            this.chkGreenerHomesTab.Margin = new System.Windows.Forms.Padding(4);
            this.chkGreenerHomesTab.Name = "chkGreenerHomesTab";
            this.chkGreenerHomesTab.Size = new System.Drawing.Size(125, 20);
            this.chkGreenerHomesTab.TabIndex = 7;
            this.chkGreenerHomesTab.Text = "Greener Homes";
            this.chkGreenerHomesTab.UseVisualStyleBackColor = true;
            this.chkGreenerHomesTab.CheckedChanged += new System.EventHandler(this.chkGreenerHomesTab_CheckedChanged);
            // 
            // lblEvaluationCostUnit
            // 
            this.lblEvaluationCostUnit.AutoSize = true;
            this.lblEvaluationCostUnit.Location = new System.Drawing.Point(178, 360);
            this.lblEvaluationCostUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEvaluationCostUnit.Name = "lblEvaluationCostUnit";
            this.lblEvaluationCostUnit.Size = new System.Drawing.Size(14, 16);
            this.lblEvaluationCostUnit.TabIndex = 24;
            this.lblEvaluationCostUnit.Text = "$";
            // 
            // lblEvaluationCost
            // 
            this.lblEvaluationCost.AutoSize = true;
            this.lblEvaluationCost.Location = new System.Drawing.Point(50, 360);
            this.lblEvaluationCost.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEvaluationCost.Name = "lblEvaluationCost";
            this.lblEvaluationCost.Size = new System.Drawing.Size(101, 16);
            this.lblEvaluationCost.TabIndex = 15;
            this.lblEvaluationCost.Text = "Evaluation cost:";
            // 
            // txtEvaluationCost
            // 
            this.txtEvaluationCost.Location = new System.Drawing.Point(199, 358);
            this.txtEvaluationCost.Margin = new System.Windows.Forms.Padding(4);
            this.txtEvaluationCost.Name = "txtEvaluationCost";
            this.txtEvaluationCost.Size = new System.Drawing.Size(86, 22);
            this.txtEvaluationCost.TabIndex = 13;
            // 
            // lblCommunity
            // 
            this.lblCommunity.AutoSize = true;
            this.lblCommunity.Location = new System.Drawing.Point(256, 292);
            this.lblCommunity.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCommunity.Name = "lblCommunity";
            this.lblCommunity.Size = new System.Drawing.Size(283, 16);
            this.lblCommunity.TabIndex = 10;
            this.lblCommunity.Text = "Community name; Alternative community name";
            this.lblCommunity.Visible = false;
            // 
            // cbxCommunity
            // 
            this.cbxCommunity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCommunity.FormattingEnabled = true;
            this.cbxCommunity.Location = new System.Drawing.Point(260, 312);
            this.cbxCommunity.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCommunity.Name = "cbxCommunity";
            this.cbxCommunity.Size = new System.Drawing.Size(512, 24);
            this.cbxCommunity.TabIndex = 9;
            this.cbxCommunity.Visible = false;
            this.cbxCommunity.SelectedIndexChanged += new System.EventHandler(this.cbxCommunity_SelectedIndexChanged);
            // 
            // chkRemoteCommunities
            // 
            this.chkRemoteCommunities.AutoSize = true;
            this.chkRemoteCommunities.Location = new System.Drawing.Point(50, 292);
            this.chkRemoteCommunities.Margin = new System.Windows.Forms.Padding(4);
            this.chkRemoteCommunities.Name = "chkRemoteCommunities";
            this.chkRemoteCommunities.Size = new System.Drawing.Size(155, 20);
            this.chkRemoteCommunities.TabIndex = 8;
            this.chkRemoteCommunities.Text = "Remote communities";
            this.chkRemoteCommunities.UseVisualStyleBackColor = true;
            this.chkRemoteCommunities.CheckedChanged += new System.EventHandler(this.chkRemoteCommunities_CheckedChanged);
            // 
            // tabHOC
            // 
            this.tabHOC.Controls.Add(this.lbl5YearsOld);
            this.tabHOC.Controls.Add(this.chk5YearsOld);
            this.tabHOC.Controls.Add(this.chkClothesWasher);
            this.tabHOC.Controls.Add(this.chkBulbs);
            this.tabHOC.Controls.Add(this.lblCoolingMonths);
            this.tabHOC.Controls.Add(this.txtCoolingMonths);
            this.tabHOC.Controls.Add(this.lblOccupants);
            this.tabHOC.Controls.Add(this.grpThermostat);
            this.tabHOC.Controls.Add(this.txtOccupants);
            this.tabHOC.Location = new System.Drawing.Point(4, 25);
            this.tabHOC.Margin = new System.Windows.Forms.Padding(4);
            this.tabHOC.Name = "tabHOC";
            this.tabHOC.Padding = new System.Windows.Forms.Padding(4);
            this.tabHOC.Size = new System.Drawing.Size(933, 567);
            this.tabHOC.TabIndex = 0;
            this.tabHOC.Text = "Household Operating Conditions";
            this.tabHOC.UseVisualStyleBackColor = true;
            // 
            // lbl5YearsOld
            // 
            this.lbl5YearsOld.AutoSize = true;
            this.lbl5YearsOld.Location = new System.Drawing.Point(494, 150);
            this.lbl5YearsOld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl5YearsOld.Name = "lbl5YearsOld";
            this.lbl5YearsOld.Size = new System.Drawing.Size(182, 16);
            this.lbl5YearsOld.TabIndex = 8;
            this.lbl5YearsOld.Text = "Fridge, stove and dishwasher";
            this.lbl5YearsOld.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // chk5YearsOld
            // 
            this.chk5YearsOld.AutoSize = true;
            this.chk5YearsOld.Location = new System.Drawing.Point(472, 170);
            this.chk5YearsOld.Margin = new System.Windows.Forms.Padding(4);
            this.chk5YearsOld.Name = "chk5YearsOld";
            this.chk5YearsOld.Size = new System.Drawing.Size(174, 20);
            this.chk5YearsOld.TabIndex = 8;
            this.chk5YearsOld.Text = "are less than 5 years old";
            this.chk5YearsOld.UseVisualStyleBackColor = true;
            // 
            // chkClothesWasher
            // 
            this.chkClothesWasher.AutoSize = true;
            this.chkClothesWasher.Location = new System.Drawing.Point(472, 50);
            this.chkClothesWasher.Margin = new System.Windows.Forms.Padding(4);
            this.chkClothesWasher.Name = "chkClothesWasher";
            this.chkClothesWasher.Size = new System.Drawing.Size(217, 20);
            this.chkClothesWasher.TabIndex = 6;
            this.chkClothesWasher.Text = "Clothes washer: front load or ES";
            this.chkClothesWasher.UseVisualStyleBackColor = true;
            // 
            // chkBulbs
            // 
            this.chkBulbs.AutoSize = true;
            this.chkBulbs.Location = new System.Drawing.Point(472, 101);
            this.chkBulbs.Margin = new System.Windows.Forms.Padding(4);
            this.chkBulbs.Name = "chkBulbs";
            this.chkBulbs.Size = new System.Drawing.Size(224, 20);
            this.chkBulbs.TabIndex = 7;
            this.chkBulbs.Text = "More than 50% CFL or LED bulbs";
            this.chkBulbs.UseVisualStyleBackColor = true;
            // 
            // lblCoolingMonths
            // 
            this.lblCoolingMonths.AutoSize = true;
            this.lblCoolingMonths.Location = new System.Drawing.Point(41, 218);
            this.lblCoolingMonths.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCoolingMonths.Name = "lblCoolingMonths";
            this.lblCoolingMonths.Size = new System.Drawing.Size(179, 16);
            this.lblCoolingMonths.TabIndex = 6;
            this.lblCoolingMonths.Text = "Cooling season (# of months)";
            // 
            // txtCoolingMonths
            // 
            this.txtCoolingMonths.Location = new System.Drawing.Point(252, 251);
            this.txtCoolingMonths.Margin = new System.Windows.Forms.Padding(4);
            this.txtCoolingMonths.Name = "txtCoolingMonths";
            this.txtCoolingMonths.Size = new System.Drawing.Size(64, 22);
            this.txtCoolingMonths.TabIndex = 5;
            this.txtCoolingMonths.Validating += new System.ComponentModel.CancelEventHandler(this.txtCoolingMonths_Validating);
            // 
            // lblOccupants
            // 
            this.lblOccupants.AutoSize = true;
            this.lblOccupants.Location = new System.Drawing.Point(41, 37);
            this.lblOccupants.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOccupants.Name = "lblOccupants";
            this.lblOccupants.Size = new System.Drawing.Size(134, 16);
            this.lblOccupants.TabIndex = 3;
            this.lblOccupants.Text = "Number of occupants";
            // 
            // grpThermostat
            // 
            this.grpThermostat.Controls.Add(this.lblDegreesCooling);
            this.grpThermostat.Controls.Add(this.lblDegreesNighttime);
            this.grpThermostat.Controls.Add(this.lblDegreesDaytime);
            this.grpThermostat.Controls.Add(this.txtCooling);
            this.grpThermostat.Controls.Add(this.lblCooling);
            this.grpThermostat.Controls.Add(this.txtNighttime);
            this.grpThermostat.Controls.Add(this.lblNighttime);
            this.grpThermostat.Controls.Add(this.txtDaytime);
            this.grpThermostat.Controls.Add(this.lblDaytime);
            this.grpThermostat.Location = new System.Drawing.Point(32, 75);
            this.grpThermostat.Margin = new System.Windows.Forms.Padding(4);
            this.grpThermostat.Name = "grpThermostat";
            this.grpThermostat.Padding = new System.Windows.Forms.Padding(4);
            this.grpThermostat.Size = new System.Drawing.Size(419, 126);
            this.grpThermostat.TabIndex = 1;
            this.grpThermostat.TabStop = false;
            this.grpThermostat.Text = "Thermostat settings:";
            // 
            // lblDegreesCooling
            // 
            this.lblDegreesCooling.AutoSize = true;
            this.lblDegreesCooling.Location = new System.Drawing.Point(347, 91);
            this.lblDegreesCooling.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDegreesCooling.Name = "lblDegreesCooling";
            this.lblDegreesCooling.Size = new System.Drawing.Size(20, 16);
            this.lblDegreesCooling.TabIndex = 10;
            this.lblDegreesCooling.Text = "°C";
            // 
            // lblDegreesNighttime
            // 
            this.lblDegreesNighttime.AutoSize = true;
            this.lblDegreesNighttime.Location = new System.Drawing.Point(347, 59);
            this.lblDegreesNighttime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDegreesNighttime.Name = "lblDegreesNighttime";
            this.lblDegreesNighttime.Size = new System.Drawing.Size(20, 16);
            this.lblDegreesNighttime.TabIndex = 9;
            this.lblDegreesNighttime.Text = "°C";
            // 
            // lblDegreesDaytime
            // 
            this.lblDegreesDaytime.AutoSize = true;
            this.lblDegreesDaytime.Location = new System.Drawing.Point(347, 27);
            this.lblDegreesDaytime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDegreesDaytime.Name = "lblDegreesDaytime";
            this.lblDegreesDaytime.Size = new System.Drawing.Size(20, 16);
            this.lblDegreesDaytime.TabIndex = 8;
            this.lblDegreesDaytime.Text = "°C";
            // 
            // txtCooling
            // 
            this.txtCooling.Location = new System.Drawing.Point(274, 87);
            this.txtCooling.Margin = new System.Windows.Forms.Padding(4);
            this.txtCooling.Name = "txtCooling";
            this.txtCooling.Size = new System.Drawing.Size(64, 22);
            this.txtCooling.TabIndex = 4;
            this.txtCooling.Validating += new System.ComponentModel.CancelEventHandler(this.txtCooling_Validating);
            // 
            // lblCooling
            // 
            this.lblCooling.AutoSize = true;
            this.lblCooling.Location = new System.Drawing.Point(21, 91);
            this.lblCooling.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCooling.Name = "lblCooling";
            this.lblCooling.Size = new System.Drawing.Size(131, 16);
            this.lblCooling.TabIndex = 6;
            this.lblCooling.Text = "Cooling season          ";
            // 
            // txtNighttime
            // 
            this.txtNighttime.Location = new System.Drawing.Point(274, 55);
            this.txtNighttime.Margin = new System.Windows.Forms.Padding(4);
            this.txtNighttime.Name = "txtNighttime";
            this.txtNighttime.Size = new System.Drawing.Size(64, 22);
            this.txtNighttime.TabIndex = 3;
            this.txtNighttime.Validating += new System.ComponentModel.CancelEventHandler(this.txtNighttime_Validating);
            // 
            // lblNighttime
            // 
            this.lblNighttime.AutoSize = true;
            this.lblNighttime.Location = new System.Drawing.Point(21, 59);
            this.lblNighttime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNighttime.Name = "lblNighttime";
            this.lblNighttime.Size = new System.Drawing.Size(219, 16);
            this.lblNighttime.TabIndex = 4;
            this.lblNighttime.Text = "Heating season - nighttime                  ";
            // 
            // txtDaytime
            // 
            this.txtDaytime.Location = new System.Drawing.Point(274, 23);
            this.txtDaytime.Margin = new System.Windows.Forms.Padding(4);
            this.txtDaytime.Name = "txtDaytime";
            this.txtDaytime.Size = new System.Drawing.Size(64, 22);
            this.txtDaytime.TabIndex = 2;
            this.txtDaytime.Validating += new System.ComponentModel.CancelEventHandler(this.txtDaytime_Validating);
            // 
            // lblDaytime
            // 
            this.lblDaytime.AutoSize = true;
            this.lblDaytime.Location = new System.Drawing.Point(21, 27);
            this.lblDaytime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDaytime.Name = "lblDaytime";
            this.lblDaytime.Size = new System.Drawing.Size(196, 16);
            this.lblDaytime.TabIndex = 2;
            this.lblDaytime.Text = "Heating season - daytime            ";
            // 
            // txtOccupants
            // 
            this.txtOccupants.Location = new System.Drawing.Point(252, 34);
            this.txtOccupants.Margin = new System.Windows.Forms.Padding(4);
            this.txtOccupants.Name = "txtOccupants";
            this.txtOccupants.Size = new System.Drawing.Size(64, 22);
            this.txtOccupants.TabIndex = 0;
            this.txtOccupants.Validating += new System.ComponentModel.CancelEventHandler(this.txtOccupants_Validating);
            // 
            // tabROC
            // 
            this.tabROC.Controls.Add(this.chkEnergyStar);
            this.tabROC.Controls.Add(this.grpHotWater);
            this.tabROC.Controls.Add(this.grpAppliances);
            this.tabROC.Controls.Add(this.cbxLighting);
            this.tabROC.Controls.Add(this.lblLighting);
            this.tabROC.Location = new System.Drawing.Point(4, 25);
            this.tabROC.Margin = new System.Windows.Forms.Padding(4);
            this.tabROC.Name = "tabROC";
            this.tabROC.Padding = new System.Windows.Forms.Padding(4);
            this.tabROC.Size = new System.Drawing.Size(933, 567);
            this.tabROC.TabIndex = 1;
            this.tabROC.Text = "Reduced Operating Conditions";
            this.tabROC.UseVisualStyleBackColor = true;
            // 
            // chkEnergyStar
            // 
            this.chkEnergyStar.AutoSize = true;
            this.chkEnergyStar.Location = new System.Drawing.Point(46, 34);
            this.chkEnergyStar.Margin = new System.Windows.Forms.Padding(4);
            this.chkEnergyStar.Name = "chkEnergyStar";
            this.chkEnergyStar.Size = new System.Drawing.Size(172, 20);
            this.chkEnergyStar.TabIndex = 10;
            this.chkEnergyStar.Text = "Energy Star New House";
            this.chkEnergyStar.UseVisualStyleBackColor = true;
            this.chkEnergyStar.CheckedChanged += new System.EventHandler(this.chkEnergyStar_CheckedChanged);
            // 
            // grpHotWater
            // 
            this.grpHotWater.Controls.Add(this.chkShowers);
            this.grpHotWater.Controls.Add(this.chkFaucets);
            this.grpHotWater.Location = new System.Drawing.Point(35, 343);
            this.grpHotWater.Margin = new System.Windows.Forms.Padding(4);
            this.grpHotWater.Name = "grpHotWater";
            this.grpHotWater.Padding = new System.Windows.Forms.Padding(4);
            this.grpHotWater.Size = new System.Drawing.Size(608, 80);
            this.grpHotWater.TabIndex = 9;
            this.grpHotWater.TabStop = false;
            this.grpHotWater.Text = "Hot Water";
            this.grpHotWater.Visible = false;
            // 
            // chkShowers
            // 
            this.chkShowers.AutoSize = true;
            this.chkShowers.Location = new System.Drawing.Point(30, 52);
            this.chkShowers.Margin = new System.Windows.Forms.Padding(4);
            this.chkShowers.Name = "chkShowers";
            this.chkShowers.Size = new System.Drawing.Size(242, 20);
            this.chkShowers.TabIndex = 11;
            this.chkShowers.Text = "Shower heads - reduced flow rate     ";
            this.chkShowers.UseVisualStyleBackColor = true;
            // 
            // chkFaucets
            // 
            this.chkFaucets.AutoSize = true;
            this.chkFaucets.Location = new System.Drawing.Point(30, 23);
            this.chkFaucets.Margin = new System.Windows.Forms.Padding(4);
            this.chkFaucets.Name = "chkFaucets";
            this.chkFaucets.Size = new System.Drawing.Size(245, 20);
            this.chkFaucets.TabIndex = 10;
            this.chkFaucets.Text = "Bathroom faucets - reduced flow rate";
            this.chkFaucets.UseVisualStyleBackColor = true;
            // 
            // grpAppliances
            // 
            this.grpAppliances.Controls.Add(this.chkRefrigeratorEnergyStar);
            this.grpAppliances.Controls.Add(this.chkDryerEnergyStar);
            this.grpAppliances.Controls.Add(this.lblRangeUnits);
            this.grpAppliances.Controls.Add(this.lblRefrigeratorUnits);
            this.grpAppliances.Controls.Add(this.lblDishwasherUnits);
            this.grpAppliances.Controls.Add(this.lblWasherUnits);
            this.grpAppliances.Controls.Add(this.lblDryerUnits);
            this.grpAppliances.Controls.Add(this.chkDishesEnergystar);
            this.grpAppliances.Controls.Add(this.chkCloathesEnergystar);
            this.grpAppliances.Controls.Add(this.txtRange);
            this.grpAppliances.Controls.Add(this.lblRange);
            this.grpAppliances.Controls.Add(this.txtRefrigerator);
            this.grpAppliances.Controls.Add(this.lblRefrigerator);
            this.grpAppliances.Controls.Add(this.txtDishwasher);
            this.grpAppliances.Controls.Add(this.lblDishwasher);
            this.grpAppliances.Controls.Add(this.txtWasher);
            this.grpAppliances.Controls.Add(this.lblWasher);
            this.grpAppliances.Controls.Add(this.txtDryer);
            this.grpAppliances.Controls.Add(this.lblDryer);
            this.grpAppliances.Location = new System.Drawing.Point(35, 132);
            this.grpAppliances.Margin = new System.Windows.Forms.Padding(4);
            this.grpAppliances.Name = "grpAppliances";
            this.grpAppliances.Padding = new System.Windows.Forms.Padding(4);
            this.grpAppliances.Size = new System.Drawing.Size(632, 199);
            this.grpAppliances.TabIndex = 1;
            this.grpAppliances.TabStop = false;
            this.grpAppliances.Text = "Appliances";
            // 
            // chkRefrigeratorEnergyStar
            // 
            this.chkRefrigeratorEnergyStar.AutoSize = true;
            this.chkRefrigeratorEnergyStar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkRefrigeratorEnergyStar.Location = new System.Drawing.Point(473, 126);
            this.chkRefrigeratorEnergyStar.Margin = new System.Windows.Forms.Padding(4);
            this.chkRefrigeratorEnergyStar.Name = "chkRefrigeratorEnergyStar";
            this.chkRefrigeratorEnergyStar.Size = new System.Drawing.Size(123, 20);
            this.chkRefrigeratorEnergyStar.TabIndex = 25;
            this.chkRefrigeratorEnergyStar.Text = "ENERGYSTAR";
            this.chkRefrigeratorEnergyStar.UseVisualStyleBackColor = true;
            // 
            // chkDryerEnergyStar
            // 
            this.chkDryerEnergyStar.AutoSize = true;
            this.chkDryerEnergyStar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDryerEnergyStar.Location = new System.Drawing.Point(473, 30);
            this.chkDryerEnergyStar.Margin = new System.Windows.Forms.Padding(4);
            this.chkDryerEnergyStar.Name = "chkDryerEnergyStar";
            this.chkDryerEnergyStar.Size = new System.Drawing.Size(123, 20);
            this.chkDryerEnergyStar.TabIndex = 24;
            this.chkDryerEnergyStar.Text = "ENERGYSTAR";
            this.chkDryerEnergyStar.UseVisualStyleBackColor = true;
            // 
            // lblRangeUnits
            // 
            this.lblRangeUnits.AutoSize = true;
            this.lblRangeUnits.Location = new System.Drawing.Point(403, 158);
            this.lblRangeUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRangeUnits.Name = "lblRangeUnits";
            this.lblRangeUnits.Size = new System.Drawing.Size(46, 16);
            this.lblRangeUnits.TabIndex = 13;
            this.lblRangeUnits.Text = "kWh/a";
            // 
            // lblRefrigeratorUnits
            // 
            this.lblRefrigeratorUnits.AutoSize = true;
            this.lblRefrigeratorUnits.Location = new System.Drawing.Point(403, 126);
            this.lblRefrigeratorUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRefrigeratorUnits.Name = "lblRefrigeratorUnits";
            this.lblRefrigeratorUnits.Size = new System.Drawing.Size(46, 16);
            this.lblRefrigeratorUnits.TabIndex = 12;
            this.lblRefrigeratorUnits.Text = "kWh/a";
            // 
            // lblDishwasherUnits
            // 
            this.lblDishwasherUnits.AutoSize = true;
            this.lblDishwasherUnits.Location = new System.Drawing.Point(403, 94);
            this.lblDishwasherUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDishwasherUnits.Name = "lblDishwasherUnits";
            this.lblDishwasherUnits.Size = new System.Drawing.Size(46, 16);
            this.lblDishwasherUnits.TabIndex = 11;
            this.lblDishwasherUnits.Text = "kWh/a";
            // 
            // lblWasherUnits
            // 
            this.lblWasherUnits.AutoSize = true;
            this.lblWasherUnits.Location = new System.Drawing.Point(403, 62);
            this.lblWasherUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWasherUnits.Name = "lblWasherUnits";
            this.lblWasherUnits.Size = new System.Drawing.Size(46, 16);
            this.lblWasherUnits.TabIndex = 10;
            this.lblWasherUnits.Text = "kWh/a";
            // 
            // lblDryerUnits
            // 
            this.lblDryerUnits.AutoSize = true;
            this.lblDryerUnits.Location = new System.Drawing.Point(403, 30);
            this.lblDryerUnits.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDryerUnits.Name = "lblDryerUnits";
            this.lblDryerUnits.Size = new System.Drawing.Size(46, 16);
            this.lblDryerUnits.TabIndex = 9;
            this.lblDryerUnits.Text = "kWh/a";
            // 
            // chkDishesEnergystar
            // 
            this.chkDishesEnergystar.AutoSize = true;
            this.chkDishesEnergystar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDishesEnergystar.Location = new System.Drawing.Point(473, 94);
            this.chkDishesEnergystar.Margin = new System.Windows.Forms.Padding(4);
            this.chkDishesEnergystar.Name = "chkDishesEnergystar";
            this.chkDishesEnergystar.Size = new System.Drawing.Size(123, 20);
            this.chkDishesEnergystar.TabIndex = 6;
            this.chkDishesEnergystar.Text = "ENERGYSTAR";
            this.chkDishesEnergystar.UseVisualStyleBackColor = true;
            // 
            // chkCloathesEnergystar
            // 
            this.chkCloathesEnergystar.AutoSize = true;
            this.chkCloathesEnergystar.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCloathesEnergystar.Location = new System.Drawing.Point(473, 62);
            this.chkCloathesEnergystar.Margin = new System.Windows.Forms.Padding(4);
            this.chkCloathesEnergystar.Name = "chkCloathesEnergystar";
            this.chkCloathesEnergystar.Size = new System.Drawing.Size(123, 20);
            this.chkCloathesEnergystar.TabIndex = 4;
            this.chkCloathesEnergystar.Text = "ENERGYSTAR";
            this.chkCloathesEnergystar.UseVisualStyleBackColor = true;
            // 
            // txtRange
            // 
            this.txtRange.Location = new System.Drawing.Point(323, 155);
            this.txtRange.Margin = new System.Windows.Forms.Padding(4);
            this.txtRange.Name = "txtRange";
            this.txtRange.Size = new System.Drawing.Size(71, 22);
            this.txtRange.TabIndex = 8;
            this.txtRange.Validating += new System.ComponentModel.CancelEventHandler(this.txtRange_Validating);
            // 
            // lblRange
            // 
            this.lblRange.AutoSize = true;
            this.lblRange.Location = new System.Drawing.Point(27, 158);
            this.lblRange.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(129, 16);
            this.lblRange.TabIndex = 8;
            this.lblRange.Text = "Range Consumption";
            // 
            // txtRefrigerator
            // 
            this.txtRefrigerator.Location = new System.Drawing.Point(323, 123);
            this.txtRefrigerator.Margin = new System.Windows.Forms.Padding(4);
            this.txtRefrigerator.Name = "txtRefrigerator";
            this.txtRefrigerator.Size = new System.Drawing.Size(71, 22);
            this.txtRefrigerator.TabIndex = 7;
            this.txtRefrigerator.Validating += new System.ComponentModel.CancelEventHandler(this.txtRefrigerator_Validating);
            // 
            // lblRefrigerator
            // 
            this.lblRefrigerator.AutoSize = true;
            this.lblRefrigerator.Location = new System.Drawing.Point(27, 126);
            this.lblRefrigerator.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRefrigerator.Name = "lblRefrigerator";
            this.lblRefrigerator.Size = new System.Drawing.Size(159, 16);
            this.lblRefrigerator.TabIndex = 6;
            this.lblRefrigerator.Text = "Refrigerator Consumption";
            // 
            // txtDishwasher
            // 
            this.txtDishwasher.Location = new System.Drawing.Point(323, 91);
            this.txtDishwasher.Margin = new System.Windows.Forms.Padding(4);
            this.txtDishwasher.Name = "txtDishwasher";
            this.txtDishwasher.Size = new System.Drawing.Size(71, 22);
            this.txtDishwasher.TabIndex = 5;
            this.txtDishwasher.Validating += new System.ComponentModel.CancelEventHandler(this.txtDishwasher_Validating);
            // 
            // lblDishwasher
            // 
            this.lblDishwasher.AutoSize = true;
            this.lblDishwasher.Location = new System.Drawing.Point(27, 94);
            this.lblDishwasher.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDishwasher.Name = "lblDishwasher";
            this.lblDishwasher.Size = new System.Drawing.Size(158, 16);
            this.lblDishwasher.TabIndex = 4;
            this.lblDishwasher.Text = "Dishwasher Consumption";
            // 
            // txtWasher
            // 
            this.txtWasher.Location = new System.Drawing.Point(323, 59);
            this.txtWasher.Margin = new System.Windows.Forms.Padding(4);
            this.txtWasher.Name = "txtWasher";
            this.txtWasher.Size = new System.Drawing.Size(71, 22);
            this.txtWasher.TabIndex = 3;
            this.txtWasher.Validating += new System.ComponentModel.CancelEventHandler(this.txtWasher_Validating);
            // 
            // lblWasher
            // 
            this.lblWasher.AutoSize = true;
            this.lblWasher.Location = new System.Drawing.Point(27, 62);
            this.lblWasher.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWasher.Name = "lblWasher";
            this.lblWasher.Size = new System.Drawing.Size(183, 16);
            this.lblWasher.TabIndex = 2;
            this.lblWasher.Text = "Clothes Washer Consumption";
            // 
            // txtDryer
            // 
            this.txtDryer.Location = new System.Drawing.Point(323, 27);
            this.txtDryer.Margin = new System.Windows.Forms.Padding(4);
            this.txtDryer.Name = "txtDryer";
            this.txtDryer.Size = new System.Drawing.Size(71, 22);
            this.txtDryer.TabIndex = 2;
            this.txtDryer.Validating += new System.ComponentModel.CancelEventHandler(this.txtDryer_Validating);
            // 
            // lblDryer
            // 
            this.lblDryer.AutoSize = true;
            this.lblDryer.Location = new System.Drawing.Point(27, 30);
            this.lblDryer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDryer.Name = "lblDryer";
            this.lblDryer.Size = new System.Drawing.Size(169, 16);
            this.lblDryer.TabIndex = 0;
            this.lblDryer.Text = "Clothes Dryer Consumption";
            // 
            // cbxLighting
            // 
            this.cbxLighting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLighting.FormattingEnabled = true;
            this.cbxLighting.Location = new System.Drawing.Point(195, 89);
            this.cbxLighting.Margin = new System.Windows.Forms.Padding(4);
            this.cbxLighting.Name = "cbxLighting";
            this.cbxLighting.Size = new System.Drawing.Size(159, 24);
            this.cbxLighting.TabIndex = 0;
            this.cbxLighting.SelectionChangeCommitted += new System.EventHandler(this.cbxLighting_SelectionChangeCommitted);
            // 
            // lblLighting
            // 
            this.lblLighting.AutoSize = true;
            this.lblLighting.Location = new System.Drawing.Point(43, 92);
            this.lblLighting.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLighting.Name = "lblLighting";
            this.lblLighting.Size = new System.Drawing.Size(53, 16);
            this.lblLighting.TabIndex = 0;
            this.lblLighting.Text = "Lighting";
            // 
            // tabElectrical
            // 
            this.tabElectrical.Controls.Add(this.chkUnheatedGarage);
            this.tabElectrical.Controls.Add(this.chkFitnessRoom);
            this.tabElectrical.Controls.Add(this.chkElevator);
            this.tabElectrical.Controls.Add(this.chkOutdoorGas);
            this.tabElectrical.Controls.Add(this.chkEVChargingStation);
            this.tabElectrical.Controls.Add(this.chkSnowmeltSystem);
            this.tabElectrical.Controls.Add(this.chkCommonSpace);
            this.tabElectrical.Controls.Add(this.chkPortablAC);
            this.tabElectrical.Controls.Add(this.grpAirConditioning);
            this.tabElectrical.Controls.Add(this.chkTub);
            this.tabElectrical.Controls.Add(this.chkGarage);
            this.tabElectrical.Controls.Add(this.chkMixedUse);
            this.tabElectrical.Controls.Add(this.chkPool);
            this.tabElectrical.Controls.Add(this.chkLighting);
            this.tabElectrical.Controls.Add(this.chkDeIcing);
            this.tabElectrical.Location = new System.Drawing.Point(4, 25);
            this.tabElectrical.Margin = new System.Windows.Forms.Padding(4);
            this.tabElectrical.Name = "tabElectrical";
            this.tabElectrical.Size = new System.Drawing.Size(933, 567);
            this.tabElectrical.TabIndex = 2;
            this.tabElectrical.Text = "Atypical energy loads";
            this.tabElectrical.UseVisualStyleBackColor = true;
            // 
            // chkUnheatedGarage
            // 
            this.chkUnheatedGarage.AutoSize = true;
            this.chkUnheatedGarage.Location = new System.Drawing.Point(365, 150);
            this.chkUnheatedGarage.Margin = new System.Windows.Forms.Padding(4);
            this.chkUnheatedGarage.Name = "chkUnheatedGarage";
            this.chkUnheatedGarage.Size = new System.Drawing.Size(135, 20);
            this.chkUnheatedGarage.TabIndex = 14;
            this.chkUnheatedGarage.Text = "Unheated garage";
            this.chkUnheatedGarage.UseVisualStyleBackColor = true;
            this.chkUnheatedGarage.Visible = false;
            // 
            // chkFitnessRoom
            // 
            this.chkFitnessRoom.AutoSize = true;
            this.chkFitnessRoom.Location = new System.Drawing.Point(365, 94);
            this.chkFitnessRoom.Margin = new System.Windows.Forms.Padding(4);
            this.chkFitnessRoom.Name = "chkFitnessRoom";
            this.chkFitnessRoom.Size = new System.Drawing.Size(112, 20);
            this.chkFitnessRoom.TabIndex = 13;
            this.chkFitnessRoom.Text = "Fitness Room";
            this.chkFitnessRoom.UseVisualStyleBackColor = true;
            this.chkFitnessRoom.Visible = false;
            // 
            // chkElevator
            // 
            this.chkElevator.AutoSize = true;
            this.chkElevator.Location = new System.Drawing.Point(365, 66);
            this.chkElevator.Margin = new System.Windows.Forms.Padding(4);
            this.chkElevator.Name = "chkElevator";
            this.chkElevator.Size = new System.Drawing.Size(79, 20);
            this.chkElevator.TabIndex = 12;
            this.chkElevator.Text = "Elevator";
            this.chkElevator.UseVisualStyleBackColor = true;
            this.chkElevator.Visible = false;
            // 
            // chkOutdoorGas
            // 
            this.chkOutdoorGas.AutoSize = true;
            this.chkOutdoorGas.Location = new System.Drawing.Point(50, 206);
            this.chkOutdoorGas.Margin = new System.Windows.Forms.Padding(4);
            this.chkOutdoorGas.Name = "chkOutdoorGas";
            this.chkOutdoorGas.Size = new System.Drawing.Size(173, 20);
            this.chkOutdoorGas.TabIndex = 11;
            this.chkOutdoorGas.Text = "Outdoor gas appliances";
            this.chkOutdoorGas.UseVisualStyleBackColor = true;
            // 
            // chkEVChargingStation
            // 
            this.chkEVChargingStation.AutoSize = true;
            this.chkEVChargingStation.Location = new System.Drawing.Point(50, 66);
            this.chkEVChargingStation.Margin = new System.Windows.Forms.Padding(4);
            this.chkEVChargingStation.Name = "chkEVChargingStation";
            this.chkEVChargingStation.Size = new System.Drawing.Size(216, 20);
            this.chkEVChargingStation.TabIndex = 10;
            this.chkEVChargingStation.Text = "Electric vehicle charging station";
            this.chkEVChargingStation.UseVisualStyleBackColor = true;
            // 
            // chkSnowmeltSystem
            // 
            this.chkSnowmeltSystem.AutoSize = true;
            this.chkSnowmeltSystem.Location = new System.Drawing.Point(365, 122);
            this.chkSnowmeltSystem.Margin = new System.Windows.Forms.Padding(4);
            this.chkSnowmeltSystem.Name = "chkSnowmeltSystem";
            this.chkSnowmeltSystem.Size = new System.Drawing.Size(135, 20);
            this.chkSnowmeltSystem.TabIndex = 9;
            this.chkSnowmeltSystem.Text = "Snowmelt System";
            this.chkSnowmeltSystem.UseVisualStyleBackColor = true;
            this.chkSnowmeltSystem.Visible = false;
            // 
            // chkCommonSpace
            // 
            this.chkCommonSpace.AutoSize = true;
            this.chkCommonSpace.Location = new System.Drawing.Point(365, 37);
            this.chkCommonSpace.Margin = new System.Windows.Forms.Padding(4);
            this.chkCommonSpace.Name = "chkCommonSpace";
            this.chkCommonSpace.Size = new System.Drawing.Size(126, 20);
            this.chkCommonSpace.TabIndex = 8;
            this.chkCommonSpace.Text = "Common Space";
            this.chkCommonSpace.UseVisualStyleBackColor = true;
            this.chkCommonSpace.Visible = false;
            // 
            // chkPortablAC
            // 
            this.chkPortablAC.AutoSize = true;
            this.chkPortablAC.Location = new System.Drawing.Point(50, 276);
            this.chkPortablAC.Margin = new System.Windows.Forms.Padding(4);
            this.chkPortablAC.Name = "chkPortablAC";
            this.chkPortablAC.Size = new System.Drawing.Size(153, 20);
            this.chkPortablAC.TabIndex = 6;
            this.chkPortablAC.Text = "Room air conditioner";
            this.chkPortablAC.UseVisualStyleBackColor = true;
            this.chkPortablAC.CheckedChanged += new System.EventHandler(this.chkPortablAC_CheckedChanged);
            // 
            // grpAirConditioning
            // 
            this.grpAirConditioning.Controls.Add(this.txtUnitCount);
            this.grpAirConditioning.Controls.Add(this.txtEnergyStarCount);
            this.grpAirConditioning.Controls.Add(this.lblEnergyStarCount);
            this.grpAirConditioning.Controls.Add(this.lblUnitCount);
            this.grpAirConditioning.Location = new System.Drawing.Point(30, 276);
            this.grpAirConditioning.Margin = new System.Windows.Forms.Padding(4);
            this.grpAirConditioning.Name = "grpAirConditioning";
            this.grpAirConditioning.Padding = new System.Windows.Forms.Padding(4);
            this.grpAirConditioning.Size = new System.Drawing.Size(340, 114);
            this.grpAirConditioning.TabIndex = 7;
            this.grpAirConditioning.TabStop = false;
            this.grpAirConditioning.Text = "                                               ";
            // 
            // txtUnitCount
            // 
            this.txtUnitCount.Enabled = false;
            this.txtUnitCount.Location = new System.Drawing.Point(253, 34);
            this.txtUnitCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtUnitCount.Name = "txtUnitCount";
            this.txtUnitCount.Size = new System.Drawing.Size(57, 22);
            this.txtUnitCount.TabIndex = 8;
            this.txtUnitCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtUnitCount_Validating);
            this.txtUnitCount.Validated += new System.EventHandler(this.txtUnitCount_Validated);
            // 
            // txtEnergyStarCount
            // 
            this.txtEnergyStarCount.Enabled = false;
            this.txtEnergyStarCount.Location = new System.Drawing.Point(253, 70);
            this.txtEnergyStarCount.Margin = new System.Windows.Forms.Padding(4);
            this.txtEnergyStarCount.Name = "txtEnergyStarCount";
            this.txtEnergyStarCount.Size = new System.Drawing.Size(57, 22);
            this.txtEnergyStarCount.TabIndex = 9;
            this.txtEnergyStarCount.Validating += new System.ComponentModel.CancelEventHandler(this.txtEnergyStarCount_Validating);
            this.txtEnergyStarCount.Validated += new System.EventHandler(this.txtEnergyStarCount_Validated);
            // 
            // lblEnergyStarCount
            // 
            this.lblEnergyStarCount.AutoSize = true;
            this.lblEnergyStarCount.Location = new System.Drawing.Point(27, 74);
            this.lblEnergyStarCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEnergyStarCount.Name = "lblEnergyStarCount";
            this.lblEnergyStarCount.Size = new System.Drawing.Size(188, 16);
            this.lblEnergyStarCount.TabIndex = 1;
            this.lblEnergyStarCount.Text = "Count of ENERGY STAR units:";
            // 
            // lblUnitCount
            // 
            this.lblUnitCount.AutoSize = true;
            this.lblUnitCount.Location = new System.Drawing.Point(27, 38);
            this.lblUnitCount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitCount.Name = "lblUnitCount";
            this.lblUnitCount.Size = new System.Drawing.Size(88, 16);
            this.lblUnitCount.TabIndex = 0;
            this.lblUnitCount.Text = "Count of units:";
            // 
            // chkTub
            // 
            this.chkTub.AutoSize = true;
            this.chkTub.Location = new System.Drawing.Point(50, 150);
            this.chkTub.Margin = new System.Windows.Forms.Padding(4);
            this.chkTub.Name = "chkTub";
            this.chkTub.Size = new System.Drawing.Size(71, 20);
            this.chkTub.TabIndex = 4;
            this.chkTub.Text = "Hot tub";
            this.chkTub.UseVisualStyleBackColor = true;
            // 
            // chkGarage
            // 
            this.chkGarage.AutoSize = true;
            this.chkGarage.Location = new System.Drawing.Point(50, 122);
            this.chkGarage.Margin = new System.Windows.Forms.Padding(4);
            this.chkGarage.Name = "chkGarage";
            this.chkGarage.Size = new System.Drawing.Size(121, 20);
            this.chkGarage.TabIndex = 2;
            this.chkGarage.Text = "Heated garage";
            this.chkGarage.UseVisualStyleBackColor = true;
            // 
            // chkMixedUse
            // 
            this.chkMixedUse.AutoSize = true;
            this.chkMixedUse.Location = new System.Drawing.Point(50, 178);
            this.chkMixedUse.Margin = new System.Windows.Forms.Padding(4);
            this.chkMixedUse.Name = "chkMixedUse";
            this.chkMixedUse.Size = new System.Drawing.Size(263, 20);
            this.chkMixedUse.TabIndex = 5;
            this.chkMixedUse.Text = "Non-residential Occupancy (mixed use)";
            this.chkMixedUse.UseVisualStyleBackColor = true;
            // 
            // chkPool
            // 
            this.chkPool.AutoSize = true;
            this.chkPool.Location = new System.Drawing.Point(50, 235);
            this.chkPool.Margin = new System.Windows.Forms.Padding(4);
            this.chkPool.Name = "chkPool";
            this.chkPool.Size = new System.Drawing.Size(120, 20);
            this.chkPool.TabIndex = 3;
            this.chkPool.Text = "Swimming pool";
            this.chkPool.UseVisualStyleBackColor = true;
            // 
            // chkLighting
            // 
            this.chkLighting.AutoSize = true;
            this.chkLighting.Location = new System.Drawing.Point(50, 94);
            this.chkLighting.Margin = new System.Windows.Forms.Padding(4);
            this.chkLighting.Name = "chkLighting";
            this.chkLighting.Size = new System.Drawing.Size(179, 20);
            this.chkLighting.TabIndex = 1;
            this.chkLighting.Text = "Extensive exterior lighting";
            this.chkLighting.UseVisualStyleBackColor = true;
            // 
            // chkDeIcing
            // 
            this.chkDeIcing.AutoSize = true;
            this.chkDeIcing.Location = new System.Drawing.Point(50, 37);
            this.chkDeIcing.Margin = new System.Windows.Forms.Padding(4);
            this.chkDeIcing.Name = "chkDeIcing";
            this.chkDeIcing.Size = new System.Drawing.Size(123, 20);
            this.chkDeIcing.TabIndex = 0;
            this.chkDeIcing.Text = "De-icing cables";
            this.chkDeIcing.UseVisualStyleBackColor = true;
            // 
            // tabWater
            // 
            this.tabWater.Controls.Add(this.groupBoxToilets);
            this.tabWater.Location = new System.Drawing.Point(4, 25);
            this.tabWater.Margin = new System.Windows.Forms.Padding(4);
            this.tabWater.Name = "tabWater";
            this.tabWater.Size = new System.Drawing.Size(933, 567);
            this.tabWater.TabIndex = 4;
            this.tabWater.Text = "Water Conservation";
            this.tabWater.UseVisualStyleBackColor = true;
            // 
            // groupBoxToilets
            // 
            this.groupBoxToilets.Controls.Add(this.lblUpgradeToilets);
            this.groupBoxToilets.Controls.Add(this.numToiletsUpgrade);
            this.groupBoxToilets.Controls.Add(this.lblBaseToilets);
            this.groupBoxToilets.Controls.Add(this.numToiletsBase);
            this.groupBoxToilets.Location = new System.Drawing.Point(23, 23);
            this.groupBoxToilets.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxToilets.Name = "groupBoxToilets";
            this.groupBoxToilets.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxToilets.Size = new System.Drawing.Size(552, 170);
            this.groupBoxToilets.TabIndex = 2;
            this.groupBoxToilets.TabStop = false;
            this.groupBoxToilets.Text = "Number of low flush toilets";
            this.groupBoxToilets.Enter += new System.EventHandler(this.groupBoxToilets_Enter);
            // 
            // lblUpgradeToilets
            // 
            this.lblUpgradeToilets.AutoSize = true;
            this.lblUpgradeToilets.Location = new System.Drawing.Point(8, 73);
            this.lblUpgradeToilets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUpgradeToilets.Name = "lblUpgradeToilets";
            this.lblUpgradeToilets.Size = new System.Drawing.Size(163, 16);
            this.lblUpgradeToilets.TabIndex = 3;
            this.lblUpgradeToilets.Text = "Recommended (upgrade)";
            // 
            // numToiletsUpgrade
            // 
            this.numToiletsUpgrade.Location = new System.Drawing.Point(283, 70);
            this.numToiletsUpgrade.Margin = new System.Windows.Forms.Padding(4);
            this.numToiletsUpgrade.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numToiletsUpgrade.Name = "numToiletsUpgrade";
            this.numToiletsUpgrade.Size = new System.Drawing.Size(61, 22);
            this.numToiletsUpgrade.TabIndex = 2;
            // 
            // lblBaseToilets
            // 
            this.lblBaseToilets.AutoSize = true;
            this.lblBaseToilets.Location = new System.Drawing.Point(8, 37);
            this.lblBaseToilets.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBaseToilets.Name = "lblBaseToilets";
            this.lblBaseToilets.Size = new System.Drawing.Size(109, 16);
            this.lblBaseToilets.TabIndex = 0;
            this.lblBaseToilets.Text = "Observed (base)";
            // 
            // numToiletsBase
            // 
            this.numToiletsBase.Location = new System.Drawing.Point(283, 34);
            this.numToiletsBase.Margin = new System.Windows.Forms.Padding(4);
            this.numToiletsBase.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numToiletsBase.Name = "numToiletsBase";
            this.numToiletsBase.Size = new System.Drawing.Size(61, 22);
            this.numToiletsBase.TabIndex = 1;
            // 
            // tabHouse
            // 
            this.tabHouse.Controls.Add(this.lblUserHDDUnit);
            this.tabHouse.Controls.Add(this.grpUserPartyWall);
            this.tabHouse.Controls.Add(this.txtUserHDD);
            this.tabHouse.Controls.Add(this.lblUserHDD);
            this.tabHouse.Controls.Add(this.grpFenestration);
            this.tabHouse.Controls.Add(this.groupHeatPump);
            this.tabHouse.Controls.Add(this.chkGeneration);
            this.tabHouse.Location = new System.Drawing.Point(4, 25);
            this.tabHouse.Margin = new System.Windows.Forms.Padding(4);
            this.tabHouse.Name = "tabHouse";
            this.tabHouse.Size = new System.Drawing.Size(933, 567);
            this.tabHouse.TabIndex = 5;
            this.tabHouse.Text = "Reference House";
            this.tabHouse.UseVisualStyleBackColor = true;
            // 
            // lblUserHDDUnit
            // 
            this.lblUserHDDUnit.AutoSize = true;
            this.lblUserHDDUnit.Location = new System.Drawing.Point(716, 38);
            this.lblUserHDDUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserHDDUnit.Name = "lblUserHDDUnit";
            this.lblUserHDDUnit.Size = new System.Drawing.Size(114, 16);
            this.lblUserHDDUnit.TabIndex = 8;
            this.lblUserHDDUnit.Text = "°C-day, 18°C base";
            // 
            // grpUserPartyWall
            // 
            this.grpUserPartyWall.Controls.Add(this.lblAreaUnitBg);
            this.grpUserPartyWall.Controls.Add(this.lblAreaUnitAg);
            this.grpUserPartyWall.Controls.Add(this.txtAreaBgPw);
            this.grpUserPartyWall.Controls.Add(this.lblAreaBgPw);
            this.grpUserPartyWall.Controls.Add(this.txtAreaAgPw);
            this.grpUserPartyWall.Controls.Add(this.lblArea);
            this.grpUserPartyWall.Location = new System.Drawing.Point(50, 293);
            this.grpUserPartyWall.Margin = new System.Windows.Forms.Padding(4);
            this.grpUserPartyWall.Name = "grpUserPartyWall";
            this.grpUserPartyWall.Padding = new System.Windows.Forms.Padding(4);
            this.grpUserPartyWall.Size = new System.Drawing.Size(320, 100);
            this.grpUserPartyWall.TabIndex = 7;
            this.grpUserPartyWall.TabStop = false;
            this.grpUserPartyWall.Text = "User Specified Party Wall Area";
            // 
            // lblAreaUnitBg
            // 
            this.lblAreaUnitBg.AutoSize = true;
            this.lblAreaUnitBg.Location = new System.Drawing.Point(224, 60);
            this.lblAreaUnitBg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAreaUnitBg.Name = "lblAreaUnitBg";
            this.lblAreaUnitBg.Size = new System.Drawing.Size(22, 16);
            this.lblAreaUnitBg.TabIndex = 37;
            this.lblAreaUnitBg.Text = "m²";
            // 
            // lblAreaUnitAg
            // 
            this.lblAreaUnitAg.AutoSize = true;
            this.lblAreaUnitAg.Location = new System.Drawing.Point(224, 32);
            this.lblAreaUnitAg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAreaUnitAg.Name = "lblAreaUnitAg";
            this.lblAreaUnitAg.Size = new System.Drawing.Size(22, 16);
            this.lblAreaUnitAg.TabIndex = 36;
            this.lblAreaUnitAg.Text = "m²";
            // 
            // txtAreaBgPw
            // 
            this.txtAreaBgPw.Location = new System.Drawing.Point(171, 57);
            this.txtAreaBgPw.Margin = new System.Windows.Forms.Padding(4);
            this.txtAreaBgPw.Name = "txtAreaBgPw";
            this.txtAreaBgPw.Size = new System.Drawing.Size(50, 22);
            this.txtAreaBgPw.TabIndex = 35;
            // 
            // lblAreaBgPw
            // 
            this.lblAreaBgPw.AutoSize = true;
            this.lblAreaBgPw.Location = new System.Drawing.Point(11, 60);
            this.lblAreaBgPw.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAreaBgPw.Name = "lblAreaBgPw";
            this.lblAreaBgPw.Size = new System.Drawing.Size(123, 16);
            this.lblAreaBgPw.TabIndex = 34;
            this.lblAreaBgPw.Text = "Area Below Ground";
            // 
            // txtAreaAgPw
            // 
            this.txtAreaAgPw.Location = new System.Drawing.Point(171, 28);
            this.txtAreaAgPw.Margin = new System.Windows.Forms.Padding(4);
            this.txtAreaAgPw.Name = "txtAreaAgPw";
            this.txtAreaAgPw.Size = new System.Drawing.Size(50, 22);
            this.txtAreaAgPw.TabIndex = 33;
            // 
            // lblArea
            // 
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(8, 32);
            this.lblArea.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(126, 16);
            this.lblArea.TabIndex = 26;
            this.lblArea.Text = "Area Above Ground";
            // 
            // txtUserHDD
            // 
            this.txtUserHDD.Location = new System.Drawing.Point(626, 34);
            this.txtUserHDD.Margin = new System.Windows.Forms.Padding(4);
            this.txtUserHDD.Name = "txtUserHDD";
            this.txtUserHDD.Size = new System.Drawing.Size(81, 22);
            this.txtUserHDD.TabIndex = 6;
            // 
            // lblUserHDD
            // 
            this.lblUserHDD.AutoSize = true;
            this.lblUserHDD.Location = new System.Drawing.Point(440, 38);
            this.lblUserHDD.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserHDD.Name = "lblUserHDD";
            this.lblUserHDD.Size = new System.Drawing.Size(129, 16);
            this.lblUserHDD.TabIndex = 5;
            this.lblUserHDD.Text = "User Specified HDD";
            // 
            // grpFenestration
            // 
            this.grpFenestration.Controls.Add(this.chkNeutralWin);
            this.grpFenestration.Location = new System.Drawing.Point(50, 162);
            this.grpFenestration.Margin = new System.Windows.Forms.Padding(4);
            this.grpFenestration.Name = "grpFenestration";
            this.grpFenestration.Padding = new System.Windows.Forms.Padding(4);
            this.grpFenestration.Size = new System.Drawing.Size(267, 123);
            this.grpFenestration.TabIndex = 4;
            this.grpFenestration.TabStop = false;
            this.grpFenestration.Text = "Windows, Doors, and Skylights";
            // 
            // chkNeutralWin
            // 
            this.chkNeutralWin.AutoSize = true;
            this.chkNeutralWin.Location = new System.Drawing.Point(9, 25);
            this.chkNeutralWin.Margin = new System.Windows.Forms.Padding(4);
            this.chkNeutralWin.Name = "chkNeutralWin";
            this.chkNeutralWin.Size = new System.Drawing.Size(90, 20);
            this.chkNeutralWin.TabIndex = 0;
            this.chkNeutralWin.Text = "Neutralise";
            this.chkNeutralWin.UseVisualStyleBackColor = true;
            // 
            // groupHeatPump
            // 
            this.groupHeatPump.Controls.Add(this.radioHPStandPerfLevel);
            this.groupHeatPump.Controls.Add(this.radioHPHeatLoadToType1);
            this.groupHeatPump.Location = new System.Drawing.Point(50, 66);
            this.groupHeatPump.Margin = new System.Windows.Forms.Padding(4);
            this.groupHeatPump.Name = "groupHeatPump";
            this.groupHeatPump.Padding = new System.Windows.Forms.Padding(4);
            this.groupHeatPump.Size = new System.Drawing.Size(387, 90);
            this.groupHeatPump.TabIndex = 3;
            this.groupHeatPump.TabStop = false;
            this.groupHeatPump.Text = "Space Conditioning Heat Pump";
            this.groupHeatPump.Enter += new System.EventHandler(this.groupHeatPump_Enter);
            // 
            // radioHPStandPerfLevel
            // 
            this.radioHPStandPerfLevel.AutoSize = true;
            this.radioHPStandPerfLevel.Location = new System.Drawing.Point(9, 52);
            this.radioHPStandPerfLevel.Margin = new System.Windows.Forms.Padding(4);
            this.radioHPStandPerfLevel.Name = "radioHPStandPerfLevel";
            this.radioHPStandPerfLevel.Size = new System.Drawing.Size(229, 20);
            this.radioHPStandPerfLevel.TabIndex = 2;
            this.radioHPStandPerfLevel.Text = "Set to standard performance level";
            this.radioHPStandPerfLevel.UseVisualStyleBackColor = true;
            this.radioHPStandPerfLevel.CheckedChanged += new System.EventHandler(this.radioHPStandPerfLevel_CheckedChanged);
            // 
            // radioHPHeatLoadToType1
            // 
            this.radioHPHeatLoadToType1.AutoSize = true;
            this.radioHPHeatLoadToType1.Checked = true;
            this.radioHPHeatLoadToType1.Location = new System.Drawing.Point(9, 23);
            this.radioHPHeatLoadToType1.Margin = new System.Windows.Forms.Padding(4);
            this.radioHPHeatLoadToType1.Name = "radioHPHeatLoadToType1";
            this.radioHPHeatLoadToType1.Size = new System.Drawing.Size(213, 20);
            this.radioHPHeatLoadToType1.TabIndex = 0;
            this.radioHPHeatLoadToType1.TabStop = true;
            this.radioHPHeatLoadToType1.Text = "Transfer all heat load to Type 1";
            this.radioHPHeatLoadToType1.UseVisualStyleBackColor = true;
            this.radioHPHeatLoadToType1.CheckedChanged += new System.EventHandler(this.radioHPHeatLoadToType1_CheckedChanged);
            // 
            // chkGeneration
            // 
            this.chkGeneration.AutoSize = true;
            this.chkGeneration.Location = new System.Drawing.Point(50, 37);
            this.chkGeneration.Margin = new System.Windows.Forms.Padding(4);
            this.chkGeneration.Name = "chkGeneration";
            this.chkGeneration.Size = new System.Drawing.Size(267, 20);
            this.chkGeneration.TabIndex = 1;
            this.chkGeneration.Text = "Include electricity generation (neutralise)";
            this.chkGeneration.UseVisualStyleBackColor = true;
            this.chkGeneration.CheckedChanged += new System.EventHandler(this.chkGeneration_CheckedChanged);
            // 
            // tabComments
            // 
            this.tabComments.Controls.Add(this.btnDetails15);
            this.tabComments.Controls.Add(this.txtFoundation);
            this.tabComments.Controls.Add(this.lblFoundation);
            this.tabComments.Controls.Add(this.btnDetails6);
            this.tabComments.Controls.Add(this.txtWindows);
            this.tabComments.Controls.Add(this.lblWindows);
            this.tabComments.Controls.Add(this.btnDetails4);
            this.tabComments.Controls.Add(this.txtCeilingsCathedral);
            this.tabComments.Controls.Add(this.lblCeilingsCathedral);
            this.tabComments.Controls.Add(this.btnDetails2);
            this.tabComments.Controls.Add(this.btnDetails14);
            this.tabComments.Controls.Add(this.btnDetails13);
            this.tabComments.Controls.Add(this.btnDetails12);
            this.tabComments.Controls.Add(this.btnDetails11);
            this.tabComments.Controls.Add(this.btnDetails10);
            this.tabComments.Controls.Add(this.btnDetails9);
            this.tabComments.Controls.Add(this.btnDetails8);
            this.tabComments.Controls.Add(this.btnDetails7);
            this.tabComments.Controls.Add(this.btnDetails5);
            this.tabComments.Controls.Add(this.btnDetails3);
            this.tabComments.Controls.Add(this.btnDetails1);
            this.tabComments.Controls.Add(this.txtAdditionalComments);
            this.tabComments.Controls.Add(this.lblAdditionalComments);
            this.tabComments.Controls.Add(this.txtWaterConservation);
            this.tabComments.Controls.Add(this.lblWaterConservation);
            this.tabComments.Controls.Add(this.txtRenewables);
            this.tabComments.Controls.Add(this.lblRenewables);
            this.tabComments.Controls.Add(this.txtCoolingSystem);
            this.tabComments.Controls.Add(this.lblCoolingSystem);
            this.tabComments.Controls.Add(this.txtHeatingSystem);
            this.tabComments.Controls.Add(this.lblHeatingSystem);
            this.tabComments.Controls.Add(this.txtHotWaterSystem);
            this.tabComments.Controls.Add(this.lblHotWaterSystem);
            this.tabComments.Controls.Add(this.txtVentilationSystem);
            this.tabComments.Controls.Add(this.lblVentilationSystem);
            this.tabComments.Controls.Add(this.txtDoors);
            this.tabComments.Controls.Add(this.lblDoors);
            this.tabComments.Controls.Add(this.txtExposedFloors);
            this.tabComments.Controls.Add(this.lblExposedFloors);
            this.tabComments.Controls.Add(this.txtCeilings);
            this.tabComments.Controls.Add(this.lblCeilings);
            this.tabComments.Controls.Add(this.txtMainWalls);
            this.tabComments.Controls.Add(this.lblMainWalls);
            this.tabComments.Controls.Add(this.txtAirSeal);
            this.tabComments.Controls.Add(this.lblAirSeal);
            this.tabComments.Location = new System.Drawing.Point(4, 25);
            this.tabComments.Margin = new System.Windows.Forms.Padding(4);
            this.tabComments.Name = "tabComments";
            this.tabComments.Padding = new System.Windows.Forms.Padding(4);
            this.tabComments.Size = new System.Drawing.Size(933, 567);
            this.tabComments.TabIndex = 6;
            this.tabComments.Text = "RUR Comments";
            this.tabComments.UseVisualStyleBackColor = true;
            // 
            // btnDetails15
            // 
            this.btnDetails15.Location = new System.Drawing.Point(732, 215);
            this.btnDetails15.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails15.Name = "btnDetails15";
            this.btnDetails15.Size = new System.Drawing.Size(46, 25);
            this.btnDetails15.TabIndex = 53;
            this.btnDetails15.Text = "...";
            this.btnDetails15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails15.UseVisualStyleBackColor = true;
            this.btnDetails15.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtFoundation
            // 
            this.txtFoundation.Location = new System.Drawing.Point(248, 217);
            this.txtFoundation.Margin = new System.Windows.Forms.Padding(4);
            this.txtFoundation.Multiline = true;
            this.txtFoundation.Name = "txtFoundation";
            this.txtFoundation.Size = new System.Drawing.Size(475, 24);
            this.txtFoundation.TabIndex = 52;
            // 
            // lblFoundation
            // 
            this.lblFoundation.AutoSize = true;
            this.lblFoundation.Location = new System.Drawing.Point(36, 220);
            this.lblFoundation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFoundation.Name = "lblFoundation";
            this.lblFoundation.Size = new System.Drawing.Size(74, 16);
            this.lblFoundation.TabIndex = 51;
            this.lblFoundation.Text = "Foundation";
            // 
            // btnDetails6
            // 
            this.btnDetails6.Location = new System.Drawing.Point(732, 254);
            this.btnDetails6.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails6.Name = "btnDetails6";
            this.btnDetails6.Size = new System.Drawing.Size(46, 25);
            this.btnDetails6.TabIndex = 50;
            this.btnDetails6.Text = "...";
            this.btnDetails6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails6.UseVisualStyleBackColor = true;
            this.btnDetails6.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtWindows
            // 
            this.txtWindows.Location = new System.Drawing.Point(248, 254);
            this.txtWindows.Margin = new System.Windows.Forms.Padding(4);
            this.txtWindows.Multiline = true;
            this.txtWindows.Name = "txtWindows";
            this.txtWindows.Size = new System.Drawing.Size(475, 24);
            this.txtWindows.TabIndex = 48;
            // 
            // lblWindows
            // 
            this.lblWindows.AutoSize = true;
            this.lblWindows.Location = new System.Drawing.Point(36, 258);
            this.lblWindows.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWindows.Name = "lblWindows";
            this.lblWindows.Size = new System.Drawing.Size(62, 16);
            this.lblWindows.TabIndex = 49;
            this.lblWindows.Text = "Windows";
            this.lblWindows.UseMnemonic = false;
            // 
            // btnDetails4
            // 
            this.btnDetails4.Location = new System.Drawing.Point(732, 151);
            this.btnDetails4.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails4.Name = "btnDetails4";
            this.btnDetails4.Size = new System.Drawing.Size(46, 25);
            this.btnDetails4.TabIndex = 47;
            this.btnDetails4.Text = "...";
            this.btnDetails4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails4.UseVisualStyleBackColor = true;
            this.btnDetails4.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtCeilingsCathedral
            // 
            this.txtCeilingsCathedral.Location = new System.Drawing.Point(248, 151);
            this.txtCeilingsCathedral.Margin = new System.Windows.Forms.Padding(4);
            this.txtCeilingsCathedral.Multiline = true;
            this.txtCeilingsCathedral.Name = "txtCeilingsCathedral";
            this.txtCeilingsCathedral.Size = new System.Drawing.Size(475, 24);
            this.txtCeilingsCathedral.TabIndex = 46;
            // 
            // lblCeilingsCathedral
            // 
            this.lblCeilingsCathedral.AutoSize = true;
            this.lblCeilingsCathedral.Location = new System.Drawing.Point(36, 155);
            this.lblCeilingsCathedral.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCeilingsCathedral.Name = "lblCeilingsCathedral";
            this.lblCeilingsCathedral.Size = new System.Drawing.Size(158, 16);
            this.lblCeilingsCathedral.TabIndex = 45;
            this.lblCeilingsCathedral.Text = "Cathedral Ceilings + Flats";
            // 
            // btnDetails2
            // 
            this.btnDetails2.Location = new System.Drawing.Point(732, 87);
            this.btnDetails2.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails2.Name = "btnDetails2";
            this.btnDetails2.Size = new System.Drawing.Size(46, 25);
            this.btnDetails2.TabIndex = 44;
            this.btnDetails2.Text = "...";
            this.btnDetails2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails2.UseVisualStyleBackColor = true;
            this.btnDetails2.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails14
            // 
            this.btnDetails14.Location = new System.Drawing.Point(732, 521);
            this.btnDetails14.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails14.Name = "btnDetails14";
            this.btnDetails14.Size = new System.Drawing.Size(46, 25);
            this.btnDetails14.TabIndex = 43;
            this.btnDetails14.Text = "...";
            this.btnDetails14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails14.UseVisualStyleBackColor = true;
            this.btnDetails14.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails13
            // 
            this.btnDetails13.Location = new System.Drawing.Point(732, 487);
            this.btnDetails13.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails13.Name = "btnDetails13";
            this.btnDetails13.Size = new System.Drawing.Size(46, 25);
            this.btnDetails13.TabIndex = 42;
            this.btnDetails13.Text = "...";
            this.btnDetails13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails13.UseVisualStyleBackColor = true;
            this.btnDetails13.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails12
            // 
            this.btnDetails12.Location = new System.Drawing.Point(732, 446);
            this.btnDetails12.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails12.Name = "btnDetails12";
            this.btnDetails12.Size = new System.Drawing.Size(46, 25);
            this.btnDetails12.TabIndex = 41;
            this.btnDetails12.Text = "...";
            this.btnDetails12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails12.UseVisualStyleBackColor = true;
            this.btnDetails12.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails11
            // 
            this.btnDetails11.Location = new System.Drawing.Point(732, 414);
            this.btnDetails11.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails11.Name = "btnDetails11";
            this.btnDetails11.Size = new System.Drawing.Size(46, 25);
            this.btnDetails11.TabIndex = 40;
            this.btnDetails11.Text = "...";
            this.btnDetails11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails11.UseVisualStyleBackColor = true;
            this.btnDetails11.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails10
            // 
            this.btnDetails10.Location = new System.Drawing.Point(732, 382);
            this.btnDetails10.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails10.Name = "btnDetails10";
            this.btnDetails10.Size = new System.Drawing.Size(46, 25);
            this.btnDetails10.TabIndex = 39;
            this.btnDetails10.Text = "...";
            this.btnDetails10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails10.UseVisualStyleBackColor = true;
            this.btnDetails10.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails9
            // 
            this.btnDetails9.Location = new System.Drawing.Point(732, 350);
            this.btnDetails9.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails9.Name = "btnDetails9";
            this.btnDetails9.Size = new System.Drawing.Size(46, 25);
            this.btnDetails9.TabIndex = 38;
            this.btnDetails9.Text = "...";
            this.btnDetails9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails9.UseVisualStyleBackColor = true;
            this.btnDetails9.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails8
            // 
            this.btnDetails8.Location = new System.Drawing.Point(732, 318);
            this.btnDetails8.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails8.Name = "btnDetails8";
            this.btnDetails8.Size = new System.Drawing.Size(46, 25);
            this.btnDetails8.TabIndex = 37;
            this.btnDetails8.Text = "...";
            this.btnDetails8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails8.UseVisualStyleBackColor = true;
            this.btnDetails8.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails7
            // 
            this.btnDetails7.Location = new System.Drawing.Point(732, 284);
            this.btnDetails7.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails7.Name = "btnDetails7";
            this.btnDetails7.Size = new System.Drawing.Size(46, 25);
            this.btnDetails7.TabIndex = 36;
            this.btnDetails7.Text = "...";
            this.btnDetails7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails7.UseVisualStyleBackColor = true;
            this.btnDetails7.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails5
            // 
            this.btnDetails5.Location = new System.Drawing.Point(732, 182);
            this.btnDetails5.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails5.Name = "btnDetails5";
            this.btnDetails5.Size = new System.Drawing.Size(46, 25);
            this.btnDetails5.TabIndex = 35;
            this.btnDetails5.Text = "...";
            this.btnDetails5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails5.UseVisualStyleBackColor = true;
            this.btnDetails5.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails3
            // 
            this.btnDetails3.Location = new System.Drawing.Point(732, 119);
            this.btnDetails3.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails3.Name = "btnDetails3";
            this.btnDetails3.Size = new System.Drawing.Size(46, 25);
            this.btnDetails3.TabIndex = 34;
            this.btnDetails3.Text = "...";
            this.btnDetails3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails3.UseVisualStyleBackColor = true;
            this.btnDetails3.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // btnDetails1
            // 
            this.btnDetails1.Location = new System.Drawing.Point(732, 55);
            this.btnDetails1.Margin = new System.Windows.Forms.Padding(4);
            this.btnDetails1.Name = "btnDetails1";
            this.btnDetails1.Size = new System.Drawing.Size(46, 25);
            this.btnDetails1.TabIndex = 33;
            this.btnDetails1.Text = "...";
            this.btnDetails1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDetails1.UseVisualStyleBackColor = true;
            this.btnDetails1.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // txtAdditionalComments
            // 
            this.txtAdditionalComments.Location = new System.Drawing.Point(248, 521);
            this.txtAdditionalComments.Margin = new System.Windows.Forms.Padding(4);
            this.txtAdditionalComments.Multiline = true;
            this.txtAdditionalComments.Name = "txtAdditionalComments";
            this.txtAdditionalComments.Size = new System.Drawing.Size(475, 24);
            this.txtAdditionalComments.TabIndex = 31;
            // 
            // lblAdditionalComments
            // 
            this.lblAdditionalComments.AutoSize = true;
            this.lblAdditionalComments.Location = new System.Drawing.Point(39, 524);
            this.lblAdditionalComments.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdditionalComments.Name = "lblAdditionalComments";
            this.lblAdditionalComments.Size = new System.Drawing.Size(134, 16);
            this.lblAdditionalComments.TabIndex = 32;
            this.lblAdditionalComments.Text = "Additional Comments";
            // 
            // txtWaterConservation
            // 
            this.txtWaterConservation.Location = new System.Drawing.Point(248, 484);
            this.txtWaterConservation.Margin = new System.Windows.Forms.Padding(4);
            this.txtWaterConservation.Multiline = true;
            this.txtWaterConservation.Name = "txtWaterConservation";
            this.txtWaterConservation.Size = new System.Drawing.Size(475, 24);
            this.txtWaterConservation.TabIndex = 30;
            // 
            // lblWaterConservation
            // 
            this.lblWaterConservation.AutoSize = true;
            this.lblWaterConservation.Location = new System.Drawing.Point(39, 487);
            this.lblWaterConservation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWaterConservation.Name = "lblWaterConservation";
            this.lblWaterConservation.Size = new System.Drawing.Size(125, 16);
            this.lblWaterConservation.TabIndex = 29;
            this.lblWaterConservation.Text = "Water Conservation";
            // 
            // txtRenewables
            // 
            this.txtRenewables.Location = new System.Drawing.Point(248, 446);
            this.txtRenewables.Margin = new System.Windows.Forms.Padding(4);
            this.txtRenewables.Multiline = true;
            this.txtRenewables.Name = "txtRenewables";
            this.txtRenewables.Size = new System.Drawing.Size(475, 24);
            this.txtRenewables.TabIndex = 27;
            // 
            // lblRenewables
            // 
            this.lblRenewables.AutoSize = true;
            this.lblRenewables.Location = new System.Drawing.Point(37, 450);
            this.lblRenewables.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRenewables.Name = "lblRenewables";
            this.lblRenewables.Size = new System.Drawing.Size(83, 16);
            this.lblRenewables.TabIndex = 28;
            this.lblRenewables.Text = "Renewables";
            // 
            // txtCoolingSystem
            // 
            this.txtCoolingSystem.Location = new System.Drawing.Point(248, 414);
            this.txtCoolingSystem.Margin = new System.Windows.Forms.Padding(4);
            this.txtCoolingSystem.Multiline = true;
            this.txtCoolingSystem.Name = "txtCoolingSystem";
            this.txtCoolingSystem.Size = new System.Drawing.Size(475, 24);
            this.txtCoolingSystem.TabIndex = 26;
            // 
            // lblCoolingSystem
            // 
            this.lblCoolingSystem.AutoSize = true;
            this.lblCoolingSystem.Location = new System.Drawing.Point(37, 418);
            this.lblCoolingSystem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCoolingSystem.Name = "lblCoolingSystem";
            this.lblCoolingSystem.Size = new System.Drawing.Size(101, 16);
            this.lblCoolingSystem.TabIndex = 25;
            this.lblCoolingSystem.Text = "Cooling System";
            // 
            // txtHeatingSystem
            // 
            this.txtHeatingSystem.Location = new System.Drawing.Point(248, 382);
            this.txtHeatingSystem.Margin = new System.Windows.Forms.Padding(4);
            this.txtHeatingSystem.Multiline = true;
            this.txtHeatingSystem.Name = "txtHeatingSystem";
            this.txtHeatingSystem.Size = new System.Drawing.Size(475, 24);
            this.txtHeatingSystem.TabIndex = 24;
            // 
            // lblHeatingSystem
            // 
            this.lblHeatingSystem.AutoSize = true;
            this.lblHeatingSystem.Location = new System.Drawing.Point(37, 386);
            this.lblHeatingSystem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeatingSystem.Name = "lblHeatingSystem";
            this.lblHeatingSystem.Size = new System.Drawing.Size(102, 16);
            this.lblHeatingSystem.TabIndex = 23;
            this.lblHeatingSystem.Text = "Heating System";
            // 
            // txtHotWaterSystem
            // 
            this.txtHotWaterSystem.Location = new System.Drawing.Point(248, 350);
            this.txtHotWaterSystem.Margin = new System.Windows.Forms.Padding(4);
            this.txtHotWaterSystem.Multiline = true;
            this.txtHotWaterSystem.Name = "txtHotWaterSystem";
            this.txtHotWaterSystem.Size = new System.Drawing.Size(475, 24);
            this.txtHotWaterSystem.TabIndex = 22;
            // 
            // lblHotWaterSystem
            // 
            this.lblHotWaterSystem.AutoSize = true;
            this.lblHotWaterSystem.Location = new System.Drawing.Point(37, 354);
            this.lblHotWaterSystem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHotWaterSystem.Name = "lblHotWaterSystem";
            this.lblHotWaterSystem.Size = new System.Drawing.Size(115, 16);
            this.lblHotWaterSystem.TabIndex = 20;
            this.lblHotWaterSystem.Text = "Hot Water System";
            // 
            // txtVentilationSystem
            // 
            this.txtVentilationSystem.Location = new System.Drawing.Point(248, 318);
            this.txtVentilationSystem.Margin = new System.Windows.Forms.Padding(4);
            this.txtVentilationSystem.Multiline = true;
            this.txtVentilationSystem.Name = "txtVentilationSystem";
            this.txtVentilationSystem.Size = new System.Drawing.Size(475, 24);
            this.txtVentilationSystem.TabIndex = 21;
            // 
            // lblVentilationSystem
            // 
            this.lblVentilationSystem.AutoSize = true;
            this.lblVentilationSystem.Location = new System.Drawing.Point(37, 322);
            this.lblVentilationSystem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVentilationSystem.Name = "lblVentilationSystem";
            this.lblVentilationSystem.Size = new System.Drawing.Size(117, 16);
            this.lblVentilationSystem.TabIndex = 19;
            this.lblVentilationSystem.Text = "Ventilation System";
            // 
            // txtDoors
            // 
            this.txtDoors.Location = new System.Drawing.Point(248, 284);
            this.txtDoors.Margin = new System.Windows.Forms.Padding(4);
            this.txtDoors.Multiline = true;
            this.txtDoors.Name = "txtDoors";
            this.txtDoors.Size = new System.Drawing.Size(475, 24);
            this.txtDoors.TabIndex = 17;
            // 
            // lblDoors
            // 
            this.lblDoors.AutoSize = true;
            this.lblDoors.Location = new System.Drawing.Point(36, 288);
            this.lblDoors.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDoors.Name = "lblDoors";
            this.lblDoors.Size = new System.Drawing.Size(44, 16);
            this.lblDoors.TabIndex = 18;
            this.lblDoors.Text = "Doors";
            this.lblDoors.UseMnemonic = false;
            // 
            // txtExposedFloors
            // 
            this.txtExposedFloors.Location = new System.Drawing.Point(248, 183);
            this.txtExposedFloors.Margin = new System.Windows.Forms.Padding(4);
            this.txtExposedFloors.Multiline = true;
            this.txtExposedFloors.Name = "txtExposedFloors";
            this.txtExposedFloors.Size = new System.Drawing.Size(475, 24);
            this.txtExposedFloors.TabIndex = 16;
            // 
            // lblExposedFloors
            // 
            this.lblExposedFloors.AutoSize = true;
            this.lblExposedFloors.Location = new System.Drawing.Point(36, 187);
            this.lblExposedFloors.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblExposedFloors.Name = "lblExposedFloors";
            this.lblExposedFloors.Size = new System.Drawing.Size(102, 16);
            this.lblExposedFloors.TabIndex = 15;
            this.lblExposedFloors.Text = "Exposed Floors";
            // 
            // txtCeilings
            // 
            this.txtCeilings.Location = new System.Drawing.Point(248, 119);
            this.txtCeilings.Margin = new System.Windows.Forms.Padding(4);
            this.txtCeilings.Multiline = true;
            this.txtCeilings.Name = "txtCeilings";
            this.txtCeilings.Size = new System.Drawing.Size(475, 24);
            this.txtCeilings.TabIndex = 14;
            // 
            // lblCeilings
            // 
            this.lblCeilings.AutoSize = true;
            this.lblCeilings.Location = new System.Drawing.Point(36, 123);
            this.lblCeilings.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCeilings.Name = "lblCeilings";
            this.lblCeilings.Size = new System.Drawing.Size(55, 16);
            this.lblCeilings.TabIndex = 13;
            this.lblCeilings.Text = "Ceilings";
            // 
            // txtMainWalls
            // 
            this.txtMainWalls.Location = new System.Drawing.Point(248, 87);
            this.txtMainWalls.Margin = new System.Windows.Forms.Padding(4);
            this.txtMainWalls.Multiline = true;
            this.txtMainWalls.Name = "txtMainWalls";
            this.txtMainWalls.Size = new System.Drawing.Size(475, 24);
            this.txtMainWalls.TabIndex = 12;
            // 
            // lblMainWalls
            // 
            this.lblMainWalls.AutoSize = true;
            this.lblMainWalls.Location = new System.Drawing.Point(36, 91);
            this.lblMainWalls.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMainWalls.Name = "lblMainWalls";
            this.lblMainWalls.Size = new System.Drawing.Size(73, 16);
            this.lblMainWalls.TabIndex = 10;
            this.lblMainWalls.Text = "Main Walls";
            // 
            // txtAirSeal
            // 
            this.txtAirSeal.Location = new System.Drawing.Point(248, 55);
            this.txtAirSeal.Margin = new System.Windows.Forms.Padding(4);
            this.txtAirSeal.Multiline = true;
            this.txtAirSeal.Name = "txtAirSeal";
            this.txtAirSeal.Size = new System.Drawing.Size(475, 24);
            this.txtAirSeal.TabIndex = 11;
            // 
            // lblAirSeal
            // 
            this.lblAirSeal.AutoSize = true;
            this.lblAirSeal.Location = new System.Drawing.Point(36, 59);
            this.lblAirSeal.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAirSeal.Name = "lblAirSeal";
            this.lblAirSeal.Size = new System.Drawing.Size(54, 16);
            this.lblAirSeal.TabIndex = 9;
            this.lblAirSeal.Text = "Air Seal";
            // 
            // tabGreener
            // 
            this.tabGreener.Controls.Add(this.chkSmartThermostats);
            this.tabGreener.Controls.Add(this.chkSumpPump);
            this.tabGreener.Controls.Add(this.chkBackwater);
            this.tabGreener.Controls.Add(this.chkMR10CEF);
            this.tabGreener.Controls.Add(this.chkRoofingMembrane);
            this.tabGreener.Controls.Add(this.chkWP);
            this.tabGreener.Controls.Add(this.chkMPC);
            this.tabGreener.Controls.Add(this.chkBSI);
            this.tabGreener.Controls.Add(this.lblEVCharger);
            this.tabGreener.Controls.Add(this.txtEVCharger);
            this.tabGreener.Controls.Add(this.chkElecPanelUpgraded);
            this.tabGreener.Location = new System.Drawing.Point(4, 25);
            this.tabGreener.Margin = new System.Windows.Forms.Padding(4);
            this.tabGreener.Name = "tabGreener";
            this.tabGreener.Size = new System.Drawing.Size(933, 567);
            this.tabGreener.TabIndex = 7;
            this.tabGreener.Text = "Resiliency Measures";
            this.tabGreener.UseVisualStyleBackColor = true;
            // 
            // chkSmartThermostats
            // 
            this.chkSmartThermostats.AutoSize = true;
            this.chkSmartThermostats.Location = new System.Drawing.Point(359, 134);
            this.chkSmartThermostats.Margin = new System.Windows.Forms.Padding(4);
            this.chkSmartThermostats.Name = "chkSmartThermostats";
            this.chkSmartThermostats.Size = new System.Drawing.Size(294, 20);
            this.chkSmartThermostats.TabIndex = 23;
            this.chkSmartThermostats.Text = "Programmable, smart or adaptive thermostat";
            this.chkSmartThermostats.UseVisualStyleBackColor = true;
            // 
            // chkSumpPump
            // 
            this.chkSumpPump.AutoSize = true;
            this.chkSumpPump.Location = new System.Drawing.Point(359, 86);
            this.chkSumpPump.Margin = new System.Windows.Forms.Padding(4);
            this.chkSumpPump.Name = "chkSumpPump";
            this.chkSumpPump.Size = new System.Drawing.Size(281, 20);
            this.chkSumpPump.TabIndex = 11;
            this.chkSumpPump.Text = "Sump pump with alarm and battery backup";
            this.chkSumpPump.UseVisualStyleBackColor = true;
            // 
            // chkBackwater
            // 
            this.chkBackwater.AutoSize = true;
            this.chkBackwater.Location = new System.Drawing.Point(359, 38);
            this.chkBackwater.Margin = new System.Windows.Forms.Padding(4);
            this.chkBackwater.Name = "chkBackwater";
            this.chkBackwater.Size = new System.Drawing.Size(190, 20);
            this.chkBackwater.TabIndex = 10;
            this.chkBackwater.Text = "Backwater valve with alarm";
            this.chkBackwater.UseVisualStyleBackColor = true;
            // 
            // chkMR10CEF
            // 
            this.chkMR10CEF.AutoSize = true;
            this.chkMR10CEF.Location = new System.Drawing.Point(43, 231);
            this.chkMR10CEF.Margin = new System.Windows.Forms.Padding(4);
            this.chkMR10CEF.Name = "chkMR10CEF";
            this.chkMR10CEF.Size = new System.Drawing.Size(286, 20);
            this.chkMR10CEF.TabIndex = 5;
            this.chkMR10CEF.Text = "Minimum R10 continuous for exposed floors";
            this.chkMR10CEF.UseVisualStyleBackColor = true;
            // 
            // chkRoofingMembrane
            // 
            this.chkRoofingMembrane.AutoSize = true;
            this.chkRoofingMembrane.Location = new System.Drawing.Point(43, 185);
            this.chkRoofingMembrane.Margin = new System.Windows.Forms.Padding(4);
            this.chkRoofingMembrane.Name = "chkRoofingMembrane";
            this.chkRoofingMembrane.Size = new System.Drawing.Size(411, 20);
            this.chkRoofingMembrane.TabIndex = 4;
            this.chkRoofingMembrane.Text = "Adhesive waterproof ice and water barrier underlayment for roofs";
            this.chkRoofingMembrane.UseVisualStyleBackColor = true;
            // 
            // chkWP
            // 
            this.chkWP.AutoSize = true;
            this.chkWP.Location = new System.Drawing.Point(43, 134);
            this.chkWP.Margin = new System.Windows.Forms.Padding(4);
            this.chkWP.Name = "chkWP";
            this.chkWP.Size = new System.Drawing.Size(114, 20);
            this.chkWP.TabIndex = 3;
            this.chkWP.Text = "Waterproofing";
            this.chkWP.UseVisualStyleBackColor = true;
            // 
            // chkMPC
            // 
            this.chkMPC.AutoSize = true;
            this.chkMPC.Location = new System.Drawing.Point(43, 86);
            this.chkMPC.Margin = new System.Windows.Forms.Padding(4);
            this.chkMPC.Name = "chkMPC";
            this.chkMPC.Size = new System.Drawing.Size(186, 20);
            this.chkMPC.TabIndex = 2;
            this.chkMPC.Text = "Moisture proof crawlspace";
            this.chkMPC.UseVisualStyleBackColor = true;
            // 
            // chkBSI
            // 
            this.chkBSI.AutoSize = true;
            this.chkBSI.Location = new System.Drawing.Point(43, 38);
            this.chkBSI.Margin = new System.Windows.Forms.Padding(4);
            this.chkBSI.Name = "chkBSI";
            this.chkBSI.Size = new System.Drawing.Size(176, 20);
            this.chkBSI.TabIndex = 1;
            this.chkBSI.Text = "Basement slab insulated";
            this.chkBSI.UseVisualStyleBackColor = true;
            // 
            // lblEVCharger
            // 
            this.lblEVCharger.AutoSize = true;
            this.lblEVCharger.Location = new System.Drawing.Point(43, 341);
            this.lblEVCharger.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEVCharger.Name = "lblEVCharger";
            this.lblEVCharger.Size = new System.Drawing.Size(79, 16);
            this.lblEVCharger.TabIndex = 16;
            this.lblEVCharger.Text = "EV Charger:";
            // 
            // txtEVCharger
            // 
            this.txtEVCharger.Location = new System.Drawing.Point(236, 338);
            this.txtEVCharger.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtEVCharger.Name = "txtEVCharger";
            this.txtEVCharger.Size = new System.Drawing.Size(77, 22);
            this.txtEVCharger.TabIndex = 17;
            // 
            // chkElecPanelUpgraded
            // 
            this.chkElecPanelUpgraded.AutoSize = true;
            this.chkElecPanelUpgraded.Location = new System.Drawing.Point(43, 388);
            this.chkElecPanelUpgraded.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkElecPanelUpgraded.Name = "chkElecPanelUpgraded";
            this.chkElecPanelUpgraded.Size = new System.Drawing.Size(187, 20);
            this.chkElecPanelUpgraded.TabIndex = 18;
            this.chkElecPanelUpgraded.Text = "Electrical Panel Upgraded";
            this.chkElecPanelUpgraded.UseVisualStyleBackColor = true;
            // 
            // ErsOptionsScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabsERS);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ErsOptionsScreen";
            this.Size = new System.Drawing.Size(973, 622);
            this.Load += new System.EventHandler(this.ErsOptionsScreen_Load);
            this.tabsERS.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            this.tabHOC.ResumeLayout(false);
            this.tabHOC.PerformLayout();
            this.grpThermostat.ResumeLayout(false);
            this.grpThermostat.PerformLayout();
            this.tabROC.ResumeLayout(false);
            this.tabROC.PerformLayout();
            this.grpHotWater.ResumeLayout(false);
            this.grpHotWater.PerformLayout();
            this.grpAppliances.ResumeLayout(false);
            this.grpAppliances.PerformLayout();
            this.tabElectrical.ResumeLayout(false);
            this.tabElectrical.PerformLayout();
            this.grpAirConditioning.ResumeLayout(false);
            this.grpAirConditioning.PerformLayout();
            this.tabWater.ResumeLayout(false);
            this.groupBoxToilets.ResumeLayout(false);
            this.groupBoxToilets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsUpgrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numToiletsBase)).EndInit();
            this.tabHouse.ResumeLayout(false);
            this.tabHouse.PerformLayout();
            this.grpUserPartyWall.ResumeLayout(false);
            this.grpUserPartyWall.PerformLayout();
            this.grpFenestration.ResumeLayout(false);
            this.grpFenestration.PerformLayout();
            this.groupHeatPump.ResumeLayout(false);
            this.groupHeatPump.PerformLayout();
            this.tabComments.ResumeLayout(false);
            this.tabComments.PerformLayout();
            this.tabGreener.ResumeLayout(false);
            this.tabGreener.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Component Designer generated code
    }
}

/*
 * Runs the Ontario Reference House program as an IProgram plug-in. It checks a user house, builds
 * a house with standard operating conditions, derives the set of variant houses to simulate, and
 * turns their results into ERS output and a results screen. The calls must come in order:
 * Precheck, then GetStandardOperatingConditions, then GetHousesToCalculate with the calculated SOC
 * house, then ProcessResults with the calculated houses. Each step reads the houseWithNoRules and
 * socHouse fields set by the earlier ones. Options and results round-trip through XML. Marker
 * files in the working directory turn on intermediate .h2k saves and the lean set of houses.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ProgramSDK;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Exported through MEF under IProgram so a composition container can discover the class;
    /// CreateInstance hands out fresh instances that each carry their own house, option and result
    /// state.
    /// </summary>
    [Export(typeof(IProgram))]
    public class OnProgram : BaseProgram
    {
        /// <summary>
        /// Holds the Ontario variant houses built by the most recent FullHouseCalculation call; the
        /// list is cleared and refilled on every call.
        /// </summary>
        private List<HouseFile> OntRefHouse = new List<HouseFile>();
        /// <summary>
        /// Copy of the user's house with code UserHouse and no program rules applied. It is set by
        /// GetStandardOperatingConditions, and by Precheck for user houses. The pony wall checks,
        /// FullHouseCalculation and ProcessResults read it as the source of the user's own inputs.
        /// </summary>
        private HouseFile houseWithNoRules;
        /// <summary>
        /// Assigned fresh by FullHouseCalculation, which gives this house code HOC; the following
        /// fields get codes ROC and HCV the same way.
        /// </summary>
        private HouseFile houseWithHOC;
        /// <summary>
        /// Loaded from the calculated SOC house in FullHouseCalculation with code Reference; every
        /// Ontario variant is loaded from it after the ERS reference build step.
        /// </summary>
        private HouseFile ersRefHouse;
        /// <summary>
        /// Created by GetStandardOperatingConditions, replaced by the calculated house passed to
        /// FullHouseCalculation, and appended to the result list in ProcessResults.
        /// </summary>
        private HouseFile socHouse;
        private HouseFile houseWithROC;
        private HouseFile houseWithContinuousVentilation;

        /// <summary>
        /// Replaced wholesale by the Options and ErsOptions setters and by OptionsFromXml, which
        /// can leave it null when deserialization yields nothing.
        /// </summary>
        private ErsOptions options = new ErsOptions();
        /// <summary>
        /// Replaced by the CalculateTSV output in ProcessResults and by ResultsFromXml;
        /// FullHouseCalculation writes RefHse onto whichever object is current.
        /// </summary>
        private ErsResults results = new ErsResults();
        /// <summary>
        /// Kept as one instance so the screen filled by ProcessResults is the same one returned by
        /// ResultsScreen.
        /// </summary>
        private ErsResultsScreen resultsScreen = new ErsResultsScreen();

        public override string EnglishName
        {
            get
            {
                return "Ontario Reference House";
            }
        }

        public override string FrenchName
        {
            get
            {
                return "Maison de référence de l'Ontario";
            }
        }

        public override HouseFileVersion Version
        {
            get
            {
                // Taken from this assembly's version, so OptionsFromXml and ResultsFromXml refuse
                // data written by a newer build unless the version check is skipped.
                return new HouseFileVersion(GetType().Assembly.GetName().Version);
            }
        }

        public ErsOptions ErsOptions
        {
            get { return options; }
            set { options = value; }
        }

        public ErsResults ErsResults
        {
            get { return results; }
        }

        public override BaseOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                // Direct cast: assigning any BaseOptions that is not ErsOptions throws
                // InvalidCastException rather than being ignored.
                options = (ErsOptions)value;
            }
        }

        public override IProgram CreateInstance()
        {
            // Returns an instance with fresh options, results and screen instead of sharing this
            // one's state.
            return new OnProgram();
        }

        /// <summary>
        /// Only the window AC parameter is handled; other names are ignored. The value is
        /// "EnergyStarUnits;TotalUnits", so "2;5" turns on portable air conditioning with 2 ENERGY
        /// STAR units out of 5. Fewer than two parts changes nothing, and parts beyond the second
        /// are ignored. A part that does not parse as ushort leaves its field as it was, yet the
        /// air conditioning flag is still set.
        /// </summary>
        public override void SetParameter(string name, string value)
        {
            if (name == "ERS Remodel Window AC")
            {
                var acSpecifications = value.Split(';');
                if (acSpecifications.Length < 2)
                {
                    return;
                }

                options.AtypicalElectricalLoads.PortableAirConditioning = true;
                ushort unitCount = 0;
                if (ushort.TryParse(acSpecifications[0], out unitCount))
                    options.AtypicalElectricalLoads.EnergyStarUnits = unitCount;
                if (ushort.TryParse(acSpecifications[1], out unitCount))
                    options.AtypicalElectricalLoads.TotalUnits = unitCount;
            }
        }

        public override BaseScreen OptionsScreen
        {
            get
            {
                // Builds a new options screen on every access, unlike ResultsScreen, which reuses
                // one instance.
                return new ErsOptionsScreen();
            }
        }

        public override BaseScreen ResultsScreen
        {
            get
            {
                // The same instance that ProcessResults populates, so callers see the latest
                // results after processing.
                return resultsScreen;
            }
        }

        /// <summary>
        /// Sums area of door and windows that are children of parent.
        /// </summary>
        /// <param name="parent">Foundation with doors and windows as children.</param>
        /// <returns>Returns sum of areas of doors and windows using the measurement system of parent.</returns>
        private decimal SumAreaOfChildDoorsAndWindows(Foundation parent)
        {
            // Stays zero when the foundation has no components, so a foundation without openings
            // never triggers the pony wall error.
            var sum = decimal.Zero;

            if (parent.Components != null && parent.Components.Count > 0)
            {
                // Door areas are added as stored, while window areas below are scaled first.
                var doors = parent.Components.Where(d => d is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents.Door).Cast<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents.Door>().ToList();
                if (doors != null && doors.Count > 0)
                {
                    sum += doors.Sum(d => d.Measurements.Area);
                }

                var windows = parent.Components.Where(d => d is Window).Cast<Window>().ToList();
                if (windows != null && windows.Count > 0)
                {
                    // Each window's area is multiplied by its Number and divided by 1,000,000
                    // before being summed; two windows of area 1,500,000 add 3.
                    sum += windows.Sum(w => (w.Number * w.Measurements.Area) / 1000000);
                }
            }

            return sum;
        }

        public override List<HouseFileError> Precheck(HouseFile houseToCheck)
        {
            // Only a house with a blank code or the UserHouse code refreshes houseWithNoRules
            // here. Otherwise the copy from the last GetStandardOperatingConditions call is kept,
            // and the pony wall lookups below depend on it.
            if (string.IsNullOrWhiteSpace(houseToCheck.House.Code) || houseToCheck.House.Code == "UserHouse")
            {
                houseWithNoRules = new HouseFile();
                houseWithNoRules.Load(houseToCheck);
            }

            // The area comparisons use stored values; isMetric only chooses unit labels and
            // whether the displayed areas are converted to square feet.
            var isMetric = houseToCheck.UiUnits == "Metric";

            // Will host all error messages that should be displayed to the user if some issues are found
            var errors = new List<HouseFileError>();

            // A house with no HotWater component is rejected outright; the message steers the user
            // toward defining one or running without a ruleset.
            if (houseToCheck.GetComponentsByType<HotWater>().Count == 0)
            {
                errors.Add(new HouseFileError("please define domestic hot water or run without any ruleset selected to execute without hot water present",
                    "Svp veuillez définir un réservoir d'eau chaude domestique ou faire un calcul sans aucun programme de conformité sélectionné pour pouvoir calculer sans eau chaude",
                    HouseFileError.ErrorLevels.Error));
            }

            // This flag records whether a dryer exists in the house ventilation.
            var dryerFlag = false;
            // Check if there is a drier in the model
            if (houseToCheck.House.Ventilation != null)
            {
                // Any dryer among the base house's supplemental ventilators satisfies the check; a
                // house without a Ventilation section gets the error.
                for (var s = 0; s < houseToCheck.House.Ventilation.SupplementalVentilatorList.Count; s++)
                {
                    if (houseToCheck.House.Ventilation.SupplementalVentilatorList[s].VentilatorType == VentilatorTypes.Dryer)
                    {
                        dryerFlag = true;
                    }
                }
            }
            if (!dryerFlag)
            {
                errors.Add(new HouseFileError("You must add a dryer to perform the calculations",
                    "Vous devez ajouter une sécheuse pour effectuer les calculs",
                    HouseFileError.ErrorLevels.Error));
            }

            //Check if there is a drier in the upgrade:
            dryerFlag = false;
            // Each ventilation upgrade sets the flag to true and clears it only if it contains a
            // dryer, so after the loop the flag reflects the last ventilation upgrade in the list.
            // With no upgrades the flag stays false and no error is added.
            if (houseToCheck.EnergyUpgrades != null && houseToCheck.EnergyUpgrades.Components.Count > 0)
            {
                var upgrades = houseToCheck.EnergyUpgrades.Components.Where(c => c is Ventilation).Cast<Ventilation>().ToList();
                foreach (var upgrade in upgrades)
                {
                    dryerFlag = true;
                    for (var c = 0; c < upgrade.SupplementalVentilatorList.Count; c++)
                    {
                        if (upgrade.SupplementalVentilatorList[c].VentilatorType == VentilatorTypes.Dryer)
                        {
                            dryerFlag = false;
                        }
                    }
                }
            }
            if (dryerFlag)
            {
                errors.Add(new HouseFileError("You must add a dryer in your upgrade ventilation to perform the calculations",
                    "Vous devez ajouter une sécheuse dans la ventilation améliorée pour effectuer les calculs",
                    HouseFileError.ErrorLevels.Error));
            }



            // A Vermiculite code of 0 counts as unset, the same value OptionsToXml drops before
            // serializing.
            if (this.ErsOptions.Main.Vermiculite == null || this.ErsOptions.Main.Vermiculite.Code == 0)
            {
                errors.Add(new HouseFileError("Please make a selection under 'Indicate presence of Vermiculite' field",
                    "SVP veuillez choisir une valeur pour le champ 'Indiquer la présence de vermiculite'",
                    HouseFileError.ErrorLevels.Error));
            }

            // Check for error regarding remote communities and community
            if (this.ErsOptions.Main.RemoteCommunities && this.ErsOptions.Main.Community == "N/A")
            {
                errors.Add(new HouseFileError("Please make a selection from the 'Community' list box when 'remoteCommunities' check box is selected",
                    "SVP veuillez choisir une valeur dans la liste 'Collectivité' lorsque la case 'Collectivités éloignées' est cochée",
                    HouseFileError.ErrorLevels.Error));
            }

            ///<summary>
            ///Units specific strings used for the next validation messages.
            /// </summary>
            var units = (isMetric) ? "m" : "ft";
            // French unit label; the metric symbol is shared, only the imperial label differs.
            var unitsRelocalized = (isMetric) ? "m" : "pi";
            // The threshold only appears in the message text; the checks below compare areas, not
            // wall heights.
            var ponyWallThreshold = (isMetric) ? "0.6" : "1.97";

            /// <summary>
            /// English and french status message to use depending on the units.
            /// </summary>

            var createdPonyWallMessage = "A pony wall is created in the ERS Reference house when the above grade foundation wall height is more than " + ponyWallThreshold + units + ". The area of this pony wall is {0} " + units + "² which is too small to fit the doors and windows in the foundation labelled {1}. The total area of doors and windows in this foundation is {2} " + units + "². Follow PelleRia’s workaround procedures to resolve this issue.";

            // Placeholders are {0} the pony wall area, {1} the foundation label and {2} the door
            // and window area, in the order the String.Format calls below pass them.
            var userPonyWallMessage = "The area of the pony wall in the foundation labelled {1} is {0}" + units + "² which is too small to fit the doors and windows modeled in that foundation. The total area of doors and windows is {2}" + units + "². Follow PelleRia’s workaround procedures to resolve this issue.";

            var createdPonyWallMessageFR
                = "Un mur bas est créé dans la maison de référence du SCE lorsque la hauteur du mur de fondation hors-sol est supérieure à " + ponyWallThreshold + unitsRelocalized
                    + ". L’aire de ce mur bas est de {0} " + unitsRelocalized + "², ce qui est insuffisant pour contenir les portes et fenêtres dans la fondation nommée {1}. L’aire totale des portes et fenêtres dans cette fondation est de {2} " + unitsRelocalized + "². Voir la procédure à suivre d’LorleTix pour remédier à ce problème.";

            var userPonyWallMessageFR = "L’aire du mur bas dans la fondation nommée {1} est de {0}" + unitsRelocalized + "², ce qui est insuffisant pour contenir les portes et fenêtres. L’aire totale des portes et fenêtres dans cette fondation est de {2}" + unitsRelocalized + "². Voir la procédure à suivre d’LorleTix pour remédier à ce problème.";

            // Only basements whose wall has a pony wall in the house being checked are examined;
            // ToList takes a snapshot of the matches before the loop runs.
            foreach (var basement in houseToCheck.HouseComponents.Where(c => c is Basement).Cast<Basement>().Where(b => b.Wall.HasPonyWall).ToList())
            {
                string standardTemplate;
                string standardTemplateFR;
                // Looks up the basement with the same Id in the unruled copy. If that copy already
                // has a pony wall, the user modeled it and gets the user message; otherwise the
                // pony wall was added to the checked house and the created message explains why.
                if (((Basement)houseWithNoRules.HouseComponents.Where(c => c.Id == basement.Id).FirstOrDefault()).Wall.HasPonyWall)
                {
                    standardTemplate = userPonyWallMessage;
                    standardTemplateFR = userPonyWallMessageFR;
                }
                else
                {
                    standardTemplate = createdPonyWallMessage;
                    standardTemplateFR = createdPonyWallMessageFR;
                }

                // Rectangular floors use 2 × (width + length); a 10 by 8 floor gives 36. Other
                // shapes use the stored perimeter.
                var perimeter = (basement.Floor.Measurements.IsRectangular) ? (2 * (basement.Floor.Measurements.Width + basement.Floor.Measurements.Length)) : basement.Floor.Measurements.Perimeter;
                // Pony wall area is its height times the floor perimeter; a 0.5 high pony wall on
                // a 36 perimeter gives 18.
                var ponyWallArea = basement.Wall.Measurements.PonyWallHeight * perimeter;
                var windowDoorArea = SumAreaOfChildDoorsAndWindows(basement);

                // Strictly greater: openings exactly equal to the pony wall area pass. With 18 of
                // pony wall and 20 of doors and windows, an error is added.
                if (windowDoorArea > ponyWallArea)
                {
                    // Conversion happens after the comparison, so the check always runs on stored
                    // values and only the reported numbers change units.
                    if (!isMetric)
                    {
                        ponyWallArea = Conversions.SquareMetersToSquareFeet(ponyWallArea);
                        windowDoorArea = Conversions.SquareMetersToSquareFeet(windowDoorArea);
                    }

                    // Both areas are rounded to two places with midpoint away from zero, so 18.005
                    // is shown as 18.01; English and French messages get identical numbers.
                    var formatedString = String.Format(standardTemplate, Decimal.Round(ponyWallArea, 2, MidpointRounding.AwayFromZero), basement.Label, Decimal.Round(windowDoorArea, 2, MidpointRounding.AwayFromZero));
                    var formattedstringFR = String.Format(standardTemplateFR, Decimal.Round(ponyWallArea, 2, MidpointRounding.AwayFromZero), basement.Label, Decimal.Round(windowDoorArea, 2, MidpointRounding.AwayFromZero));
                    errors.Add(new HouseFileError(formatedString,
                        formattedstringFR,
                        HouseFileError.ErrorLevels.Error));
                }
            }



            // Walkouts use the same template choice and comparison as basements, but derive the
            // pony wall area from the walkout's own measurements.
            foreach (var walkout in houseToCheck.HouseComponents.Where(c => c is Walkout).Cast<Walkout>().Where(w => w.Wall.HasPonyWall).ToList())
            {
                string standardTemplate;
                string standardTemplateFR;
                if (((Walkout)houseWithNoRules.HouseComponents.Where(c => c.Id == walkout.Id).FirstOrDefault()).Wall.HasPonyWall)
                {
                    standardTemplate = userPonyWallMessage;
                    standardTemplateFR = userPonyWallMessageFR;
                }
                else
                {
                    standardTemplate = createdPonyWallMessage;
                    standardTemplateFR = createdPonyWallMessageFR;
                }

                var ponyWallArea = 0M;
                var measurement = walkout.Measurements;
                // With a slab, three wall segments are summed, each a height reduced by the D
                // depths times a combination of the L lengths. Without a slab, two such segments
                // are summed. All terms stay in the measurement's stored units.
                if (measurement.WithSlab)
                {
                    ponyWallArea += (measurement.Height - measurement.D1 - measurement.D5) * (measurement.L3 + measurement.L3 + measurement.L2);
                    ponyWallArea += measurement.Height * (measurement.L2 + measurement.L4 + measurement.L4);
                    ponyWallArea += (measurement.L1 - measurement.L3 - measurement.L4) * (measurement.Height + measurement.Height - measurement.D1 - measurement.D5 - measurement.D5);
                }
                else
                {
                    ponyWallArea += (measurement.Height - measurement.D2 - measurement.D5) * (measurement.L1 + measurement.L2 - measurement.L3);
                    ponyWallArea += (measurement.Height - measurement.D1 - measurement.D5) * (measurement.L1 + measurement.L2 + measurement.L3);
                }

                var windowDoorArea = SumAreaOfChildDoorsAndWindows(walkout);

                if (windowDoorArea > ponyWallArea)
                {
                    if (!isMetric)
                    {
                        ponyWallArea = Conversions.SquareMetersToSquareFeet(ponyWallArea);
                        windowDoorArea = Conversions.SquareMetersToSquareFeet(windowDoorArea);
                    }

                    var formatedString = String.Format(standardTemplate, Decimal.Round(ponyWallArea, 2, MidpointRounding.AwayFromZero), walkout.Label, Decimal.Round(windowDoorArea, 2, MidpointRounding.AwayFromZero));
                    var formattedstringFR = String.Format(standardTemplateFR, Decimal.Round(ponyWallArea, 2, MidpointRounding.AwayFromZero), walkout.Label, Decimal.Round(windowDoorArea, 2, MidpointRounding.AwayFromZero));
                    errors.Add(new HouseFileError(formatedString,
                        formattedstringFR,
                        HouseFileError.ErrorLevels.Error));
                }
            }
            // All problems are returned together rather than stopping at the first; an empty list
            // means the house passed every check.
            return errors;

        }

        public override HouseFile GetStandardOperatingConditions(HouseFile userHouse)
        {
            // Rebuilt on every call so later steps start from the current user house, not from a
            // copy made during an earlier run.
            houseWithNoRules = new HouseFile();
            houseWithNoRules.Load(userHouse);
            houseWithNoRules.Application.SimulationSettings = new SimulationSettings(true, false, false);
            houseWithNoRules.House.Code = "UserHouse";
            houseWithNoRules.House.Labels.English = "General mode";
            houseWithNoRules.House.Labels.French = "Mode général";
            // Results copied from the user house are dropped so they are not mistaken for this
            // house's output.
            houseWithNoRules.AllResults = null;


            socHouse = new HouseFile();
            socHouse.Load(userHouse);
            socHouse.Application.SimulationSettings = new SimulationSettings(true, true, true);
            socHouse.House.Code = "SOC";
            socHouse.House.Labels.English = "House with standard operating conditions";
            socHouse.House.Labels.French = "Maison avec les conditions de fonctionnement normales";
            socHouse.AllResults = null;

            // houseWithNoRules is built first because the standard operating conditions routine is
            // given it alongside the house it modifies.
            StandardOperatingConditions.SetStandardOperatingConditions(socHouse, houseWithNoRules);

            // keep heating cooling season as defined by user
            if (socHouse.EnergyUpgrades != null && socHouse.EnergyUpgrades.Components.Count > 0)
            {
                // Each heating/cooling upgrade takes its cooling season start, design and end from
                // the house component with the same Id, so the upgrade calculation keeps the
                // user's season instead of the upgrade's.
                var hvacList = socHouse.EnergyUpgrades.Components.Where(c => c is HeatingCooling).ToList();
                foreach (HeatingCooling hvacUpgrade in hvacList)
                {
                    var original = (HeatingCooling)socHouse.GetComponentById(hvacUpgrade.Id);
                    hvacUpgrade.CoolingSeason.Start = original.CoolingSeason.Start;
                    hvacUpgrade.CoolingSeason.Design = original.CoolingSeason.Design;
                    hvacUpgrade.CoolingSeason.End = original.CoolingSeason.End;
                }

                // Both fixes run only when the SOC house has upgrades, since each walks the
                // upgrade components.
                FixOccupantsUpgrades(socHouse);
                FixWholeHouseVentilationUpgrades(socHouse);
            }

            // When the marker file exists, the SOC house is saved under its English label before
            // calculation.
            if (File.Exists(@".\Wilbur.dat"))
            {
                string saveFile = socHouse.House.Labels.English + " BeforeCalc.h2k";
                socHouse.Save(saveFile);
            }

            return socHouse;
        }

        public override List<HouseFile> GetHousesToCalculate(HouseFile socHouseWithResults)
        {
            // fill up our various reference houses using SOC house and its results, that way we keep the heating cooling season condition as defined by user.
            var housesToCalculate = FullHouseCalculation(socHouseWithResults);

            foreach (var house in housesToCalculate)
            {
                // The cooling season fix runs on every house because each one was loaded from the
                // calculated SOC house and still carries its upgrades.
                FixHeatingCoolingUpgrades(house);

                // Only the continuous ventilation house gets its ventilation upgrades rescheduled;
                // the other houses keep the schedules set by their operating conditions.
                if (house.House.Code == "HCV")
                {
                    FixVentilationUpgrades(house);
                }

                // Occupant counts and shower loads in upgrades are realigned with each house's own
                // base loads after its operating conditions changed them.
                FixOccupantsUpgrades(house);
            }


            // When the marker file exists, every house about to be calculated is saved under its
            // English label.
            if (File.Exists(@".\Wilbur.dat"))
            {
                foreach (var tempHouse in housesToCalculate)
                {
                    string saveFile = tempHouse.House.Labels.English + " BeforeCalc.h2k";
                    tempHouse.Save(saveFile);
                }
            }

            return housesToCalculate;
        }

        // we need to have the 24/7 operation schedule for results to be per day instead of per year on ventilation fans
        private void FixVentilationUpgrades(HouseFile houseToFix)
        {
            // Upgrade supply and exhaust is set to a continuous schedule, and every supplemental
            // fan except a dryer is set to 72 minutes per day; dryers are left as they are. Houses
            // without upgrades are untouched.
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                var upgrades = houseToFix.EnergyUpgrades.Components.Where(c => c is Ventilation).Cast<Ventilation>().ToList();
                foreach (var upgrade in upgrades)
                {
                    upgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.Continuous;
                    for (var c = 0; c < upgrade.SupplementalVentilatorList.Count; c++)
                    {
                        if (upgrade.SupplementalVentilatorList[c].VentilatorType != VentilatorTypes.Dryer)
                        {
                            upgrade.SupplementalVentilatorList[c].OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
                        }
                    }
                }
            }

        }

        // We need to have additional changes for whole house ventilation to work within the programs standards.
        private void FixWholeHouseVentilationUpgrades(HouseFile houseToFix)
        {

            // Changes each ventilation upgrade in place: the requirements use is cleared, dryers
            // and other supplemental fans are normalized, and then the whole house schedule is
            // chosen from what remains.
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                var upgrades = houseToFix.EnergyUpgrades.Components.Where(c => c is Ventilation).Cast<Ventilation>().ToList();
                foreach (var upgrade in upgrades)
                {
                    upgrade.Requirements.Use = VentilationUses.NotApplicable;
                    uint multiplier = 1;
                    // The dryer exhaust scales with the unit count only for MURBs; a MURB with 3
                    // dwelling units and 1 non-residential unit gives a multiplier of 4. Every
                    // other building type uses 1.
                    if (houseToFix.House.Specifications.BuildingType == building_types.MURB)
                    {
                        multiplier = houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits;
                    }

                    // Runs before the dryer search and the schedule choice below; the ventilator
                    // counts those branches test are unchanged by it.
                    FixDryerAndSupplementalVentilatorsUpgrade(multiplier, upgrade);

                    bool dryerFound = false;
                    //search for exsting dryer
                    for (var c = 0; c < upgrade.SupplementalVentilatorList.Count; c++)
                    {
                        if (upgrade.SupplementalVentilatorList[c].VentilatorType == VentilatorTypes.Dryer)
                        {
                            dryerFound = true;
                        }
                    }
                    decimal exhaust;
                    decimal supply;
                    // A single supplemental ventilator that is a dryer means the dryer is the only
                    // supplemental fan. Only then are whole house flows raised and the 480-minute
                    // schedule used.
                    if ((upgrade.WholeHouseVentilatorList.Count > 0 && upgrade.SupplementalVentilatorList.Count == 1) && dryerFound)
                    {

                        for (var x = 0; x < upgrade.WholeHouseVentilatorList.Count; x++)
                        {
                            exhaust = 0.00M;
                            exhaust = upgrade.WholeHouseVentilatorList[x].ExhaustFlowrate;
                            // Flow becomes 0.85 × f + 0.15 × f × 2.5, which is 1.225 × f; an
                            // exhaust of 50 becomes 61.25. The same factor is applied to supply.
                            upgrade.WholeHouseVentilatorList[x].ExhaustFlowrate = .85M * exhaust + .15M * exhaust * 2.5M;

                            supply = 0.00M;
                            supply = upgrade.WholeHouseVentilatorList[x].SupplyFlowrate;
                            upgrade.WholeHouseVentilatorList[x].SupplyFlowrate = .85M * supply + .15M * supply * 2.5M;
                        }
                        upgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.FourHundredEightyMinsPerDay;
                    }
                    else if ((upgrade.WholeHouseVentilatorList.Count >= 1 && upgrade.SupplementalVentilatorList.Count > 1) && dryerFound)
                    {
                        // With a dryer plus other supplemental fans, the schedule is switched to
                        // user specified and then its value is set through the ResourceValueList
                        // cast. The assignment has to come first. Any other combination, including
                        // no dryer, leaves the schedule unchanged.
                        upgrade.SupplyAndExhaust.OperationSchedule = OperationSchedules.UserSpecified;
                        ((ResourceValueList)upgrade.SupplyAndExhaust.OperationSchedule).Value = 408.0m;
                    }
                } //end for each upgradeclone
            } //end if houseUpgrade exists
        } //end method

        /// <summary>
        /// Every dryer gets a user specified schedule value of 56.53, exhaust of 38 times the
        /// multiplier, no supply and outdoor exhaust. Every other supplemental fan gets 72 minutes
        /// per day.
        /// </summary>
        private void FixDryerAndSupplementalVentilatorsUpgrade(uint multiplier, Ventilation upgrade)
        {
            for (var c = 0; c < upgrade.SupplementalVentilatorList.Count; c++)
            {
                if (upgrade.SupplementalVentilatorList[c].VentilatorType == VentilatorTypes.Dryer)
                {
                    upgrade.SupplementalVentilatorList[c].OperationSchedule = OperationSchedules.UserSpecified;
                    ((ResourceValueList)upgrade.SupplementalVentilatorList[c].OperationSchedule).Value = 56.53m;
                    // With a multiplier of 4 the dryer exhausts 152; with the default multiplier
                    // of 1 it exhausts 38.
                    upgrade.SupplementalVentilatorList[c].ExhaustFlowrate = 38 * multiplier;
                    upgrade.SupplementalVentilatorList[c].SupplyFlowrate = 0;
                    ((Dryer)upgrade.SupplementalVentilatorList[c]).Exhaust = ExhaustLocationOptions.Outdoors;
                }
                else
                {
                    upgrade.SupplementalVentilatorList[c].OperationSchedule = OperationSchedules.SeventyTwoMinsPerDay;
                }
            }
        }

        /// <summary>
        /// Copies occupant counts from the house's component with the same Id into each base loads
        /// upgrade. It then recomputes daily showers for drain water heat recovery in each hot
        /// water upgrade. Houses without upgrades are untouched.
        /// </summary>
        private void FixOccupantsUpgrades(HouseFile houseToFix)
        {
            // force to users inputs values.
            if (houseToFix.EnergyUpgrades != null && houseToFix.EnergyUpgrades.Components.Count > 0)
            {
                // Defaults used when no base loads upgrade exists; the hot water loop below falls
                // back to the house's first base loads when the total is still zero.
                ushort totalOccupants = 0;
                var showerCountPerPerson = 5.2M;
                var baseLoads = houseToFix.EnergyUpgrades.Components.Where(c => c is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads).ToList();
                foreach (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads baseLoad in baseLoads)
                {
                    var user = (ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads)houseToFix.GetComponentById(baseLoad.Id);
                    baseLoad.Occupancy.Adults.Occupants = user.Occupancy.Adults.Occupants;
                    baseLoad.Occupancy.Children.Occupants = user.Occupancy.Children.Occupants;
                    baseLoad.Occupancy.Infants.Occupants = user.Occupancy.Infants.Occupants;

                    // Infants are left out of the total; with several base loads upgrades, the
                    // last one's counts are used.
                    totalOccupants = (ushort)(baseLoad.Occupancy.Adults.Occupants + baseLoad.Occupancy.Children.Occupants);
                    showerCountPerPerson = user.WaterUsage.Shower.NumberPerOccupantPerWeek;
                }
                var hotWaters = houseToFix.EnergyUpgrades.Components.Where(c => c is HotWater).ToList();
                foreach (HotWater hotWater in hotWaters)
                {
                    var user = (HotWater)houseToFix.GetComponentById(hotWater.Id);
                    var fraction = 1.0m;
                    // Fallback for houses whose upgrades carry no base loads, or whose base loads
                    // upgrade has zero adults and children.
                    if (totalOccupants == 0 && houseToFix.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads>()[0] != null)
                    {
                        var baseLoad = houseToFix.GetComponentsByType<ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.BaseLoadsComponents.BaseLoads>()[0];
                        totalOccupants = (ushort)(baseLoad.Occupancy.Adults.Occupants + baseLoad.Occupancy.Children.Occupants);
                        showerCountPerPerson = baseLoad.WaterUsage.Shower.NumberPerOccupantPerWeek;
                    }
                    if (hotWater.Primary != null && hotWater.Primary.DrainWaterHeatRecovery != null)
                    {
                        // Daily showers are the weekly showers per person times occupants, divided
                        // by 7. For 5.2 per week and 3 occupants that is 15.6 / 7 ≈ 2.23.
                        hotWater.Primary.DrainWaterHeatRecovery.DailyShowers = showerCountPerPerson * totalOccupants / 7;
                        // The primary fraction is used only when a secondary system exists and the
                        // fraction is positive; otherwise it stays 1, so the primary keeps all
                        // showers.
                        if (hotWater.Secondary != null && hotWater.Primary.Fraction > 0)
                        {
                            fraction = hotWater.Primary.Fraction;
                        }
                        if (hotWater.Primary.HasDrainWaterHeatRecovery)
                        {
                            // With an active secondary and a primary fraction of 0.6, the
                            // primary's 2.23 daily showers become about 1.34.
                            if ((hotWater.Secondary != null && hotWater.Secondary.EnergySource != DhwEnergySources.NotApplicable))
                                hotWater.Primary.DrainWaterHeatRecovery.DailyShowers *= fraction;
                            // For MURBs, showers are scaled by the share of units connected to
                            // this recovery unit. 2 connected out of 4 units halves the value. A
                            // zero unit total skips the division.
                            if (houseToFix.House.Specifications.BuildingType == building_types.MURB && houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits != 0 && hotWater.Primary.ConnectedUnitsDwhr > 0)
                            {
                                hotWater.Primary.DrainWaterHeatRecovery.DailyShowers = hotWater.Primary.DrainWaterHeatRecovery.DailyShowers * (decimal)hotWater.Primary.ConnectedUnitsDwhr /
                                    (decimal)(houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits);
                            }
                        }
                    }
                    if (hotWater.Secondary != null && hotWater.Secondary.DrainWaterHeatRecovery != null)
                    {
                        // The secondary starts from the same full daily shower count as the
                        // primary before its own share is applied.
                        hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = showerCountPerPerson * totalOccupants / 7;
                        if (hotWater.Secondary != null && hotWater.Secondary.HasDrainWaterHeatRecovery && hotWater.Secondary != null && hotWater.Secondary.EnergySource != DhwEnergySources.NotApplicable)
                        {
                            // Unless the primary is solar, the secondary takes the remaining
                            // share, 1 − 0.6 = 0.4 in the example above. If the fraction stayed 1,
                            // its showers drop to zero.
                            if (hotWater.Primary.EnergySource != DhwEnergySources.Solar)
                                hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers *= 1 - fraction;

                            if (houseToFix.House.Specifications.BuildingType == building_types.MURB && houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits != 0 && hotWater.Secondary.ConnectedUnitsDwhr > 0)
                            {
                                hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers = hotWater.Secondary.DrainWaterHeatRecovery.DailyShowers * (decimal)hotWater.Secondary.ConnectedUnitsDwhr /
                                    (decimal)(houseToFix.House.Specifications.NumberOf.DwellingUnits + houseToFix.House.Specifications.NumberOf.NonResUnits);
                            }
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Same cooling season realignment as in GetStandardOperatingConditions, applied to any
        /// house; it returns early when there are no upgrades.
        /// </summary>
        private void FixHeatingCoolingUpgrades(HouseFile houseToFix)
        {
            if (houseToFix.EnergyUpgrades == null || houseToFix.EnergyUpgrades.Components.Count == 0)
            {
                return;
            }

            var hvacList = houseToFix.EnergyUpgrades.Components.Where(c => c is HeatingCooling).ToList();
            foreach (HeatingCooling hvacUpgrade in hvacList)
            {
                var original = (HeatingCooling)houseToFix.GetComponentById(hvacUpgrade.Id);
                hvacUpgrade.CoolingSeason.Start = original.CoolingSeason.Start;
                hvacUpgrade.CoolingSeason.Design = original.CoolingSeason.Design;
                hvacUpgrade.CoolingSeason.End = original.CoolingSeason.End;
            }
        }

        /// <summary>
        /// Returns true when annual consumption, after removing available PV and adding back
        /// utilized PV, rounds to zero or below. A null result set returns false. The units
        /// argument does not affect the result.
        /// </summary>
        private bool ApplyPhotovoltaicOnEnergyConsumption(ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.Results results, string units)
        {
            if (results != null)
            {
                // Total 5000 minus 6000 available plus 800 utilized gives −200. The clamp below
                // turns that into 0, so the method returns true.
                var annualConsumption = decimal.Round(results.Annual.Consumption.Total - results.Monthly.Load.PhotoVoltaicAvailable.Annual + results.Monthly.Load.PhotoVoltaicUtilized.Annual, 2);
                var clampedConsumption = decimal.Round(Math.Max(0.00M, annualConsumption), 2);
                return clampedConsumption == 0.00M;
            }
            return false;
        }

        public override bool ProcessResults(List<HouseFile> resultHouses)
        {
            // The SOC house kept from FullHouseCalculation is added so the TSV calculation and the
            // screen see it with the other calculated houses.
            resultHouses.Add(socHouse);

            // results is replaced by CalculateTSV below, so the reference house data stored on the
            // current object is kept here and put back afterwards.
            var refHse = results.RefHse;
            var ROC = resultHouses.Where(h => h.House.Code == "ROC").FirstOrDefault();
            // The ROC constraint needs the option turned on and an ROC house that came back with
            // results; otherwise both constraints stay false.
            var applyROCConstraint = options.Main.ApplyReducedOperatingConditions && ROC != null && ROC.AllResults != null;
            var applyEnergyStarConstraint = false;
            if (applyROCConstraint)
            {
                var baseResultset = ROC.AllResults.Where(r => r.Type == ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.ResultsType.Base).FirstOrDefault();
                // It stays on only if the ROC base results net to zero consumption after PV, or
                // the ROC options set IsEnergyStar.
                applyROCConstraint = ApplyPhotovoltaicOnEnergyConsumption(baseResultset, ROC.UiUnits) || options.ReducedOperatingConditions.IsEnergyStar;
                if (ROC.EnergyUpgrades != null && ROC.EnergyUpgrades.Components.Count > 0)
                {
                    var upgradedResultset = ROC.AllResults.Where(r => r.Type == ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents.ResultsType.AllUpgrades).FirstOrDefault();
                    // The second constraint is decided the same way from the all-upgrades result
                    // set, and only when the ROC house has upgrades.
                    applyEnergyStarConstraint = ApplyPhotovoltaicOnEnergyConsumption(upgradedResultset, ROC.UiUnits) || options.ReducedOperatingConditions.IsEnergyStar;
                }
            }

            try
            {
                var ersTsv = new ErsTSV();
                ersTsv.ersProgram = this;
                // This object is handed to the TSV calculator before the call, so the calculator
                // can reach this instance.
                results = ersTsv.CalculateTSV(resultHouses, applyROCConstraint, applyEnergyStarConstraint);
                results.RefHse = refHse;

                // extra fields not in epsc and epsh tsv files
                if (string.IsNullOrWhiteSpace(houseWithNoRules.ProgramInformation.Client.StreetAddress.UnitNumber))
                {
                    // Client and mailing addresses are written as unit and street joined by a
                    // hyphen, or the street alone when the unit is blank.
                    results.Tsv.ClientAddr.Value = houseWithNoRules.ProgramInformation.Client.StreetAddress.Street;
                }
                else
                {
                    results.Tsv.ClientAddr.Value = houseWithNoRules.ProgramInformation.Client.StreetAddress.UnitNumber + "-" + houseWithNoRules.ProgramInformation.Client.StreetAddress.Street;
                }
                if (string.IsNullOrWhiteSpace(houseWithNoRules.ProgramInformation.Client.MailingAddress.UnitNumber))
                {
                    results.Tsv.MailAddr.Value = houseWithNoRules.ProgramInformation.Client.MailingAddress.Street;
                }
                else
                {
                    results.Tsv.MailAddr.Value = houseWithNoRules.ProgramInformation.Client.MailingAddress.UnitNumber + "-" + houseWithNoRules.ProgramInformation.Client.MailingAddress.Street;
                }
                // Single detached houses keep these defaults of one dwelling and one visited unit;
                // other types overwrite them below.
                results.Tsv.NumDwellingUnits.Value = 1;
                results.Tsv.VisitedUnits.Value = 1;
                results.Tsv.BuildingType.Value = houseWithNoRules.House.Specifications.BuildingTypeXml;
                results.Tsv.AtypicalEnergyLoads.Value = ErsOptions.Main.AtypicalElectricalLoads ? "TRUE" : "FALSE";
                results.Tsv.ACWINDNUM.Value = ErsOptions.AtypicalElectricalLoads.TotalUnits;
                results.Tsv.ACWINDESTAR.Value = ErsOptions.AtypicalElectricalLoads.EnergyStarUnits;
                results.Tsv.ElecAutoChrgStation.Value = ErsOptions.AtypicalElectricalLoads.EvChargingStation ? "TRUE" : "FALSE";
                if (houseWithNoRules.House.Specifications.BuildingType != building_types.SingleDetached)
                {
                    results.Tsv.NumDwellingUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.DwellingUnits;
                    results.Tsv.NumNonResUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.NonResUnits;
                    results.Tsv.NonResHeatedFloorArea.Value = houseWithNoRules.House.Specifications.HeatedFloorArea.NonResUnits;
                    results.Tsv.CommonHeatedFloorArea.Value = houseWithNoRules.House.Specifications.HeatedFloorArea.CommonSpace;
                    results.Tsv.VisitedUnits.Value = (int)houseWithNoRules.House.Specifications.NumberOf.UnitsVisited;
                    // Row houses always report one visited unit, whatever the stored visit count.
                    if (houseWithNoRules.House.Specifications.BuildingType == building_types.Row)
                    {
                        results.Tsv.VisitedUnits.Value = 1;
                    }

                    results.Tsv.MURBHRVHVI.Value = houseWithNoRules.House.Ventilation.SupplyAndExhaust.HviHrvErvInMurb;


                    if ((houseWithNoRules.House.HeatingCooling.MultipleSystems != null) && (houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation != null))
                    {
                        var multiSystemHvac = houseWithNoRules.House.HeatingCooling.MultipleSystems;
                        results.Tsv.MURBHSESTAR.Value = multiSystemHvac.Summary.EnergySaverHeatingSystems;
                        results.Tsv.MURBASHPESTAR.Value = multiSystemHvac.Summary.EnergySaverAirSourceHeatPump;
                        results.Tsv.MURBWOODHEAT.Value = multiSystemHvac.Summary.WoodAppliances;
                        results.Tsv.MURBWOODEPA.Value = multiSystemHvac.Summary.EpaCsaHeatingSystems;

                        var heatingSystem1 = houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation.Where(info => info.Rank == 1).FirstOrDefault();
                        var heatingSystem2 = houseWithNoRules.House.HeatingCooling.MultipleSystems.EquipmentInformation.Where(info => info.Rank == 2).FirstOrDefault();
                        // Each MURB heating field holds the rank 1 and rank 2 systems separated by
                        // a semicolon, with N/A for a missing rank; rank 1 natural gas and no rank
                        // 2 gives one fuel value followed by ";N/A".
                        results.Tsv.MURBFURNACEFUEL.Value = (heatingSystem1 == null) ? "N/A;" : heatingSystem1.EnergySource.English + ";";
                        results.Tsv.MURBFURNACEFUEL.Value += (heatingSystem2 == null) ? "N/A" : heatingSystem2.EnergySource.English;
                        results.Tsv.MURBFURNACETYPE.Value = (heatingSystem1 == null) ? "N/A;" : heatingSystem1.EquipmentType.English + ";";
                        results.Tsv.MURBFURNACETYPE.Value += (heatingSystem2 == null) ? "N/A" : heatingSystem2.EquipmentType.English;
                        if (heatingSystem1 == null)
                        {
                            results.Tsv.MURBFURSSEFF.Value = "N/A;";
                            results.Tsv.MURBHEATAFUE.Value = "N/A;";
                        }
                        else
                        {
                            // Percent and steady state efficiencies go to the steady state field
                            // with "0.0" for AFUE; AFUE goes the other way; any other type fills
                            // both. Rank 1 at AFUE 95 with no rank 2 gives "0.0;N/A" and "95;N/A".
                            if (heatingSystem1.EfficiencyType == MultipleSystemsEfficiencyTypes.Percent || heatingSystem1.EfficiencyType == MultipleSystemsEfficiencyTypes.SteadyState)
                            {
                                results.Tsv.MURBFURSSEFF.Value = heatingSystem1.Efficiency.ToString() + ";";
                                results.Tsv.MURBHEATAFUE.Value = "0.0;";
                            }
                            else if (heatingSystem1.EfficiencyType == MultipleSystemsEfficiencyTypes.Afue)
                            {
                                results.Tsv.MURBFURSSEFF.Value = "0.0;";
                                results.Tsv.MURBHEATAFUE.Value = heatingSystem1.Efficiency.ToString() + ";";
                            }
                            else
                            {
                                results.Tsv.MURBFURSSEFF.Value = heatingSystem1.Efficiency.ToString() + ";";
                                results.Tsv.MURBHEATAFUE.Value = heatingSystem1.Efficiency.ToString() + ";";
                            }
                        }

                        if (heatingSystem2 == null)
                        {
                            results.Tsv.MURBFURSSEFF.Value += "N/A";
                            results.Tsv.MURBHEATAFUE.Value += "N/A";
                        }
                        else
                        {
                            if (heatingSystem2.EfficiencyType == MultipleSystemsEfficiencyTypes.Percent || heatingSystem2.EfficiencyType == MultipleSystemsEfficiencyTypes.SteadyState)
                            {
                                results.Tsv.MURBFURSSEFF.Value += heatingSystem2.Efficiency.ToString();
                                results.Tsv.MURBHEATAFUE.Value += "0.0";
                            }
                            else if (heatingSystem2.EfficiencyType == MultipleSystemsEfficiencyTypes.Afue)
                            {
                                results.Tsv.MURBFURSSEFF.Value += "0.0";
                                results.Tsv.MURBHEATAFUE.Value += heatingSystem2.Efficiency.ToString();
                            }
                            else
                            {
                                results.Tsv.MURBFURSSEFF.Value += heatingSystem2.Efficiency.ToString();
                                results.Tsv.MURBHEATAFUE.Value += heatingSystem2.Efficiency.ToString();
                            }
                        }

                        results.Tsv.MURBFURDCMOTOR.Value = (heatingSystem1 == null) ? "N/A;" : heatingSystem1.EnergyEfficientMotor.ToString() + ";";
                        results.Tsv.MURBFURDCMOTOR.Value += (heatingSystem2 == null) ? "N/A" : heatingSystem2.EnergyEfficientMotor.ToString();
                    }
                    results.Tsv.NumBuildingStoreys.Value = (int)houseWithNoRules.House.Specifications.NumberOf.StoreysInBuilding;
                    // Common space electrical consumption is multiplied by 365 for both the TSV
                    // and the ERS output.
                    results.Tsv.CommonSpaceElecCons.Value = houseWithNoRules.House.BaseLoads.CommonSpaceElectricalConsumption * 365;

                    //ERS results file
                    results.Ers.NumBuildingStoreys.Value = (int)houseWithNoRules.House.Specifications.NumberOf.StoreysInBuilding;
                    results.Ers.CommonSpaceElecCons.Value = houseWithNoRules.House.BaseLoads.CommonSpaceElectricalConsumption * 365;
                    // Drain water and hot water system counts come from the user's first hot water
                    // component and are written only for MURBs.
                    if (houseWithNoRules.House.Specifications.BuildingType == building_types.MURB)
                    {
                        var hotWater = houseWithNoRules.GetComponentsByType<HotWater>().FirstOrDefault();
                        if (hotWater != null && hotWater.NumberOfDwhrSystems != null)
                        {
                            results.Tsv.MURBDWHRL1M.Value = hotWater.NumberOfDwhrSystems.LowEfficiency;
                            results.Tsv.MURBDWHRM1M.Value = hotWater.NumberOfDwhrSystems.HighEfficiency;

                            if (hotWater.Primary.HasDrainWaterHeatRecovery)
                            {
                                // The connected unit count starts from the primary system's
                                // recovery unit; the secondary's count is added further down.
                                results.Tsv.UnitsConnectedDWHR.Value = hotWater.Primary.ConnectedUnitsDwhr;
                            }
                        }
                        if (hotWater != null && hotWater.NumberOfHotWaterSystems != null)
                        {
                            results.Tsv.MURBDHWCONDINSES.Value = hotWater.NumberOfHotWaterSystems.EnergyStarInstantaneousCondensing;
                            results.Tsv.MURBDHWINSES.Value = hotWater.NumberOfHotWaterSystems.EnergyStarInstantaneous;
                            results.Tsv.MURBDHWCOND.Value = hotWater.NumberOfHotWaterSystems.Condensing;
                            results.Tsv.MURBDHWINS.Value = hotWater.NumberOfHotWaterSystems.Instantaneous;

                            if (hotWater.Secondary != null && hotWater.Secondary.HasDrainWaterHeatRecovery)
                            {
                                // Added onto the primary's count, and only when the hot water
                                // system counts exist, because this sits inside that branch.
                                results.Tsv.UnitsConnectedDWHR.Value += hotWater.Secondary.ConnectedUnitsDwhr;
                            }
                        }



                    } //end if MURB

                } //end if not single family

                // HouseFile.Errors belongs to the type, not to one house; it is emptied after a
                // successful TSV calculation, while the catch below adds to it instead.
                if (HouseFile.Errors.Count > 0)
                {
                    HouseFile.Errors.Clear();
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown in a message box only when the marker file exists;
                // it is always recorded in HouseFile.Errors.
                if (File.Exists(@".\Wilbur.dat"))
                {
                    MessageBox.Show("CalculateTSV:: " + ex.Message);
                }
                // A TSV failure is recorded but does not stop the screen from being populated
                // below, and does not by itself make the method return false.
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
            }

            try
            {
                // When the marker file exists, every result house, the SOC house included, is
                // saved with an " out.h2k" suffix.
                if (File.Exists(@".\Wilbur.dat"))
                {
                    foreach (var tempHouse in resultHouses)
                    {
                        string saveFile = tempHouse.House.Labels.English + " out.h2k";
                        tempHouse.Save(saveFile);
                    }
                }

                resultsScreen.CurrentLanguage = this.CurrentLanguage;
                // The language is set before populating so the screen renders in the program's
                // current language.
                resultsScreen.PopulateScreen(results, resultHouses, options);
            }
            catch (Exception ex)
            {
                HouseFile.Errors.Add(HouseFileError.CreateErrorFromException(ex));
                // False is returned only when saving or screen population throws; the error is
                // left in HouseFile.Errors for the host.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the houses to simulate from the calculated SOC house. HOC and ROC get household
        /// and reduced operating conditions, HCV gets continuous ventilation, and the ERS reference
        /// house is built. A climate zone and heating category then select which Ontario reference
        /// variants are generated. Returns null if loading any of the HOC, ROC or HCV copies fails.
        /// </summary>
        public List<HouseFile> FullHouseCalculation(HouseFile socHouseWithResults)
        {
            //if we are running the wilbur routine
            if (File.Exists(@".\Wilbur.dat"))
            {
                {
                    string saveFile = socHouseWithResults.House.Labels.English + " AfterCalc.h2k";
                    socHouse.Save(saveFile);
                }
            }

            // From here on socHouse is the calculated house, so the copies below start from it and
            // ProcessResults later appends this same object.
            socHouse = socHouseWithResults;
            houseWithHOC = new HouseFile();
            houseWithROC = new HouseFile();
            houseWithContinuousVentilation = new HouseFile();
            ersRefHouse = new HouseFile();


            // Short-circuits on the first failed load and returns null before any house is
            // configured. The ERS reference load below is not checked.
            if (!houseWithHOC.Load(socHouse) || !houseWithROC.Load(socHouse) || !houseWithContinuousVentilation.Load(socHouse))
            {
                return null;
            }


            // The reference house keeps the same simulation settings as the unruled copy, while
            // HOC and ROC use the SOC house's settings.
            ersRefHouse.Load(socHouse);
            ersRefHouse.Application.SimulationSettings = new SimulationSettings(true, false, false);
            ersRefHouse.House.Code = "Reference";
            ersRefHouse.House.Labels.English = "ERS reference house";
            ersRefHouse.House.Labels.French = "Maison référence de SCE";
            ersRefHouse.AllResults = null;

            houseWithHOC.Application.SimulationSettings = new SimulationSettings(true, true, true);
            houseWithHOC.House.Code = "HOC";
            houseWithHOC.House.Labels.English = "House with household operating conditions";
            houseWithHOC.House.Labels.French = "Maison avec les conditions de fonctionnement du ménage";
            houseWithHOC.AllResults = null;

            houseWithContinuousVentilation.Application.SimulationSettings = new SimulationSettings(true, true, false);
            houseWithContinuousVentilation.House.Code = "HCV";
            houseWithContinuousVentilation.House.Labels.English = "House with continuous schedule ventilation";
            houseWithContinuousVentilation.House.Labels.French = "Maison avec ventilation à horaire continu";
            houseWithContinuousVentilation.AllResults = null;

            houseWithROC.Application.SimulationSettings = new SimulationSettings(true, true, true);
            houseWithROC.House.Code = "ROC";
            houseWithROC.House.Labels.English = "House with reduced operating conditions";
            houseWithROC.House.Labels.French = "Maison avec les conditions de fonctionnement réduites";
            houseWithROC.AllResults = null;


            // When lean.dat exists, HOC and ROC are neither conditioned nor calculated, and the
            // unruled house is left out of the list too.
            if (!File.Exists(@".\lean.dat"))
            {
                StandardOperatingConditions.SetStandardOperatingConditions(houseWithHOC, houseWithNoRules);
                HouseOperatingConditions.SetHouseOperatingConditions(houseWithHOC, houseWithNoRules, options);
                StandardOperatingConditions.SetStandardOperatingConditions(houseWithROC, houseWithNoRules);
                // keep the whole house ventilation upgrade. No "Lean"
                ReducedOperatingConditions.SetReducedOperatingConditions(houseWithROC, houseWithNoRules, options);
            }
            // The reference and continuous ventilation houses always get standard conditions, lean
            // or not.
            StandardOperatingConditions.SetStandardOperatingConditions(ersRefHouse, houseWithNoRules);
            StandardOperatingConditions.SetStandardOperatingConditions(houseWithContinuousVentilation, houseWithNoRules);
            // Continuous ventilation is applied after the standard conditions so it is not
            // overwritten by them.
            StandardOperatingConditions.SetVentilationContinuous(houseWithContinuousVentilation, houseWithNoRules);

            ///////// Implement houses that need to be calculated
            List<HouseFile> houseToCalculate = new List<HouseFile>();
            // Houses are added in the order the result list documents below; the lean file removes
            // entries without reordering the rest.
            if (!File.Exists(@".\lean.dat"))
            {
                houseToCalculate.Add(houseWithHOC);
            }
            houseToCalculate.Add(houseWithContinuousVentilation);
            if (!File.Exists(@".\lean.dat"))
            {
                houseToCalculate.Add(houseWithROC);
            }

            // The ERS reference build runs on ersRefHouse before it is listed and before any
            // Ontario variant is loaded from it.
            results.RefHse = new ERSReferenceHouse().buildERSReferenceHouse(ersRefHouse, houseWithNoRules, socHouse, options);
            houseToCalculate.Add(ersRefHouse);

            var zone = Constants.Zones.maxSize;


            // A nonzero user HDD overrides the weather file. Below 5000 selects zone 4 and
            // anything else zone 5, so 4800 gives zone 4 and 5000 gives zone 5.
            if (options.ReferenceHouse.userHDD != 0)
            {
                if (options.ReferenceHouse.userHDD < 5000)
                {
                    zone = Constants.Zones.zone4;
                }
                else
                {
                    zone = Constants.Zones.zone5;
                }
            }
            else if (houseWithNoRules.ProgramInformation.Weather.HeatingDegreeDay < 5000)
            {
                zone = Constants.Zones.zone4;

            }
            else
            {
                zone = Constants.Zones.zone5;
            }

            // Defaults apply when there is no Type 1 system: type 0 and efficiency 100 lead to
            // Category 1 below.
            var type = 0;
            var equipmentType = 1;
            short Category = 0;
            decimal efficiency = 100.0M;
            bool isSteady = false;
            short heatingSystemIndex = 0; // Heating system index
            decimal SOCefficiency = 100.0M; // Original Value




            //##################################################
            // Retrieve Heating System Fuel Type
            if (houseWithNoRules.House.HeatingCooling.Type1 != null)
            {
                HeatingCooling hvac = houseWithNoRules.House.HeatingCooling;

                // A furnace takes priority; a boiler is used only when no furnace is defined. The
                // index picks the furnace or boiler slice of the conversion tables.
                if (hvac.Type1.Furnace != null)  // IF Type 1 Heating System = Furnace
                {
                    heatingSystemIndex = 0;  //Heating Sytstem = 0 =  Furnace
                    // Codes are shifted into zero-based indexes: an energy source code of 2
                    // becomes type 0, and an equipment code of 1 becomes equipment index 0.
                    type = Convert.ToInt16(hvac.Type1.Furnace.Equipment.EnergySource.Code) - 2;
                    equipmentType = Convert.ToInt16(hvac.Type1.Furnace.Equipment.EquipmentType.Code) - 1;
                    isSteady = hvac.Type1.Furnace.Specifications.IsSteadyState;
                    efficiency = hvac.Type1.Furnace.Specifications.Efficiency;
                }
                else if (hvac.Type1.Boiler != null) // IF Type 1 Heating Sytstem = Boiler
                {
                    heatingSystemIndex = 1;  //Heating Sytstem = 1 = Boiler
                    type = Convert.ToInt16(hvac.Type1.Boiler.Equipment.EnergySource.Code) - 2;
                    equipmentType = Convert.ToInt16(hvac.Type1.Boiler.Equipment.EquipmentType.Code) - 1;
                    isSteady = hvac.Type1.Boiler.Specifications.IsSteadyState;
                    efficiency = hvac.Type1.Boiler.Specifications.Efficiency;
                }

                // The stored efficiency is kept as the upper bound for any steady state conversion
                // below.
                SOCefficiency = efficiency;

            }//ENDIF hvac.Type1 is NULL

            Decimal A = 1.000M;
            Decimal B = 0.000M;


            // IF the Type is between 0 and 2, a steady state efficiency is converted to AFUE before choosing the category
            if (type >= 0 && type <= 2)
            {
                // Only steady state values are converted; a rated AFUE value goes straight to the
                // 92 threshold.
                if (isSteady == true)
                {
                    // Both constants come from tables indexed by fuel, equipment and heating
                    // system, so the type and equipment indexes must stay inside the table bounds.
                    A = ConstantsOntario.SteatyState_AFUE_FirstConstant.X2[type, equipmentType, heatingSystemIndex];
                    B = ConstantsOntario.SteatyState_AFUE_SecondConstant.X3[type, equipmentType, heatingSystemIndex];

                    // A = 0 ==> efficiency = SOCefficiency
                    if (A > 0)
                    {
                        // AFUE is (steady state − B) / A. For A = 1 and B = 2, a steady state of
                        // 90 becomes 88. A conversion that would raise the value is capped at the
                        // original.
                        efficiency = ((SOCefficiency - B) / A);

                        if (efficiency > SOCefficiency)  // If Efficiency > Original Efficiency ==> efficiency = SOCEfficiency
                        {
                            efficiency = SOCefficiency;
                        }
                    }

                    // The result is clamped to 0–100; with A of zero or less, the original
                    // efficiency passes through unchanged.
                    efficiency = Math.Max(Math.Min(efficiency, 100.0M), 0.0M);

                }

                // Below 92 gives Category 2, 92 or above Category 1; 88 from the example above
                // lands in Category 2.
                if (efficiency < 92.0M)
                {
                    Category = 2;         // Category 2
                }
                else
                {
                    Category = 1;        // Category 1
                }
            }
            else if (type >= 3)
            {
                // Fuel types from index 3 up are Category 1 regardless of efficiency. An energy
                // source code of 1 gives type −1, which matches neither branch and leaves Category
                // 0.
                Category = 1;
            }

            // By default, six variants are generated (loop indexes 0 to 5).
            short EndLoop = 6;
            // Baseboards as the Type 1 system force Category 0 whatever the fuel branch chose.
            if (houseWithNoRules.House.HeatingCooling.Type1.Baseboards != null)
            {
                Category = 0;
            }

            short StartLoop = 0;
            if (Category == 0)
            {
                // Category 0 gets four variants in zone 4 and two elsewhere.
                if (zone == Constants.Zones.zone4)
                {
                    EndLoop = 4;
                }
                else
                {
                    EndLoop = 2;
                }

                if (houseWithNoRules.House.HeatingCooling.Type2.AirHeatPump != null || houseWithNoRules.House.HeatingCooling.Type2.WaterHeatPump != null)
                {
                    HeatingCooling hvac = houseWithNoRules.House.HeatingCooling;
                    if (hvac.Type1.Baseboards != null
                        || (hvac.Type1.Boiler != null && hvac.Type1.Boiler.Equipment.EnergySource.Code == "1")
                        || (hvac.Type1.Furnace != null && hvac.Type1.Furnace.Equipment.EnergySource.Code == "1"))
                    {
                        // When a heat pump works with baseboards or a fuel code 1 furnace or
                        // boiler, only the last variant is built. In zone 4 that is loop index 3,
                        // so the single code is "ONRH C4 Z1".
                        StartLoop = (short)(EndLoop - 1);
                    }
                }
            }

            // Combination heating and hot water systems define their own category
            if (houseWithNoRules.House.HeatingCooling.Type1.ComboHeatDhw != null || houseWithNoRules.House.HeatingCooling.Type1.P9 != null)
            {
                HeatingCooling hvac = houseWithNoRules.House.HeatingCooling;
                // Combination systems reset the loop to all six variants and replace any category
                // chosen above.
                StartLoop = 0;
                EndLoop = 6;

                if (hvac.Type1.ComboHeatDhw != null)
                {
                    decimal comboEfficiency = hvac.Type1.ComboHeatDhw.Specifications.Efficiency;
                    if (hvac.Type1.ComboHeatDhw.Specifications.IsSteadyState)
                    {
                        decimal comboA = 1.0M;
                        decimal comboB = 0.0M;
                        int comboType = 0;
                        int comboEquipmentType = 1;
                        short comboSystemIndex = 0;

                        comboType = Convert.ToInt16(hvac.Type1.ComboHeatDhw.Equipment.EnergySource.Code) - 2;
                        comboEquipmentType = Convert.ToInt16(hvac.Type1.ComboHeatDhw.Equipment.EquipmentType.Code) - 1;
                        // For comboType 1, the equipment index is moved up: 0 becomes 1 and 1
                        // becomes 2. Both 2 and 3 end up as 5 (2 is first raised to 3, then 3
                        // becomes 5). Indexes of 4 and above stay unchanged.
                        if (comboType == 1)
                        {
                            if (comboEquipmentType < 3)
                            {
                                comboEquipmentType++;
                            }
                            if (comboEquipmentType == 3)
                            {
                                comboEquipmentType += 2;
                            }
                        }

                        // The combo lookup always uses heating system index 0, regardless of the
                        // furnace or boiler found earlier.
                        comboA = ConstantsOntario.SteatyState_AFUE_FirstConstant.X2[comboType, comboEquipmentType, comboSystemIndex];
                        comboB = ConstantsOntario.SteatyState_AFUE_SecondConstant.X3[comboType, comboEquipmentType, comboSystemIndex];

                        if (comboA > 0)
                        {
                            comboEfficiency = (hvac.Type1.ComboHeatDhw.Specifications.Efficiency - comboB) / comboA;
                            if (comboEfficiency > hvac.Type1.ComboHeatDhw.Specifications.Efficiency)
                            {
                                comboEfficiency = hvac.Type1.ComboHeatDhw.Specifications.Efficiency;
                            }
                        }

                        comboEfficiency = Math.Max(Math.Min(comboEfficiency, 100.0M), 0.0M);
                    }

                    // Category 1 needs an energy factor of at least 0.80, a converted efficiency
                    // of at least 90, or the condensing heater equipment type; anything else is
                    // Category 2.
                    if (hvac.Type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value >= 0.80M
                        || comboEfficiency >= 90.0M
                        || (ResourceList)(object)hvac.Type1.ComboHeatDhw.Equipment.EquipmentType == GasPropaneComboHeatDhwTypes.CondensingHeater)
                    {
                        Category = 1;
                    }
                    else
                    {
                        Category = 2;
                    }
                }

                if (hvac.Type1.P9 != null)
                {
                    // P9 is checked after the combination system, so when both exist the P9
                    // thermal performance factor decides: 0.85 or above is Category 1.
                    if (hvac.Type1.P9.ThermalPerformanceFactor >= 0.85M)
                    {
                        Category = 1;
                    }
                    else
                    {
                        Category = 2;
                    }
                }
            }


            // counter indexes the entries added in this call, while i carries the variant number
            // used in the codes and labels. They differ when StartLoop is above 0. Each call
            // starts a new list, so houses handed out by an earlier call are not changed.
            OntRefHouse.Clear();
            var counter = 0;
            // Each iteration loads a new house from the ERS reference house, codes and labels it,
            // and runs the Ontario builder with the variant number i. It then queues the house.
            // Each iteration replaces results.RefHse, so after the loop it holds the value built
            // for the last variant.
            for (short i = StartLoop; i < EndLoop; i++)
            {
                OntRefHouse.Add(new HouseFile());
                OntRefHouse[counter].Load(ersRefHouse);

                // The code letter follows the category (1 → A, 2 → B, other → C) and the suffix
                // follows the zone (zone 4 → Z1, otherwise Z2). Category 2 in zone 4 at i = 0
                // gives "ONRH B1 Z1".
                if (zone == Constants.Zones.zone4)
                {
                    if (Category == 1)
                    {
                        OntRefHouse[counter].House.Code = "ONRH A" + (i + 1) + " Z1";
                    }
                    else if (Category == 2)
                    {
                        OntRefHouse[counter].House.Code = "ONRH B" + (i + 1) + " Z1";
                    }
                    else
                    {
                        OntRefHouse[counter].House.Code = "ONRH C" + (i + 1) + " Z1";
                    }
                }
                else
                {
                    if (Category == 1)
                    {
                        OntRefHouse[counter].House.Code = "ONRH A" + (i + 1) + " Z2";
                    }
                    else if (Category == 2)
                    {
                        OntRefHouse[counter].House.Code = "ONRH B" + (i + 1) + " Z2";
                    }
                    else
                    {
                        OntRefHouse[counter].House.Code = "ONRH C" + (i + 1) + " Z2";
                    }

                }

                OntRefHouse[counter].Application.SimulationSettings = new SimulationSettings(true, false, false);
                OntRefHouse[counter].House.Labels.English = "Ontario Reference House " + (i + 1);
                OntRefHouse[counter].House.Labels.French = "Maison de référence de l'Ontario" + (i + 1);
                OntRefHouse[counter].AllResults = null;

                // The builder receives the two-letter language of the current culture, such as
                // "en" or "fr".
                var culture = this.currentLanguage.CultureInfo.TwoLetterISOLanguageName;

                results.RefHse = new OntarioReferenceHouse().buildOntarioReferenceHouse(OntRefHouse[counter], houseWithNoRules, socHouse, options, i, culture);

                houseToCalculate.Add(OntRefHouse[counter]);

                counter++;

            }


            // The unruled house is listed last and only outside lean mode.
            if (!File.Exists(@".\lean.dat"))
            {
                houseToCalculate.Add(houseWithNoRules);
            }

            // When the marker file exists, the calculated SOC house is saved again with an "
            // out.h2k" suffix.
            if (File.Exists(@".\Wilbur.dat"))
            {
                {
                    string saveFile = socHouse.House.Labels.English + " out.h2k";
                    socHouse.Save(saveFile);
                }
            }
            // The list order is HOC, HCV, ROC, the ERS reference house, the Ontario variants, then
            // the unruled house.
            // Omitted houses are skipped without leaving gaps.
            return houseToCalculate;
        }


        public override bool OptionsFromXml(HouseFileVersion fileVersion, XElement optionsXml, bool skipVersionCheck = false)
        {
            // Data from a newer program version is rejected and the current options are kept;
            // skipVersionCheck bypasses this.
            if (!skipVersionCheck && fileVersion > Version)
            {
                return false;
            }

            // Options are replaced even when deserialization yields null, in which case false is
            // returned.
            options = XmlToClass<ErsOptions>(optionsXml);

            return options != null;
        }

        public override bool ResultsFromXml(HouseFileVersion fileVersion, XElement resultsXml, bool skipVersionCheck = false)
        {
            if (!skipVersionCheck && fileVersion > Version)
            {
                return false;
            }

            // As with options, results are replaced before the null check, so a false return
            // leaves the field null.
            results = XmlToClass<ErsResults>(resultsXml);

            return results != null;
        }

        public override XElement OptionsToXml()
        {
            // Temporarily nullify certain properties that should not be serialized
            if (options.Main.Vermiculite != null && options.Main.Vermiculite.Code == 0)
            {
                // A code 0 Vermiculite is set to null just before serializing so it is not written
                // as a selection.
                options.Main.Vermiculite = null;
            }

            //Serialize
            var myElement = ClassToXml(options);

            // Restore nullified properties if relevant
            if (options.Main.Vermiculite == null)
            {
                // A null value is restored as a new default VermiculiteCode, so options that
                // started with no Vermiculite also come back non-null.
                options.Main.Vermiculite = new VermiculiteCode();
            }

            // Remove elements that should not be serialized
            if (!options.Main.ApplyHouseholdOperatingConditions)
            {
                // Sections for options that are switched off are stripped from the XML after
                // serialization, so they are not written at all.
                myElement.Element("HouseholdOperatingConditions").Remove();
            }
            if (!options.Main.ApplyReducedOperatingConditions)
            {
                myElement.Element("ReducedOperatingConditions").Remove();
            }

            if (!options.Main.AtypicalElectricalLoads)
            {
                myElement.Element("AtypicalElectricalLoads").Remove();
            }
            if (!options.Main.WaterConservation)
            {
                myElement.Element("WaterConservation").Remove();
            }
            if (!options.Main.ReferenceHouse)
            {
                myElement.Element("ReferenceHouse").Remove();
            }

            return myElement;
        }

        public override XElement ResultsToXml()
        {
            // Results are serialized whole, with no sections removed.
            return ClassToXml(results);
        }
    }
}

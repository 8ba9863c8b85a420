// The branch-heavy export helpers behind ProcessResults (heating system, fireplaces, blower door
// test, MURB systems), the reduced operating conditions constraint and the results list filter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    /// <summary>
    /// Each test edits one part of a sample house or of the options, runs the program through
    /// Support.Run and reads one exported value from ErsResults.Tsv or one control on the results
    /// screen.
    /// </summary>
    public class ExportTests
    {
        /// <summary>
        /// The fuel is exported from the energy source code, not from its labels, which are set
        /// here to "fuel 2" and the like: "2" must give "Natural Gas" and "4" "Propane". An AFUE 94
        /// furnace exports steady-state 96.35 with AFUE 94, while a steady-state 94 exports AFUE 0.
        /// Sizing codes "1", "2" and "3" export as 1, 2 and 0.
        /// </summary>
        [Theory]
        [InlineData("furnace afue 94", "2", "1", "Induced draft fan furnace", "Natural Gas", 96.35, 94, 1)]
        [InlineData("furnace ss 94", "4", "2", "Induced draft fan furnace", "Propane", 94, 0, 2)]
        [InlineData("furnace ss 94", "3", "3", "Mid-efficiency furnace (no dil. air)", "Oil", 94, 0, 0)]
        [InlineData("baseboards", "1", "2", "Baseboard/Hydronic/Plenum(duct) htrs.", "Electricity", 100, 0, 2)]
        public void MainHeatingSystemFields(string system, string source, string sizing, string type, string fuel, decimal steadyState, decimal afue, int sizingOption)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            CategoryTests.SetHeating(house, system);
            var type1 = house.House.HeatingCooling.Type1;
            // After "baseboards" Furnace is null, so only the sizing code is set on the
            // baseboards, and their own source gives "Electricity".
            if (type1.Furnace != null)
            {
                type1.Furnace.Equipment.EnergySource = new ResourceList(source, "fuel " + source, "combustible " + source);
                type1.Furnace.Specifications.OutputCapacity.Code = sizing;
            }
            else
            {
                type1.Baseboards.Specifications.OutputCapacity.Code = sizing;
            }

            Support.Run(program, house);

            var tsv = program.ErsResults.Tsv;
            Assert.Equal(type, tsv.FURNACETYPE.Value);
            Assert.Equal(fuel, tsv.FURNACEFUEL.Value);
            Assert.Equal(steadyState, tsv.FURSSEFF.Value);
            Assert.Equal(afue, tsv.HEATAFUE.Value);
            Assert.Equal(sizingOption, tsv.HEATSYSSIZEOP.Value);
        }

        /// <summary>
        /// Each opening is "code:flue diameter:damper", with openings split on '|'. By these rows 0
        /// is closed, 1 open and 2 absent: no opening, a flue diameter of 0 and an opening of code
        /// "1" all export 2.
        /// </summary>
        [Theory]
        [InlineData("", 2, 2)]
        [InlineData("2:150:closed", 0, 2)]
        [InlineData("2:150:open|2:0:closed", 1, 2)]
        [InlineData("1:150:closed|3:100:open", 2, 1)]
        public void FireplaceDampersAreClosedOpenOrAbsent(string openings, int first, int second)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            // RemoveEmptyEntries turns "" into an empty list; without it the single empty entry
            // would split into one field and o[1] would throw.
            house.House.HeatingCooling.AdditionalOpenings = openings.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(o => o.Split(':'))
                .Select(o => new AdditionalOpening { Code = o[0], FlueDiameter = decimal.Parse(o[1]), DamperClosed = o[2] == "closed" })
                .ToList();

            Support.Run(program, house);

            Assert.Equal(first, program.ErsResults.Tsv.FireplaceDamp1.Value);
            Assert.Equal(second, program.ErsResults.Tsv.FireplaceDamp2.Value);
        }

        /// <summary>
        /// Any code other than "1" (here "x") builds the text from the flags: CGSB or "As
        /// operated", then "Calculated" or "User specified", with "Test data" added only after
        /// "User specified". Code "1" gives "None" whatever the flags.
        /// </summary>
        [Theory]
        [InlineData("x", true, true, false, "CGSB - Calculated")]
        [InlineData("x", true, false, true, "CGSB - User specified - Test data")]
        [InlineData("x", true, false, false, "CGSB - User specified")]
        [InlineData("x", false, true, true, "As operated - Calculated")]
        [InlineData("x", false, false, true, "As operated - User specified - Test data")]
        [InlineData("x", false, false, false, "As operated - User specified")]
        [InlineData("1", true, true, true, "None")]
        public void BlowerDoorTestIsDescribed(string test, bool cgsb, bool calculated, bool testData, string description)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            var specifications = house.House.NaturalAirInfiltration.Specifications;
            specifications.House.AirTightnessTest.Code = test;
            specifications.BlowerTest.IsCgsbTest = cgsb;
            specifications.BlowerTest.isCalculated = calculated;
            specifications.BlowerTest.AirLeakageTestData = testData;

            Support.Run(program, house);

            Assert.Equal(description, program.ErsResults.Tsv.BlowerDoorTest.Value);
        }

        /// <summary>
        /// Each expected value lists the two MURB systems in order, split by ';', and a null rank
        /// removes its system, which then shows "N/A". The system's value, 100 or 290, goes to the
        /// AFUE column for Afue and to the steady-state column for Percent, SteadyState and Other,
        /// the other column showing 0.0.
        /// </summary>
        [Theory]
        [InlineData("Percent", "SteadyState", "Electricity;Electricity", "100;290", "0.0;0.0")]
        [InlineData("Afue", "Percent", "Electricity;Electricity", "0.0;290", "100;0.0")]
        [InlineData("Other", "Afue", "Electricity;Electricity", "100;0.0", "100;290")]
        [InlineData(null, "SteadyState", "N/A;Electricity", "N/A;290", "N/A;0.0")]
        [InlineData("Percent", null, "Electricity;N/A", "100;N/A", "0.0;N/A")]
        public void MurbHeatingSystemsAreExportedByRank(string first, string second, string fuels, string steadyState, string afue)
        {
            var house = Support.Sample("Murb");
            var program = Support.Program(house);
            var systems = house.House.HeatingCooling.MultipleSystems.EquipmentInformation;
            var ranks = new[] { first, second };
            // Going from index 1 down to 0 lets RemoveAt(1) run before index 0 is touched;
            // removing index 0 first would move the second system to index 0 and make systems[1]
            // fail.
            for (var i = 1; i >= 0; i--)
            {
                if (ranks[i] == null)
                {
                    systems.RemoveAt(i);
                }
                else
                {
                    systems[i].EfficiencyType = EfficiencyType(ranks[i]);
                }
            }

            Support.Run(program, house);

            var tsv = program.ErsResults.Tsv;
            Assert.Equal(fuels, tsv.MURBFURNACEFUEL.Value);
            Assert.Equal(steadyState, tsv.MURBFURSSEFF.Value);
            Assert.Equal(afue, tsv.MURBHEATAFUE.Value);
        }

        private static ResourceList EfficiencyType(string name)
        {
            // Named types are read by reflection from the static property of that name, hence
            // GetValue(null), while "Other" is built here with code "9". A name with no such
            // property makes GetProperty return null and the call throw.
            return name == "Other" ? new ResourceList("9", "Other", "Autre") : (ResourceList)typeof(MultipleSystemsEfficiencyTypes).GetProperty(name).GetValue(null);
        }

        // The rated house is the ROC house only when reduced conditions apply and the house is
        // ENERGY STAR (or its net consumption is nil); the data set names ROC whenever they apply.
        [Theory]
        [InlineData(false, false, "SOC", "SOC")]
        [InlineData(true, false, "ROC", "SOC")]
        [InlineData(true, true, "ROC", "ROC")]
        public void ReducedConditionsRateTheRocHouseOnlyUnderTheirConstraint(bool applyRoc, bool energyStar, string dataSet, string rated)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            program.ErsOptions.Main.ApplyReducedOperatingConditions = applyRoc;
            program.ErsOptions.ReducedOperatingConditions.IsEnergyStar = energyStar;

            var ratedHouse = Support.Run(program, house).Single(h => h.House.Code == rated);

            var tsv = program.ErsResults.Tsv;
            Assert.Equal(dataSet, tsv.DataSet.Value);
            // Math.Round rounds halves to even by default, so a total of 12.5 must match a rating
            // of 12; the rating uses the Base results and the upgrade rating the AllUpgrades
            // results of the same rated house.
            Assert.Equal(Math.Round(Total(ratedHouse, ResultsType.Base)), tsv.ERSRating.Value);
            Assert.Equal(Math.Round(Total(ratedHouse, ResultsType.AllUpgrades)), tsv.UGRERSRating.Value);
        }

        private static decimal Total(HouseFile house, ResultsType type)
        {
            return house.AllResults.Single(r => r.Type == type).Annual.Consumption.Total;
        }

        /// <summary>
        /// SOC, Reference, UserHouse and the ONRH houses are always listed, and HOC or ROC only
        /// when its option is on; HCV, though among the calculated houses, is never listed. Labels
        /// are compared sorted, so order is free but duplicates count.
        /// </summary>
        [Theory]
        [InlineData(false, false, "")]
        [InlineData(true, false, "HOC")]
        [InlineData(false, true, "ROC")]
        [InlineData(true, true, "HOC ROC")]
        public void ResultsListShowsHocAndRocOnlyWhenApplied(bool applyHoc, bool applyRoc, string shown)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            program.ErsOptions.Main.ApplyHouseholdOperatingConditions = applyHoc;
            program.ErsOptions.Main.ApplyReducedOperatingConditions = applyRoc;

            var houses = Support.Run(program, house);

            var labels = Support.Find<ListView>(program.ResultsScreen, "BaseResultsListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
            var expected = new List<string> { "SOC", "Reference", "UserHouse" }.Concat(shown.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Concat(Support.Codes(houses).Where(c => c.StartsWith("ONRH")));
            // Each expected code is turned into its English label through houses.First, which
            // throws if the run returned no house with that code.
            Assert.Equal(expected.Select(c => houses.First(h => h.House.Code == c).House.Labels.English).OrderBy(l => l), labels.OrderBy(l => l));
        }

        // The code compliance tab shows the tier of the smaller of the energy improvement and
        // heat loss reduction scores: 9 % and 6 % give tier 1 over 300 m³, and 10 % and 8 % give
        // tier 3 in the bands for 300 m³ or less.
        [Theory]
        [InlineData(0, "9 6 1")]
        [InlineData(250, "10 8 3")]
        public void CodeComplianceTabShowsTheEnergyPerformanceTier(decimal volume, string shown)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            // Volume 0 keeps the sample's own volume; 250 puts the house in the bands for 300 m³
            // or less.
            if (volume > 0)
            {
                house.House.NaturalAirInfiltration.Specifications.House.Volume = volume;
            }

            Support.Run(program, house);

            var screen = program.ResultsScreen;
            Assert.Equal(shown, string.Join(" ", new[] { "txtOEPI", "txtEPI", "txtEPT" }.Select(name => Support.Find<TextBox>(screen, name).Text)));
        }

        // The foundation wall RSI is the foundations' area over their conductance (U·A). A part
        // without resistance brings its area and no conductance, wherever it stands in the list;
        // with no conductance at all the RSI is 0.
        [Theory]
        [InlineData("uninsulated basement")]
        [InlineData("basement all below grade")]
        [InlineData("uninsulated crawlspace")]
        [InlineData("uninsulated floor header")]
        [InlineData("nothing insulated")]
        public void FoundationWallRsiTakesEachPartOnce(string change)
        {
            // The added part goes after the basement in the first call and before it in the
            // second; equal results show that its place in the component list does not change the
            // RSI.
            var last = FoundationWallRsi(change, false);

            // Only "nothing insulated", which swaps the basement for an uninsulated copy, may give
            // 0; every other case keeps an insulated part.
            Assert.Equal(change == "nothing insulated", last == 0);
            Assert.Equal(last, FoundationWallRsi(change, true));
        }

        private static decimal FoundationWallRsi(string change, bool first)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            // Single needs exactly one basement in the sample. The copy comes from a second
            // sample, so it is a separate object, and its child components are cleared so only the
            // foundation itself is added.
            var basement = house.GetComponentsByType<Basement>().Single();
            Foundation added = Support.Sample().GetComponentsByType<Basement>().Single();
            added.Components.Clear();
            switch (change)
            {
                // With the pony wall off, the interior insulation layers cleared and a core RSI of
                // 0, this basement wall has no resistance.
                case "uninsulated basement":
                case "nothing insulated":
                    ((Basement)added).Wall.HasPonyWall = false;
                    ((Basement)added).Wall.Construction.InteriorAddedInsulation.Composite.Clear();
                    ((Basement)added).InteriorWallCoreRsiValue = 0;
                    break;
                // A depth equal to the wall height puts the whole wall below grade.
                case "basement all below grade":
                    ((Basement)added).Wall.HasPonyWall = false;
                    ((Basement)added).Wall.Measurements.Depth = ((Basement)added).Wall.Measurements.Height;
                    break;
                case "uninsulated crawlspace":
                    // The crawlspace is built from nothing, so it carries no insulation: perimeter
                    // 20, floor area 25, wall height 1 and depth 0.5.
                    added = new Crawlspace { Label = "Crawlspace", ExposedSurfacePerimeter = 20, VentilationType = new ResourceList("2", "Vented", "Ventilé") };
                    added.Floor.Measurements.Perimeter = 20;
                    added.Floor.Measurements.Area = 25;
                    ((Crawlspace)added).Wall.Measurements.Height = 1;
                    ((Crawlspace)added).Wall.Measurements.Depth = 0.5M;
                    break;
                // This case only zeroes the existing basement's floor header, so nothing is added.
                case "uninsulated floor header":
                    basement.Components.OfType<FloorHeader>().Single().Construction.Type.RValue = 0;
                    added = null;
                    break;
            }
            // The index is read before the basement may be removed. For "nothing insulated" first
            // is forced true, so the copy takes the basement's old place; index + 1 could lie past
            // the end of the shortened list and make Insert throw.
            var index = house.House.Components.IndexOf(basement);
            if (change == "nothing insulated")
            {
                house.RemoveComponent(basement);
                first = true;
            }
            if (added != null)
            {
                // Taken from the same sample, the copy would otherwise carry the Id of the
                // basement already in the house.
                added.Id = house.NextId;
                house.House.Components.Insert(first ? index : index + 1, added);
            }

            Support.Run(program, house);
            return program.ErsResults.Tsv.FndWallIns.Value;
        }

        // In upgrade mode a walkout is rated with the pony wall of its upgrade.
        [Fact]
        public void WalkoutUpgradeOfItsPonyWallChangesTheUpgradeRsi()
        {
            var house = Support.Sample("Murb");
            var program = Support.Program(house);
            var walkout = house.GetComponentsByType<Walkout>().Single();
            // The base walkout gets a pony wall of RSI 2.8 over 100 % of its one section.
            walkout.Wall.HasPonyWall = true;
            walkout.Wall.Construction.PonyWallType.Composite.Add(new RsiSection { Rank = 1, Percentage = 100, Rsi = 2.8M });
            var upgrade = new HouseFile();
            upgrade.Load(house);
            // The walkout set to RSI 0.5 is taken from upgrade, a HouseFile loaded from house, and
            // loses its child components before it is added as an energy upgrade; the assertion
            // needs the base walkout to keep 2.8 so that the upgrade RSI comes out lower.
            var upgraded = upgrade.GetComponentsByType<Walkout>().Single();
            upgraded.Components.Clear();
            upgraded.Wall.Construction.PonyWallType.Composite.Single().Rsi = 0.5M;
            house.EnergyUpgrades.Components.Add(upgraded);

            Support.Run(program, house);

            Assert.True(program.ErsResults.Tsv.UGRFndIns.Value < program.ErsResults.Tsv.FndWallIns.Value);
        }
    }
}

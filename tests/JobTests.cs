// One test per job of the program, each through OnProgram as the host calls it.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ONrh;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    /// <summary>
    /// Each test drives OnProgram through one host call, mostly on the sample house through the
    /// Support helpers, and checks what that call leaves in the program, the returned houses or the
    /// screens.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Job01_HostFindsTheProgramAndMakesNewInstances()
        {
            // LoadPrograms is given the path of the assembly holding OnProgram and must find
            // exactly one program there.
            var programs = ca.pelleria.gc.VELVARIX.Host.Program.LoadPrograms(typeof(OnProgram).Assembly.Location);

            var found = Assert.Single(programs);
            Assert.Equal("Ontario Reference House", found.EnglishName);
            Assert.Equal("Maison de référence de l'Ontario", found.FrenchName);
            Assert.Equal(typeof(OnProgram).Assembly.GetName().Version.ToString(), found.Version.ToString());
            var made = found.CreateInstance();
            Assert.Equal(typeof(OnProgram).FullName, made.GetType().FullName);
            // CreateInstance must give a new object of the same type with options of its own, so
            // editing one instance's options leaves the other's alone.
            Assert.NotSame(found, made);
            Assert.NotSame(found.Options, made.Options);
        }

        [Fact]
        public void Job02_OptionsDocumentRoundTripsWithVermiculiteAndVersionCheck()
        {
            var program = new OnProgram();
            program.ErsOptions.Main.ApplyHouseholdOperatingConditions = true;
            program.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants = 3;
            program.ErsOptions.RURComments.Doors = "weatherstrip";

            // Vermiculite 0 (no answer yet) is left out of the document, then restored.
            Assert.Null(program.OptionsToXml().Element("Main").Element("Vermiculite"));
            // Leaving Vermiculite out of the document does not change the code in memory, which
            // stays 0 until set.
            Assert.Equal(0, program.ErsOptions.Main.Vermiculite.Code);
            program.ErsOptions.Main.Vermiculite.Code = 2;
            var xml = program.OptionsToXml();
            // A set code is written as the "code" attribute of Main/Vermiculite.
            Assert.Equal("2", xml.Element("Main").Element("Vermiculite").Attribute("code").Value);

            var copy = new OnProgram();
            // The document is read back under the version that wrote it, which passes the version
            // check.
            Assert.True(copy.OptionsFromXml(program.Version, xml));
            Assert.True(copy.ErsOptions.Main.ApplyHouseholdOperatingConditions);
            Assert.Equal(3, copy.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants);
            Assert.Equal("weatherstrip", copy.ErsOptions.RURComments.Doors);
            Assert.Equal(2, copy.ErsOptions.Main.Vermiculite.Code);

            // A document stamped one major version newer is refused: OptionsFromXml returns false
            // and the options keep their default of 4 occupants instead of the document's 3. With
            // skipVersionCheck true the same document loads.
            var newer = new HouseFileVersion(new Version(program.Version.Major + 1, 0));
            var refused = new OnProgram();
            Assert.False(refused.OptionsFromXml(newer, xml));
            Assert.Equal(4, refused.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants);
            Assert.True(refused.OptionsFromXml(newer, xml, true));
            Assert.Equal(3, refused.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants);
        }

        [Fact]
        public void Job03_ResultsDocumentRoundTripsWithVersionCheck()
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            Support.Run(program, house);
            var xml = program.ResultsToXml();

            var copy = new OnProgram();
            Assert.True(copy.ResultsFromXml(program.Version, xml));
            // The rating must be above 0 so that the equality below cannot come from two empty
            // results.
            Assert.True(program.ErsResults.Tsv.ERSRating.Value > 0);
            Assert.Equal(program.ErsResults.Tsv.ERSRating.Value, copy.ErsResults.Tsv.ERSRating.Value);
            Assert.Equal(program.ErsResults.Tsv.FURNACEFUEL.Value, copy.ErsResults.Tsv.FURNACEFUEL.Value);
            Assert.Equal(program.ErsResults.RefHse.theRefHseFDWR.Value, copy.ErsResults.RefHse.theRefHseFDWR.Value);

            // For results a newer minor version is already refused; the refused instance keeps a
            // rating of 0 until skipVersionCheck is passed.
            var newer = new HouseFileVersion(new Version(program.Version.Major, program.Version.Minor + 1));
            var refused = new OnProgram();
            Assert.False(refused.ResultsFromXml(newer, xml));
            Assert.Equal(0, refused.ErsResults.Tsv.ERSRating.Value);
            Assert.True(refused.ResultsFromXml(newer, xml, true));
            Assert.Equal(program.ErsResults.Tsv.ERSRating.Value, refused.ErsResults.Tsv.ERSRating.Value);
        }

        [Fact]
        public void Job04_RemodelWindowAcParameterReachesOptionsAndExport()
        {
            var house = Support.Sample();
            var program = Support.Program(house);

            // The value "2;3" gives 2 ENERGY STAR units out of 3 and turns portable air
            // conditioning on; the options change at once, before any run, and the run then
            // exports the same two numbers.
            program.SetParameter("ERS Remodel Window AC", "2;3");

            var loads = program.ErsOptions.AtypicalElectricalLoads;
            Assert.True(loads.PortableAirConditioning);
            Assert.Equal(2, loads.EnergyStarUnits);
            Assert.Equal(3, loads.TotalUnits);
            Support.Run(program, house);
            Assert.Equal(2, program.ErsResults.Tsv.ACWINDESTAR.Value);
            Assert.Equal(3, program.ErsResults.Tsv.ACWINDNUM.Value);
        }

        [Fact]
        public void Job05_PrecheckPassesAValidHouseAndStopsAnInvalidOne()
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            Assert.Empty(program.Precheck(house));

            // Removing every HotWater component must give exactly one error, at Error level, with
            // both an English and a French text.
            house.House.Components.RemoveAll(c => c is ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents.HotWater);
            var error = Assert.Single(program.Precheck(house));
            Assert.Equal(HouseFileError.ErrorLevels.Error, error.ErrorLevel);
            Assert.Contains("hot water", error.English);
            Assert.Contains("eau chaude", error.French);
        }

        [Fact]
        public void Job06_StandardOperatingConditionsHouseAndUpgradeFixes()
        {
            var house = Support.Sample();
            var program = Support.Program(house);

            // The SOC house is a new house coded "SOC" while the user's house keeps "UserHouse";
            // it must carry a night set point of 21, a basement set point of 19, 4 occupants and a
            // hot water load of 225.
            var soc = program.GetStandardOperatingConditions(house);

            Assert.Equal("UserHouse", house.House.Code);
            Assert.NotSame(house, soc);
            Assert.Equal("SOC", soc.House.Code);
            Assert.Equal("House with standard operating conditions", soc.House.Labels.English);
            Assert.True(soc.Application.SimulationSettings.AllUpgrades && soc.Application.SimulationSettings.EachUpgrade);
            Assert.Equal(21.0M, soc.House.Temperatures.MainFloors.NighttimeHeatingSetPoint);
            Assert.Equal(19.0M, soc.House.Temperatures.Basement.HeatingSetPoint);
            Assert.Equal(4, soc.House.BaseLoads.Occupancy.Adults.Occupants + soc.House.BaseLoads.Occupancy.Children.Occupants);
            Assert.Equal(225.0M, soc.House.BaseLoads.Summary.HotWaterLoad);

            // The ventilation upgrade runs like the house: dryer 56.53 min/day at 38 L/s, HRV 408 min/day.
            var upgrade = soc.EnergyUpgrades.Components.OfType<Ventilation>().Single();
            Assert.Equal(VentilationUses.NotApplicable.Code, upgrade.Requirements.Use.Code);
            Assert.Equal(408.0M, ((ResourceValueList)upgrade.SupplyAndExhaust.OperationSchedule).Value);
            var dryer = upgrade.SupplementalVentilatorList.OfType<Dryer>().Single();
            Assert.Equal(56.53M, ((ResourceValueList)dryer.OperationSchedule).Value);
            Assert.Equal(38M, dryer.ExhaustFlowrate);
        }

        [Fact]
        public void Job07_HousesToCalculateAndLeanList()
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            program.ErsOptions.HouseholdOperatingConditions.NumberOfOccupants = 3;

            var houses = Support.Run(program, house);

            // Assert.Equal compares sequences, so the run must return the houses in exactly this
            // order: HOC, HCV, ROC, Reference, the six ONRH A houses of zone 1, UserHouse and SOC.
            var onrh = Enumerable.Range(1, 6).Select(i => "ONRH A" + i + " Z1").ToList();
            Assert.Equal(new[] { "HOC", "HCV", "ROC", "Reference" }.Concat(onrh).Concat(new[] { "UserHouse", "SOC" }), Support.Codes(houses));
            var byCode = houses.ToDictionary(h => h.House.Code);
            // With 3 occupants in the options the HOC house gets 1 child.
            Assert.Equal(1, byCode["HOC"].House.BaseLoads.Occupancy.Children.Occupants);
            Assert.Equal(OperationSchedules.Continuous.Code, byCode["HCV"].House.Ventilation.SupplyAndExhaust.OperationSchedule.Code);
            Assert.Equal(program.ErsOptions.ReducedOperatingConditions.Lighting.Value, byCode["ROC"].House.BaseLoads.Summary.Lighting);
            // Label and code differ: ONRH A3 Z1 is labelled "Ontario Reference House 3", with a
            // furnace efficiency of 96 and 3.0 air changes.
            Assert.Equal("Ontario Reference House 3", byCode["ONRH A3 Z1"].House.Labels.English);
            Assert.Equal(96M, byCode["ONRH A3 Z1"].House.HeatingCooling.Type1.Furnace.Specifications.Efficiency);
            Assert.Equal(3.0M, byCode["ONRH A3 Z1"].House.NaturalAirInfiltration.Specifications.BlowerTest.AirChangeRate);
            // The reference and ONRH houses are simulated without the all-upgrades run.
            Assert.All(houses.Where(h => h.House.Code.StartsWith("ONRH") || h.House.Code == "Reference"), h => Assert.False(h.Application.SimulationSettings.AllUpgrades));

            // In the folder holding lean.dat the returned list shrinks to HCV, Reference and the
            // ONRH houses, with no HOC, ROC, UserHouse or SOC, and BoxGuard records no message
            // text.
            Support.InFolder(folder =>
            {
                var lean = Support.Program(house);
                using (var boxes = new BoxGuard())
                {
                    var soc = lean.GetStandardOperatingConditions(house);
                    // GetHousesToCalculate takes the SOC house with its results, so
                    // Engine.Simulate must run on it first.
                    ca.pelleria.gc.VELVARIX.Host.Engine.Simulate(soc);
                    Assert.Equal(new[] { "HCV", "Reference" }.Concat(onrh), Support.Codes(lean.GetHousesToCalculate(soc)));
                    Assert.Empty(boxes.Texts);
                }
            }, "lean.dat");
        }

        [Fact]
        public void Job08_ProcessResultsFillsTheExportAndTheScreen()
        {
            var house = Support.Sample("Murb");
            var program = Support.Program(house);

            Support.Run(program, house);

            var tsv = program.ErsResults.Tsv;
            // For the MURB sample with default options the data set is SOC and the rating lies
            // between 1 and 1000, and the two heating systems export as electric baseboards and an
            // electric air-source heat pump.
            Assert.Equal("SOC", tsv.DataSet.Value);
            Assert.InRange(tsv.ERSRating.Value, 1, 1000);
            Assert.True(tsv.TEDI.Value > 0 && tsv.MEUI.Value > 0 && tsv.GHGI.Value > 0);
            Assert.Equal("MURB", tsv.BuildingType.Value);
            Assert.Equal(4, tsv.NumDwellingUnits.Value);
            Assert.Equal("Electricity;Electricity", tsv.MURBFURNACEFUEL.Value);
            Assert.Equal("Baseboards;Air-source heat pump", tsv.MURBFURNACETYPE.Value);
            Assert.Equal(1825M, tsv.CommonSpaceElecCons.Value);
            Assert.True(program.ErsResults.Ers.RefSpaceEnergy.Value > 0);
            var list = Support.Find<ListView>(program.ResultsScreen, "BaseResultsListView");
            // ProcessResults also fills the results screen's list, where the reference house
            // appears under its English label.
            Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "ERS reference house");
        }

        [Fact]
        public void Job09_ResultsScreenShowsResultsAndChangesLanguage()
        {
            // The thread's UI culture is saved here and put back in finally, so that any culture
            // change made during the test does not carry into later tests on this thread.
            var culture = Thread.CurrentThread.CurrentUICulture;
            var house = Support.Sample();
            var program = Support.Program(house);
            Support.Run(program, house);
            using (var form = new Form())
            {
                try
                {
                    var screen = program.ResultsScreen;
                    form.Controls.Add(screen);
                    form.Show();
                    var tabs = Support.Find<TabControl>(screen, "ErsResultsTabs");
                    Assert.Equal("Base house", tabs.TabPages[0].Text);
                    Assert.Equal(program.ErsResults.Tsv.ERSRating.Value.ToString(), Support.Find<TextBox>(screen, "txtRating").Text);
                    var list = Support.Find<ListView>(screen, "BaseResultsListView");
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "General mode");

                    // ChangeLanguage updates the controls already on screen: the same tab and list
                    // objects now show French, and the English list items are replaced, not kept
                    // beside the French ones.
                    screen.ChangeLanguage(LanguageOptions.French);

                    Assert.Equal("Maison de base", tabs.TabPages[0].Text);
                    Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == "Mode général");
                    Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == "General mode");
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = culture;
                }
            }
        }

        [Fact]
        public void Job10_OptionsScreenBindsEditsChecksRangesAndChangesLanguage()
        {
            var culture = Thread.CurrentThread.CurrentUICulture;
            var program = Support.Program(Support.Sample());
            var options = program.ErsOptions;
            options.Main.ApplyHouseholdOperatingConditions = true;
            try
            {
                // The culture is set before OptionsScreen is read, so the screen's texts are
                // English; the last block reads a new screen under French and gets French texts.
                Thread.CurrentThread.CurrentUICulture = LanguageOptions.English.CultureInfo;
                using (var form = new Form())
                using (var boxes = new BoxGuard())
                {
                    var screen = program.OptionsScreen;
                    // ClientRegion is set before DataBind, and the community list checked below is
                    // Quebec's.
                    screen.ClientRegion = "Quebec";
                    screen.DataBind(program);
                    form.Controls.Add(screen);
                    form.Show();

                    Assert.True(Support.Find<CheckBox>(screen, "chkHOC").Checked);
                    var occupants = Support.Find<TextBox>(screen, "txtOccupants");
                    // The occupants box is read only after its tab is selected.
                    Support.Find<TabControl>(screen, "tabsERS").SelectedTab = Support.Find<TabPage>(screen, "tabHOC");
                    Assert.Equal("4", occupants.Text);
                    Support.Find<CheckBox>(screen, "chkRemoteCommunities").Checked = true;
                    Assert.True(options.Main.RemoteCommunities);
                    // A section turned on brings its tab back, bound to the options.
                    Support.Find<CheckBox>(screen, "chkROC").Checked = true;
                    // Ticking chkROC writes the option at once, after which the ROC tab can be
                    // selected and its dryer box edited; typed values reach the options without a
                    // validation call.
                    Assert.True(options.Main.ApplyReducedOperatingConditions);
                    Support.Find<TabControl>(screen, "tabsERS").SelectedTab = Support.Find<TabPage>(screen, "tabROC");
                    Support.Find<TextBox>(screen, "txtDryer").Text = "700";
                    Assert.Equal(700, options.ReducedOperatingConditions.ApplianceConsumption.ClothesDryer);
                    occupants.Text = "6";
                    Assert.Equal(6, options.HouseholdOperatingConditions.NumberOfOccupants);

                    // Out of range: the suggested bound replaces the entry and a message says why.
                    occupants.Text = "40";
                    // After ValidateChildren, 40 is over the allowed 27, yet both the box and the
                    // option become the suggested 9, and the message names the range 0 to 27.
                    screen.ValidateChildren();
                    Assert.Equal("9", occupants.Text);
                    Assert.Equal(9, options.HouseholdOperatingConditions.NumberOfOccupants);
                    Assert.Contains(boxes.Texts, t => t.Contains("out of range (min=0, max=27)"));

                    var communities = Support.Find<ComboBox>(screen, "cbxCommunity").Items.Cast<string>().ToList();
                    // The list holds "N/A" followed by Quebec's remote communities in their given
                    // order.
                    Assert.Equal(new[] { "N/A" }.Concat(RemoteCommunity.CERRCByProvinceOrTerritory(ProvinceOrTerritory.GetByName("Quebec"))), communities);
                    Assert.Equal("Main", Support.Find<TabPage>(screen, "tabMain").Text);
                }

                // In imperial units the thermostat boxes hold °F, and a room temperature is in range.
                using (var form = new Form())
                using (var boxes = new BoxGuard())
                {
                    // A second screen, set to imperial units before DataBind, edits the same
                    // options object.
                    var imperial = program.OptionsScreen;
                    imperial.Units = unit_classes.Imperial;
                    imperial.DataBind(program);
                    form.Controls.Add(imperial);
                    form.Show();
                    Support.Find<TabControl>(imperial, "tabsERS").SelectedTab = Support.Find<TabPage>(imperial, "tabHOC");
                    var daytime = Support.Find<TextBox>(imperial, "txtDaytime");
                    // 70 °F is (70 − 32) × 5 / 9 = 21.11 °C, which rounds to 21.1; the box keeps
                    // "70", and being in range it raises no message.
                    daytime.Text = "70";
                    imperial.ValidateChildren();
                    Assert.Equal("70", daytime.Text);
                    Assert.Equal(21.1M, Math.Round(options.HouseholdOperatingConditions.Thermostat.HeatingDaytime, 1));
                    Assert.Empty(boxes.Texts);
                }

                // The host makes a new screen after switching the UI culture.
                Thread.CurrentThread.CurrentUICulture = LanguageOptions.French.CultureInfo;
                // Under the French culture a new screen names the main tab "Principal"; using
                // disposes it at the end.
                using (var french = program.OptionsScreen)
                {
                    Assert.Equal("Principal", Support.Find<TabPage>(french, "tabMain").Text);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void Job11_WilburSavesIntermediateAndOutputHouses()
        {
            var house = Support.Sample();
            Support.InFolder(folder =>
            {
                Support.Run(Support.Program(house), house);

                // In the folder holding Wilbur.dat the run saves houses under their English
                // labels, before calculation as "label BeforeCalc.h2k" and after it as "label
                // out.h2k".
                Assert.True(File.Exists(Path.Combine(folder, "House with standard operating conditions BeforeCalc.h2k")));
                Assert.True(File.Exists(Path.Combine(folder, "ERS reference house BeforeCalc.h2k")));
                Assert.True(File.Exists(Path.Combine(folder, "General mode out.h2k")));
                // The saved output of "Ontario Reference House 6" is the ONRH A6 Z1 house and
                // carries results.
                var saved = HouseFile.Open(Path.Combine(folder, "Ontario Reference House 6 out.h2k"));
                Assert.Equal("ONRH A6 Z1", saved.House.Code);
                Assert.NotEmpty(saved.AllResults);
            }, "Wilbur.dat");
        }
    }
}

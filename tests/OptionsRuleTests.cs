// The options document's dropped sections and foreign documents, and SetParameter's malformed
// values.
using System.Linq;
using System.Xml.Linq;
using ca.pelleria.gc.VELVARIX.ONrh;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    public class OptionsRuleTests
    {
        /// <summary>
        /// Sections that OptionsToXml may leave out; the test expects each to appear only when its
        /// own flag on Main is set.
        /// </summary>
        private static readonly string[] Optional = { "HouseholdOperatingConditions", "ReducedOperatingConditions", "AtypicalElectricalLoads", "WaterConservation", "ReferenceHouse" };

        /// <summary>
        /// The first two flags carry an Apply prefix that their section names drop; every other
        /// flag matches its section name exactly.
        /// </summary>
        [Theory]
        [InlineData("ApplyHouseholdOperatingConditions", "HouseholdOperatingConditions")]
        [InlineData("ApplyReducedOperatingConditions", "ReducedOperatingConditions")]
        [InlineData("AtypicalElectricalLoads", "AtypicalElectricalLoads")]
        [InlineData("WaterConservation", "WaterConservation")]
        [InlineData("ReferenceHouse", "ReferenceHouse")]
        public void OnlySectionsWhoseMainFlagIsOnAreWritten(string flag, string section)
        {
            var program = new OnProgram();
            // The flag is set by property name through reflection, so a flag string that names no
            // property of Main makes GetProperty return null and the test fails with an exception
            // rather than an assertion.
            typeof(ca.pelleria.gc.VELVARIX.ERS.Options.Main).GetProperty(flag).SetValue(program.ErsOptions.Main, true);

            var xml = program.OptionsToXml();

            // Where keeps the order of Optional, so this passes only when exactly one optional
            // section, the one for the flag just set, is present.
            Assert.Equal(new[] { section }, Optional.Where(name => xml.Element(name) != null));
            Assert.NotNull(xml.Element("Main"));
            Assert.NotNull(xml.Element("RURComments"));
            Assert.NotNull(xml.Element("ResiliencyMeasures"));
            var copy = new OnProgram();
            // Reading the document back into a fresh program under the same version must succeed
            // and restore the flag.
            Assert.True(copy.OptionsFromXml(program.Version, xml));
            Assert.True((bool)typeof(ca.pelleria.gc.VELVARIX.ERS.Options.Main).GetProperty(flag).GetValue(copy.ErsOptions.Main));
        }

        [Fact]
        public void ForeignOptionsOrResultsDocumentIsRefused()
        {
            var program = new OnProgram();
            // A root named Settings is refused even though it holds a Main element, so the root
            // name decides acceptance.
            Assert.False(program.OptionsFromXml(program.Version, new XElement("Settings", new XElement("Main"))));
            Assert.False(program.ResultsFromXml(program.Version, new XElement("Report")));
        }

        [Theory]
        [InlineData("ERS Remodel Window AC", "4", false, 1, 1)]
        [InlineData("ERS Remodel Window AC", "x;5", true, 1, 5)]
        [InlineData("ERS Remodel Window AC", "2;", true, 2, 1)]
        [InlineData("ERS Remodel Window Ac", "2;3", false, 1, 1)]
        public void RemodelWindowAcKeepsCountsThatDoNotParse(string name, string value, bool portable, int energyStar, int total)
        {
            var program = new OnProgram();
            var loads = program.ErsOptions.AtypicalElectricalLoads;
            // Both counts start at 1 so that a count which fails to parse shows up as keeping its
            // earlier value.
            loads.EnergyStarUnits = 1;
            loads.TotalUnits = 1;

            program.SetParameter(name, value);

            Assert.Equal(portable, loads.PortableAirConditioning);
            Assert.Equal(energyStar, loads.EnergyStarUnits);
            Assert.Equal(total, loads.TotalUnits);
        }
    }
}

// The ONRH category (A: AFUE 92 or more, B: below, C: electric) and zone (Z1 below 5000 HDD,
// Z2 from 5000, the user's HDD first) of the Ontario reference houses.
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    /// <summary>
    /// Each row swaps the sample's heating system, sets weather and user heating degree days, runs
    /// the program and compares the ONRH codes it returns with the expected variants.
    /// </summary>
    public class CategoryTests
    {
        /// <summary>Changes the sample's condensing gas furnace (AFUE 95) into the named system.</summary>
        internal static void SetHeating(HouseFile house, string system)
        {
            // These are read before any branch clears Furnace: the boiler and combo branches reuse
            // the furnace's Equipment, Specifications and EquipmentInformation objects, so their
            // later edits change those same objects.
            var type1 = house.House.HeatingCooling.Type1;
            var furnace = type1.Furnace;
            var murb = Support.Sample("Murb").House.HeatingCooling;
            // A name matching no case, such as "furnace afue 95", leaves the sample's furnace as
            // it is.
            switch (system)
            {
                // Both give efficiency 94 and differ only in IsSteadyState; the theory expects
                // category A for "afue 94" and B for "ss 94".
                case "furnace ss 94":
                case "furnace afue 94":
                    furnace.Equipment.EquipmentType = GasPropaneFurnaceTypes.InducedDraftFanFurnace;
                    furnace.Specifications.Efficiency = 94;
                    furnace.Specifications.IsSteadyState = system.Contains("ss");
                    break;
                case "boiler ss 95":
                    type1.Furnace = null;
                    type1.Boiler = new Boiler { Equipment = furnace.Equipment, Specifications = furnace.Specifications, EquipmentInformation = furnace.EquipmentInformation };
                    type1.Boiler.Equipment.EquipmentType = GasPropaneBoilerTypes.InducedDraftFanBoiler;
                    type1.Boiler.Specifications.IsSteadyState = true;
                    break;
                case "baseboards":
                case "baseboards heat pump":
                    type1.Furnace = null;
                    type1.Baseboards = murb.Type1.Baseboards;
                    // Type2 is always set, to the Murb heat pump or to null, so plain "baseboards"
                    // ends with no heat pump.
                    house.House.HeatingCooling.Type2.AirHeatPump = system.Contains("heat pump") ? murb.Type2.AirHeatPump : null;
                    break;
                case "electric furnace heat pump":
                    // The furnace stays but uses electricity; with the heat pump the theory
                    // expects C4 Z1, as for baseboards with a heat pump.
                    furnace.Equipment.EnergySource = new ResourceList("1", "Electricity", "Électricité");
                    house.House.HeatingCooling.Type2.AirHeatPump = murb.Type2.AirHeatPump;
                    break;
                case "combo ss 92":
                case "combo afue 92":
                    type1.Furnace = null;
                    type1.ComboHeatDhw = new ComboHeatDhw { Equipment = furnace.Equipment, Specifications = furnace.Specifications, EquipmentInformation = furnace.EquipmentInformation };
                    type1.ComboHeatDhw.Equipment.EquipmentType = GasPropaneComboHeatDhwTypes.HeaterInducedDraftFan;
                    type1.ComboHeatDhw.Specifications.Efficiency = 92;
                    type1.ComboHeatDhw.Specifications.IsSteadyState = system.Contains("ss");
                    type1.ComboHeatDhw.ComboTankAndPump.EnergyFactor.Value = 0.7M;
                    type1.ComboHeatDhw.ComboTankAndPump.TankCapacity = new ResourceValueList("4", "189.3 L", "189,3 L", 189.3M);
                    break;
                case "p9 0.90":
                case "p9 0.80":
                    type1.Furnace = null;
                    // Substring(3) drops "p9 ", so "p9 0.80" gives 0.80, and the invariant culture
                    // keeps "." as the decimal mark under a French culture. The theory expects A
                    // for 0.90 and B for 0.80.
                    type1.P9 = new P9 { NumberOfSystems = 1, ThermalPerformanceFactor = decimal.Parse(system.Substring(3), System.Globalization.CultureInfo.InvariantCulture), SpaceHeatingEfficiency = 90, SpaceHeatingCapacity = 17600 };
                    // The P9 keeps the furnace's energy source, and the theory places both P9 rows
                    // in A or B, not C.
                    type1.P9.TestData.EnergySource = furnace.Equipment.EnergySource;
                    break;
            }
        }

        /// <summary>
        /// A user HDD other than 0 decides the zone: weather 5650 with user 4999 gives Z1, and
        /// weather 4500 with user 5000 gives Z2. Electric houses get fewer variants, and a heat
        /// pump leaves only one.
        /// </summary>
        [Theory]
        [InlineData("furnace afue 95", 4500, 0, "A1 A2 A3 A4 A5 A6 Z1")]
        [InlineData("furnace afue 95", 5650, 0, "A1 A2 A3 A4 A5 A6 Z2")]
        [InlineData("furnace afue 95", 5650, 4999, "A1 A2 A3 A4 A5 A6 Z1")]
        [InlineData("furnace afue 95", 4500, 5000, "A1 A2 A3 A4 A5 A6 Z2")]
        [InlineData("furnace ss 94", 4500, 0, "B1 B2 B3 B4 B5 B6 Z1")]
        [InlineData("furnace afue 94", 4500, 0, "A1 A2 A3 A4 A5 A6 Z1")]
        [InlineData("boiler ss 95", 4500, 0, "B1 B2 B3 B4 B5 B6 Z1")]
        [InlineData("baseboards", 4500, 0, "C1 C2 C3 C4 Z1")]
        [InlineData("baseboards", 5650, 0, "C1 C2 Z2")]
        [InlineData("baseboards heat pump", 4500, 0, "C4 Z1")]
        [InlineData("baseboards heat pump", 5650, 0, "C2 Z2")]
        [InlineData("electric furnace heat pump", 4500, 0, "C4 Z1")]
        [InlineData("combo ss 92", 5650, 0, "B1 B2 B3 B4 B5 B6 Z2")]
        [InlineData("combo afue 92", 4500, 0, "A1 A2 A3 A4 A5 A6 Z1")]
        [InlineData("p9 0.90", 4500, 0, "A1 A2 A3 A4 A5 A6 Z1")]
        [InlineData("p9 0.80", 4500, 0, "B1 B2 B3 B4 B5 B6 Z1")]
        public void OntarioVariantsFollowHeatingSystemAndZone(string system, int weatherHdd, int userHdd, string variants)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            SetHeating(house, system);
            house.ProgramInformation.Weather.HeatingDegreeDay = weatherHdd;
            program.ErsOptions.ReferenceHouse.userHDD = userHdd;

            var houses = Support.Run(program, house);

            // The last word is the zone and is joined to each category, so "C2 Z2" expects only
            // "ONRH C2 Z2"; comparing sequences also checks the order and that no other ONRH code
            // appears.
            var parts = variants.Split(' ');
            var zone = parts.Last();
            Assert.Equal(parts.Take(parts.Length - 1).Select(v => "ONRH " + v + " " + zone), Support.Codes(houses).Where(c => c.StartsWith("ONRH")));
        }
    }
}

// The reference-house rules: the ERS reference heating system chosen from the user's fuel and
// capacity, and the SB-12 package table (A, B or C; zone; package) each Ontario house takes.
using System.Linq;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using Xunit;

namespace OntarioReferenceHouse.Tests
{
    public class ReferenceHouseTests
    {
        [Theory]
        [InlineData("2", 17.6, "5", 95, false)]
        [InlineData("2", 80, "2", 80, true)]
        [InlineData("4", 120, "4", 82, true)]
        [InlineData("3", 30, "4", 85, false)]
        [InlineData("3", 70, "3", 82, true)]
        public void ErsReferenceFurnaceFollowsFuelAndCapacity(string source, decimal capacity, string type, decimal efficiency, bool steadyState)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            var furnace = house.House.HeatingCooling.Type1.Furnace;
            furnace.Equipment.EnergySource = new ResourceList(source, "fuel " + source, "combustible " + source);
            furnace.Specifications.OutputCapacity.Value = capacity;

            var reference = Support.Run(program, house).Single(h => h.House.Code == "Reference").House.HeatingCooling.Type1.Furnace;

            Assert.Equal(type, reference.Equipment.EquipmentType.Code);
            Assert.Equal(efficiency, reference.Specifications.Efficiency);
            Assert.Equal(steadyState, reference.Specifications.IsSteadyState);
        }

        // Rows of the tables: 5 above-grade walls (floor headers take it), 13 water heater energy
        // factor, 14 HRV efficiency, 15 space heating efficiency. B4 in zone 1 keeps the house's
        // own water heater (energy factor 0.67).
        [Theory]
        [InlineData("furnace afue 95", 4500, "ONRH A1 Z1", 4.75, 0.80, 75, 96)]
        [InlineData("furnace ss 94", 4500, "ONRH B2 Z1", 5.19, 0.80, 75, 85)]
        [InlineData("furnace ss 94", 4500, "ONRH B4 Z1", 5.63, 0.67, 75, 85)]
        public void OntarioHouseTakesItsPackageFromTheTable(string system, int hdd, string code, decimal wall, decimal energyFactor, decimal hrv, decimal heating)
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            CategoryTests.SetHeating(house, system);
            house.ProgramInformation.Weather.HeatingDegreeDay = hdd;

            var ontario = Support.Run(program, house).Single(h => h.House.Code == code);

            Assert.All(ontario.GetComponentsByType<FloorHeader>(), h => Assert.Equal(wall, h.Construction.Type.RValue));
            Assert.Equal(energyFactor, ontario.GetComponentsByType<HotWater>().Single().Primary.EnergyFactor.Value);
            Assert.Equal(hrv, ontario.House.Ventilation.WholeHouseVentilatorList.OfType<Hrv>().Single().Efficiency1);
            Assert.Equal(heating, ontario.House.HeatingCooling.Type1.Furnace.Specifications.Efficiency);
        }

        // The hot water rules read the comparison house and change only the house they build: a
        // solar primary takes a copy of its backup heater, and a missing primary is passed over.
        [Fact]
        public void ErsHotWaterRulesChangeOnlyTheHouseTheyBuild()
        {
            var house = Support.Sample();
            var hotWater = house.GetComponentsByType<HotWater>().Single();
            hotWater.Secondary = Support.Sample().GetComponentsByType<HotWater>().Single().Primary;
            hotWater.Primary.EnergySource = DhwEnergySources.Solar;
            var reference = new HouseFile();
            reference.Load(house);

            DomesticHotWater.setDomesticHotWaterSystems(reference, house);

            var primary = reference.GetComponentsByType<HotWater>().Single().Primary;
            Assert.Equal(DhwEnergySources.NaturalGas, primary.EnergySource);
            Assert.NotEqual(0.67M, primary.EnergyFactor.Value);
            Assert.Equal(0.67M, hotWater.Secondary.EnergyFactor.Value);

            hotWater.Primary = null;
            DomesticHotWater.setDomesticHotWaterSystems(reference, house);
        }

        [Fact]
        public void NeutralFenestrationOfAHouseWithDoorsOnly()
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            program.ErsOptions.ReferenceHouse.NeutraliseFenestration = true;
            house.GetComponentsByType<Window>().ForEach(house.RemoveComponent);

            // Run fails on the message box a failing fenestration step shows.
            Assert.Contains(Support.Run(program, house), h => h.House.Code == "Reference");
        }

        // Meeting a water or ground heat pump's load with the Type 1 system sizes the Type 1 system
        // of the house being built, never the comparison house's.
        [Theory]
        [InlineData("water")]
        [InlineData("ground")]
        public void HeatPumpLoadMovesToTheBuiltHousesType1System(string source)
        {
            var house = Support.Sample();
            var heatPump = new HeatPump();
            heatPump.Specifications.OutputCapacity.Value = 30;
            var type2 = house.House.HeatingCooling.Type2;
            var built = new HouseFile();
            if (source == "water")
            {
                type2.WaterHeatPump = heatPump;
                built.Load(house);
                ca.pelleria.gc.VELVARIX.AlraZo.HeatingSystems.setTypeTwoWaterHeatPump_heatLoadMetWithTypeOne(built, house);
            }
            else
            {
                type2.GroundHeatPump = heatPump;
                built.Load(house);
                ca.pelleria.gc.VELVARIX.AlraZo.HeatingSystems.setTypeTwoGroundHeatPump_heatLoadMetWithTypeOne(built, house);
            }

            Assert.Equal(30M, built.House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Value);
            Assert.Equal(17.6M, house.House.HeatingCooling.Type1.Furnace.Specifications.OutputCapacity.Value);
        }

        // Without a whole-house ventilator the Ontario house drops the HRV among the supplemental
        // fans; each fan after it still takes its own flows and fan power.
        [Fact]
        public void OntarioSupplementalFansKeepTheirOwnFlowsAfterTheHrvIsDropped()
        {
            var house = Support.Sample();
            var program = Support.Program(house);
            var ventilation = house.House.Ventilation;
            ventilation.SupplementalVentilatorList.Insert(0, ventilation.WholeHouseVentilatorList.Single());
            ventilation.WholeHouseVentilatorList.Clear();

            var fans = Support.Run(program, house).Single(h => h.House.Code == "ONRH A1 Z1").House.Ventilation.SupplementalVentilatorList;

            var bathroom = fans.Single(f => f.VentilatorType == VentilatorTypes.Bathroom);
            var rangeHood = fans.Single(f => f.VentilatorType == VentilatorTypes.RangeHood);
            Assert.Equal(new[] { 25M, 20M, 50M, 45M }, new[] { bathroom.ExhaustFlowrate, bathroom.FanPower1, rangeHood.ExhaustFlowrate, rangeHood.FanPower1 });
        }
    }
}

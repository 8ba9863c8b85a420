// Stand-in for the host program's simulation engine (not available here): the parts of the
// degree-day model. HouseModel: heat loss of the envelope, air leakage and ventilation, gains,
// monthly and design loads. EnergyUse: the heating and cooling systems, hot water, base loads,
// ventilation fans and PV, as energy bought per fuel and end use.
using System;
using System.Collections.Generic;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.Host
{
    /// <summary>
    /// Heat transfer coefficients (UA, W/K) of the house, its gross areas, and its monthly heat
    /// losses, gains and heating loads in MJ.
    /// </summary>
    internal class HouseModel
    {
        // Typical RSI (m²·K/W) of a construction whose library code carries its resistance in
        // the host's code library, which is not here.
        private const decimal TypicalCeilingRsi = 5.0m, TypicalWallRsi = 2.5m, TypicalFloorRsi = 3.0m, TypicalHeaderRsi = 2.0m;
        private const decimal TypicalWindowRsi = 0.35m, TypicalDoorRsi = 0.4m, TypicalShgc = 0.5m;
        // Soil between a buried wall and outside air (about 1 m at 1 W/m·K), and the longer path (about 4 m) under a floor.
        private const decimal SoilWallRsi = 1.0m, SoilFloorRsi = 4.0m;
        // Air: 1.2 kg/m³ × 1005 J/kg·K = 1206 J/m³·K, i.e. 0.335 W·h/m³·K, or 1.206 W/K per L/s.
        private const decimal AirWhPerM3K = 0.335m, AirWPerLsK = 1.206m;
        // 1 W for a day is 0.0864 MJ.
        private const decimal MJPerWattDay = 0.0864m;

        // RSI of the library codes the plug-in's own rules write, as those rules give them.
        private static readonly Dictionary<string, decimal> LibraryRsi = new Dictionary<string, decimal> { { "2403d01000", 10.36m }, { "2403801000", 8.35m } };

        // Annual solar energy on a surface (MJ/m²) and its summer peak (W/m²), by window direction
        // code ("1" south ... "5" north ... "8" south-west); index 0 is a horizontal skylight.
        private static readonly decimal[] AnnualSolar = { 4300, 3200, 2800, 2300, 1600, 1300, 1600, 2300, 2800 };
        private static readonly decimal[] PeakSolar = { 850, 300, 450, 600, 450, 120, 450, 600, 450 };

        // UA of each part of the envelope, W/K.
        public decimal CeilingUA, WallUA, WindowUA, DoorUA, FloorUA, FoundationUA;
        public decimal AirUA, VentilationUA, Volume, NaturalAch, MechanicalAch, VentilationFanKWh;
        public decimal MainWallsGrossArea, BasementHeaderArea, CrawlspaceHeaderArea, BuildingSurfaceArea;
        public decimal IndoorTemperature, DesignHeatLossW, DesignHeatGainW, UtilizedSolarMJ, InternalGainsMJ, SolarGainsMJ;
        public readonly decimal[] MonthlyLossMJ = new decimal[12], MonthlyGainsMJ = new decimal[12], MonthlyLoadMJ = new decimal[12];

        public decimal TotalUA
        {
            get { return CeilingUA + WallUA + WindowUA + DoorUA + FloorUA + FoundationUA + AirUA + VentilationUA; }
        }

        public decimal HeatingDegreeDays { get; private set; }

        /// <summary>Annual heat lost through a part of UA (W/K), GJ = UA × degree days × 0.0864 / 1000.</summary>
        public decimal AnnualLossGJ(decimal ua)
        {
            return ua * HeatingDegreeDays * MJPerWattDay / 1000;
        }

        public HouseModel(HouseFile house)
        {
            var hdd = HeatingDegreeDays = house.ProgramInformation.Weather.HeatingDegreeDay;
            var temperatures = house.House.Temperatures;
            IndoorTemperature = temperatures != null && temperatures.MainFloors.DaytimeHeatingSetPoint > 0 ? temperatures.MainFloors.DaytimeHeatingSetPoint : 21;
            AddEnvelope(house);
            AddAir(house);
            decimal peakSolarW = AddGains(house);

            for (var m = 0; m < 12; m++)
            {
                // Loss, MJ = UA (W/K) × the month's degree days (K·day) × 0.0864 MJ/W·day.
                MonthlyLossMJ[m] = TotalUA * hdd * Climate.HeatingShare[m] * MJPerWattDay;
                MonthlyGainsMJ[m] = (InternalGainsMJ + SolarGainsMJ) / 12;
                // Gains offset the loss of their month, no more.
                var utilized = Math.Min(MonthlyGainsMJ[m], MonthlyLossMJ[m]);
                MonthlyLoadMJ[m] = MonthlyLossMJ[m] - utilized;
                UtilizedSolarMJ += MonthlyGainsMJ[m] > 0 ? utilized * SolarGainsMJ / (InternalGainsMJ + SolarGainsMJ) : 0;
            }

            // Design heat loss, W = UA × (indoor - design temperature).
            DesignHeatLossW = TotalUA * (IndoorTemperature - Climate.HeatingDesign(hdd));
            // Design heat gain, W = envelope and air UA × (design - cooling set point) + peak solar + average internal gains.
            var coolingSetPoint = temperatures != null && temperatures.MainFloors.CoolingSetPoint > 0 ? temperatures.MainFloors.CoolingSetPoint : 25;
            DesignHeatGainW = Math.Max(0, TotalUA * (Climate.CoolingDesign(hdd) - coolingSetPoint)) + peakSolarW + InternalGainsMJ / 365 / MJPerWattDay;
        }

        /// <summary>UA of ceilings, walls, floors, headers, windows, doors and foundations; gross areas.</summary>
        private void AddEnvelope(HouseFile house)
        {
            foreach (var ceiling in house.GetComponentsByType<Ceiling>())
            {
                CeilingUA += Net(ceiling.Measurements.Area, ceiling) / Rsi(ceiling.Construction.CeilingType, TypicalCeilingRsi);
                BuildingSurfaceArea += ceiling.Measurements.Area;
            }
            foreach (var wall in house.GetComponentsByType<Wall>())
            {
                // A wall on an enclosed unheated space (garage) sees about half the temperature difference.
                WallUA += Net(wall.Measurements.Area, wall) / Rsi(wall.Construction.Type, TypicalWallRsi) * (wall.AdjacentEnclosedSpace ? 0.5m : 1);
                MainWallsGrossArea += wall.Measurements.Area;
            }
            foreach (var floor in house.GetComponentsByType<Floor>())
            {
                FloorUA += floor.Measurements.Area / Rsi(floor.Construction.Type, TypicalFloorRsi);
                BuildingSurfaceArea += floor.Measurements.Area;
            }
            foreach (var header in house.GetComponentsByType<FloorHeader>())
            {
                // A header on a foundation counts with the foundation, any other with the main walls.
                var ua = header.Measurements.Area / Rsi(header.Construction.Type, TypicalHeaderRsi);
                WallUA += header.Parent is Foundation ? 0 : ua;
                FoundationUA += header.Parent is Foundation ? ua : 0;
                BuildingSurfaceArea += header.Measurements.Area;
                if (header.Parent is Basement || header.Parent is Walkout)
                {
                    BasementHeaderArea += header.Measurements.Area;
                }
                else if (header.Parent is Crawlspace)
                {
                    CrawlspaceHeaderArea += header.Measurements.Area;
                }
            }
            foreach (var window in house.GetComponentsByType<Window>())
            {
                WindowUA += WindowArea(window) / Rsi(window.Construction.Type, TypicalWindowRsi);
            }
            foreach (var door in house.GetComponentsByType<Door>())
            {
                var rsi = door.Construction.Type != null && door.Construction.Type.Value > 0 ? door.Construction.Type.Value : TypicalDoorRsi;
                DoorUA += Net(door.Measurements.Area, door) / rsi * (door.AdjacentEnclosedSpace ? 0.5m : 1);
            }
            foreach (var foundation in house.GetComponentsByType<Foundation>())
            {
                AddFoundation(foundation);
            }
            BuildingSurfaceArea += MainWallsGrossArea;
        }

        /// <summary>Foundation walls above grade (pony wall apart), below grade through the soil, and the floor.</summary>
        private void AddFoundation(Foundation foundation)
        {
            ExposedSurfaces areas = foundation.UpdateSummary();
            decimal wallRsi = 0, ponyGross = 0, ponyRsi = TypicalWallRsi, floorEdgeRsi = 0;
            var basement = foundation as Basement;
            var walkout = foundation as Walkout;
            var crawlspace = foundation as Crawlspace;
            if (basement != null || walkout != null)
            {
                FoundationWall wall = basement != null ? (FoundationWall)basement.Wall : walkout.Wall;
                decimal core = basement != null ? basement.InteriorWallCoreRsiValue : walkout.InteriorWallCoreRsiValue;
                decimal interior = basement != null ? basement.InteriorWallEffectiveRsiValue : walkout.InteriorWallEffectiveRsiValue;
                wallRsi = core + interior + (wall.Construction == null ? 0 : wall.Construction.ExteriorAddedInsulation.EffectiveRsiValue(0));
                if (basement != null && wall.HasPonyWall)
                {
                    // The exposed share of the pony wall, Height × floor perimeter.
                    var aboveTotal = areas.ExteriorAboveGroundArea + areas.InteriorAboveGroundArea;
                    var exposedShare = aboveTotal > 0 ? areas.ExteriorAboveGroundArea / aboveTotal : 1;
                    ponyGross = basement.Wall.Measurements.PonyWallHeight * foundation.Floor.Measurements.Perimeter * exposedShare;
                    var pony = wall.Construction == null ? 0 : wall.Construction.PonyWallType.EffectiveRsiValue(0);
                    ponyRsi = pony > 0 ? pony : TypicalWallRsi;
                }
            }
            else if (crawlspace != null)
            {
                var core = 0.116m;
                wallRsi = core + crawlspace.Wall.Construction.Type.EffectiveRsiValue(core);
                floorEdgeRsi = crawlspace.Wall.RValues.Skirt + crawlspace.Wall.RValues.ThermalBreak;
            }
            else if (foundation is Slab)
            {
                floorEdgeRsi = ((Slab)foundation).Wall.RValues.Skirt + ((Slab)foundation).Wall.RValues.ThermalBreak;
            }

            // Windows and doors sit in the pony wall first, then in the concrete above grade.
            var openings = Openings(foundation);
            var ponyNet = Math.Max(0, ponyGross - openings);
            var concreteNet = Math.Max(0, areas.ExteriorAboveGroundArea - ponyGross - Math.Max(0, openings - ponyGross));
            if (wallRsi > 0)
            {
                FoundationUA += concreteNet / wallRsi + areas.ExteriorBelowGroundArea / (wallRsi + SoilWallRsi);
            }
            FoundationUA += ponyNet / ponyRsi;
            // Floor, W/K = area / (slab insulation + edge insulation + concrete 0.1 + soil path).
            var floor = foundation.Floor;
            FoundationUA += floor.Measurements.Area / (Rsi(floor.Construction.AddedToSlab, 0) + floorEdgeRsi + 0.1m + SoilFloorRsi);
            BuildingSurfaceArea += areas.ExteriorAboveGroundArea + areas.ExteriorBelowGroundArea + areas.InteriorAboveGroundArea
                + areas.InteriorBelowGroundArea + floor.Measurements.Area;
        }

        /// <summary>Air leakage from the blower test, and the mechanical ventilation with its heat recovery and fan energy.</summary>
        private void AddAir(HouseFile house)
        {
            var infiltration = house.House.NaturalAirInfiltration;
            var specifications = house.House.Specifications;
            Volume = infiltration != null ? infiltration.Specifications.House.Volume : 0;
            if (Volume <= 0)
            {
                // No volume entered: heated floor area × 2.5 m of height.
                Volume = (specifications.HeatedFloorArea.AboveGrade + specifications.HeatedFloorArea.BelowGrade) * 2.5m;
            }
            // Natural air changes per hour ≈ air changes at 50 Pa / 20; 4 ACH50 without a test.
            var ach50 = infiltration != null && infiltration.Specifications.BlowerTest.AirChangeRate > 0 ? infiltration.Specifications.BlowerTest.AirChangeRate : 4;
            NaturalAch = ach50 / 20;
            // Air UA, W/K = 0.335 W·h/m³·K × ACH (1/h) × volume (m³).
            AirUA = AirWhPerM3K * NaturalAch * Volume;

            var ventilation = house.House.Ventilation;
            if (ventilation == null)
            {
                return;
            }
            decimal flow = 0;
            var wholeHouseSchedule = ventilation.SupplyAndExhaust.OperationSchedule as ResourceValueList;
            foreach (var fan in ventilation.WholeHouseVentilatorList.Concat(ventilation.SupplementalVentilatorList))
            {
                var schedule = fan.OperationSchedule as ResourceValueList;
                var minutes = schedule != null && schedule.Value > 0 ? schedule.Value
                    : ventilation.WholeHouseVentilatorList.Contains(fan) && wholeHouseSchedule != null ? wholeHouseSchedule.Value : 0;
                // Share of the day the fan runs.
                var run = Math.Min(minutes, 1440) / 1440;
                var hrv = fan as Hrv;
                // A heat recovery ventilator recovers Efficiency1 % of the balanced flow; the rest is lost in full.
                var balanced = hrv != null ? Math.Min(fan.SupplyFlowrate, fan.ExhaustFlowrate) : 0;
                var unbalanced = Math.Max(fan.SupplyFlowrate, fan.ExhaustFlowrate) - balanced;
                var recovery = hrv != null ? hrv.Efficiency1 / 100 : 0;
                // Ventilation UA, W/K = 1.206 W/K per L/s × flow (L/s) × share of the day × (1 - recovery).
                VentilationUA += AirWPerLsK * run * (balanced * (1 - recovery) + unbalanced);
                flow += run * (balanced + unbalanced);
                // Fan power, W: the entered power, or 1 W per L/s moved by each of its fans.
                var watts = fan.IsDefaultFanpower ? fan.SupplyFlowrate + fan.ExhaustFlowrate : fan.FanPower1;
                VentilationFanKWh += watts * 24 * run * 365 / 1000;
            }
            // Mechanical ACH = flow (L/s) × 3.6 (m³/h per L/s) / volume.
            MechanicalAch = Volume > 0 ? flow * 3.6m / Volume : 0;
        }

        /// <summary>Internal and solar gains in MJ per year; returns the summer peak solar gain in W.</summary>
        private decimal AddGains(HouseFile house)
        {
            var baseLoads = house.House.BaseLoads;
            if (baseLoads != null)
            {
                var occupancy = baseLoads.Occupancy;
                var occupants = occupancy.Adults.Occupants + occupancy.Children.Occupants + occupancy.Infants.Occupants;
                var summary = baseLoads.Summary;
                // Occupants give about 70 W each while at home (AtHome %, else 14 h a day): kWh/day = 0.07 kW × 24 h × share.
                var atHome = occupancy.Adults.AtHome > 0 ? occupancy.Adults.AtHome / 100 : 14m / 24;
                // Electricity used indoors ends as heat: kWh/day × 365 × 3.6 MJ/kWh.
                InternalGainsMJ = (summary.ElectricalAppliances + summary.Lighting + summary.OtherElectric + occupants * 0.07m * 24 * atHome) * 365 * 3.6m;
            }
            decimal peakW = 0;
            foreach (var window in house.GetComponentsByType<Window>())
            {
                var index = window.Parent is Ceiling ? 0 : DirectionIndex(window.FacingDirection);
                var code = WindowCode(window);
                var shgc = code != null && code.Shgc > 0 ? code.Shgc : TypicalShgc;
                // Solar gain = glass area (m²) × SHGC × incident solar energy (MJ/m²) or power (W/m²).
                var glass = WindowArea(window) * (1 - window.FrameAreaFraction);
                SolarGainsMJ += glass * shgc * AnnualSolar[index];
                peakW += glass * shgc * PeakSolar[index];
            }
            return peakW;
        }

        /// <summary>RSI of a construction: the user-specified value, the window code's, the library code's, else the typical one.</summary>
        private static decimal Rsi(CodeReference code, decimal typical)
        {
            if (code == null)
            {
                return typical;
            }
            if (code.RValue > 0)
            {
                return code.RValue;
            }
            var window = code.UserDefinedCodeLayers == null ? null : code.UserDefinedCodeLayers.OfType<WindowUserDefined>().FirstOrDefault();
            if (window != null && window.OverallThermalResistance.Value > 0)
            {
                return window.OverallThermalResistance.Value;
            }
            decimal known;
            return code.Code != null && LibraryRsi.TryGetValue(code.Code, out known) ? known : typical;
        }

        private static WindowUserDefined WindowCode(Window window)
        {
            var layers = window.Construction.Type == null ? null : window.Construction.Type.UserDefinedCodeLayers;
            return layers == null ? null : layers.OfType<WindowUserDefined>().FirstOrDefault();
        }

        /// <summary>Area of the window units, m²: Number × Width × Height (mm²) / 1e6.</summary>
        private static decimal WindowArea(Window window)
        {
            return window.Number * window.Measurements.Area / 1000000;
        }

        /// <summary>Area (m²) of the windows and doors set directly in a component.</summary>
        private static decimal Openings(BaseComponent parent)
        {
            return parent.Components.OfType<Window>().Sum(w => WindowArea(w)) + parent.Components.OfType<Door>().Sum(d => d.Measurements.Area);
        }

        /// <summary>The gross area less the windows and doors set in it, at least 0.</summary>
        private static decimal Net(decimal grossArea, BaseComponent component)
        {
            return Math.Max(0, grossArea - Openings(component));
        }

        private static int DirectionIndex(ResourceList direction)
        {
            int code;
            return direction != null && int.TryParse(direction.Code, out code) && code >= 1 && code <= 8 ? code : 1;
        }
    }

    /// <summary>Energy bought per fuel and end use, GJ, and the monthly PV and solar hot water figures, GJ.</summary>
    internal class EnergyUse
    {
        // PV yield in Ontario, kWh per kW installed per year.
        private const decimal PhotovoltaicKWhPerKW = 1150;
        // Mains water temperature, °C, and heat of water, MJ per L·K.
        private const decimal MainsTemperature = 10, WaterMJPerLK = 0.004186m;

        private static readonly Dictionary<string, Fuel> HeatingFuels = new Dictionary<string, Fuel>
        {
            { "1", Fuel.Electricity }, { "2", Fuel.NaturalGas }, { "3", Fuel.Oil }, { "4", Fuel.Propane },
            { "5", Fuel.Wood }, { "6", Fuel.Wood }, { "7", Fuel.Wood }, { "8", Fuel.Wood }
        };
        private static readonly Dictionary<string, Fuel> HotWaterFuels = new Dictionary<string, Fuel>
        {
            { "1", Fuel.Electricity }, { "2", Fuel.NaturalGas }, { "3", Fuel.Oil }, { "4", Fuel.Propane },
            { "5", Fuel.Wood }, { "8", Fuel.Wood }, { "9", Fuel.Wood }, { "10", Fuel.Wood }
        };

        public readonly decimal[] Heating = new decimal[5], HotWater = new decimal[5];
        public decimal LightsAndAppliancesGJ, OtherElectricGJ, CoolingGJ, VentilationGJ;
        // The main (type 1) system: heat it supplied and energy it consumed, GJ.
        public decimal PrimaryHeatSuppliedGJ, PrimaryConsumptionGJ;
        public readonly MonthlyData PhotovoltaicAvailable = new MonthlyData(), PhotovoltaicUtilized = new MonthlyData(), SolarHotWater = new MonthlyData();
        private readonly decimal[] monthlyElectricity = new decimal[12];

        public EnergyUse(HouseFile house, HouseModel model)
        {
            var baseLoads = house.House.BaseLoads;
            if (baseLoads != null)
            {
                var summary = baseLoads.Summary;
                // Base loads, GJ = kWh/day × 365; the exterior and common space loads are "other" loads.
                LightsAndAppliancesGJ = Conversions.KiloWattHoursToGigaJoules((summary.ElectricalAppliances + summary.Lighting) * 365);
                OtherElectricGJ = Conversions.KiloWattHoursToGigaJoules((summary.OtherElectric + summary.ExteriorUse + baseLoads.CommonSpaceElectricalConsumption) * 365);
            }
            VentilationGJ = Conversions.KiloWattHoursToGigaJoules(model.VentilationFanKWh);
            var heatingElectricity = AddHeating(house, model);
            AddCooling(house, model);
            AddHotWater(house);
            for (var m = 0; m < 12; m++)
            {
                monthlyElectricity[m] += (BaseloadGJ + VentilationGJ + HotWater[(int)Fuel.Electricity]) / 12
                    + (model.MonthlyLoadMJ.Sum() > 0 ? heatingElectricity * model.MonthlyLoadMJ[m] / model.MonthlyLoadMJ.Sum() : 0);
            }
            AddPhotovoltaics(house);
        }

        public decimal BaseloadGJ
        {
            get { return LightsAndAppliancesGJ + OtherElectricGJ; }
        }

        public decimal ElectricityGJ
        {
            get { return BaseloadGJ + CoolingGJ + VentilationGJ + Heating[(int)Fuel.Electricity] + HotWater[(int)Fuel.Electricity]; }
        }

        public decimal FuelGJ(Fuel fuel)
        {
            return Heating[(int)fuel] + HotWater[(int)fuel];
        }

        /// <summary>
        /// Splits the annual heating load between the heat pump, the supplementary heaters and the
        /// main (type 1) system, each by its efficiency and fuel. Returns the space heating electricity, GJ.
        /// </summary>
        private decimal AddHeating(HouseFile house, HouseModel model)
        {
            var loadGJ = model.MonthlyLoadMJ.Sum() / 1000;
            var systems = house.House.HeatingCooling;
            if (systems == null)
            {
                AddPrimary(Fuel.Electricity, loadGJ, loadGJ);
                return Heating[(int)Fuel.Electricity];
            }
            var left = loadGJ;
            var heatPump = FindHeatPump(systems.Type2);
            if (heatPump != null)
            {
                // With a load proportional to the temperature difference, a heat pump sized to r
                // times the design load meets 1 - (1 - r)² of the annual load.
                var capacity = heatPump.Specifications.OutputCapacity;
                var r = capacity.Code == "2" || model.DesignHeatLossW <= 0 ? 1 : Math.Min(1, capacity.Value * 1000 / model.DesignHeatLossW);
                var share = loadGJ * (1 - (1 - r) * (1 - r));
                var efficiency = heatPump.Specifications.HeatingEfficiency;
                var cop = efficiency.IsCop ? efficiency.Value : Conversions.HeatingSeasonalPerformanceFactor2CoefficientOfPerformanceWithUnit(efficiency.Unit, efficiency.Value);
                Add(Heating, Fuel.Electricity, share / Math.Max(cop, 1));
                left -= share;
            }
            foreach (var heater in systems.SupplementaryHeating)
            {
                // A supplementary heater runs about a quarter of the time at its capacity.
                var specifications = heater.Specifications;
                var share = model.DesignHeatLossW > 0 ? Math.Min(left, loadGJ * 0.25m * specifications.OutputCapacity.Value * 1000 / model.DesignHeatLossW) : 0;
                var fuel = HeatingFuel(heater.Equipment.EnergySource.Code);
                Add(Heating, fuel, share / Efficiency(specifications.Efficiency) + Pilot(specifications.PilotLight));
                left -= share;
            }
            var type1 = systems.Type1;
            if (type1.Baseboards != null)
            {
                AddPrimary(Fuel.Electricity, left, left / Efficiency(type1.Baseboards.Specifications.Efficiency));
            }
            else if (type1.P9 != null)
            {
                AddPrimary(HeatingFuel(type1.P9.TestData.EnergySource.Code), left, left / Efficiency(type1.P9.SpaceHeatingEfficiency));
            }
            else
            {
                var heater = (Type1Heater)type1.Furnace ?? (Type1Heater)type1.Boiler ?? type1.ComboHeatDhw;
                if (heater == null)
                {
                    AddPrimary(Fuel.Electricity, left, left);
                }
                else
                {
                    AddPrimary(HeatingFuel(heater.Equipment.EnergySource.Code), left, left / Efficiency(heater.Specifications.Efficiency) + Pilot(heater.Specifications.PilotLight));
                    if (!(heater is Boiler))
                    {
                        // The blower of an air system uses about 2 % of the heat it moves (1 % with an efficient motor).
                        Add(Heating, Fuel.Electricity, left * (type1.FansAndPump.HasEnergyEfficientMotor ? 0.01m : 0.02m));
                    }
                }
            }
            return Heating[(int)Fuel.Electricity];
        }

        /// <summary>Cooling load of the cooling-season months over the COP of the air conditioner or heat pump.</summary>
        private void AddCooling(HouseFile house, HouseModel model)
        {
            var systems = house.House.HeatingCooling;
            if (systems == null)
            {
                return;
            }
            var heatPump = FindHeatPump(systems.Type2);
            CopSeerValue rating = systems.Type2.AirConditioning != null ? systems.Type2.AirConditioning.Specifications.Efficiency
                : heatPump != null && heatPump.Equipment.Function.Code == "2" ? heatPump.Specifications.CoolingEfficiency : null;
            if (rating == null)
            {
                return;
            }
            var cop = rating.IsCop ? rating.Value : Conversions.SeasonalEnergyEfficiencyRatio2CoefficentOfPerformanceWithUnit(rating.Unit, rating.Value);
            var cdd = Climate.CoolingDegreeDays(house.ProgramInformation.Weather.HeatingDegreeDay);
            int start, end;
            var season = systems.CoolingSeason;
            var hasSeason = int.TryParse(season.Start.Code, out start) & int.TryParse(season.End.Code, out end);
            for (var m = 0; m < 12; m++)
            {
                var month = m + 1;
                var inSeason = !hasSeason || (start <= end ? month >= start && month <= end : month >= start || month <= end);
                if (!inSeason || Climate.CoolingShare[m] == 0)
                {
                    continue;
                }
                // Cooling load, MJ = UA × the month's cooling degree days × 0.0864 + half the month's
                // gains (the rest leaves through open windows at night).
                var loadMJ = model.TotalUA * cdd * Climate.CoolingShare[m] * 0.0864m + model.MonthlyGainsMJ[m] / 2;
                var electricity = loadMJ / 1000 / Math.Max(cop, 1);
                CoolingGJ += electricity;
                monthlyElectricity[m] += electricity;
            }
        }

        /// <summary>Hot water: the daily draw heated from the mains, shared between the primary and secondary systems.</summary>
        private void AddHotWater(HouseFile house)
        {
            var hotWater = house.GetComponentsByType<HotWater>().FirstOrDefault();
            var baseLoads = house.House.BaseLoads;
            if (hotWater == null || baseLoads == null)
            {
                return;
            }
            var litresPerDay = baseLoads.Summary.HotWaterLoad;
            var temperature = baseLoads.WaterUsage.Temperature > 0 ? baseLoads.WaterUsage.Temperature : 55;
            // Load, GJ = L/day × 365 × 0.004186 MJ/L·K × (delivery - mains temperature) / 1000.
            var loadGJ = litresPerDay * 365 * WaterMJPerLK * (temperature - MainsTemperature) / 1000;
            foreach (var system in new[] { hotWater.Primary, hotWater.Secondary }.Where(s => s != null))
            {
                var share = loadGJ * system.Fraction;
                if (system.HasDrainWaterHeatRecovery && system.DrainWaterHeatRecovery != null)
                {
                    // Showers are about 40 % of the hot water; the unit recovers its effectiveness of that.
                    share *= 1 - 0.4m * system.DrainWaterHeatRecovery.Effectiveness / 100;
                }
                if (system.EnergySource.Code == "6")
                {
                    for (var m = 0; m < 12; m++)
                    {
                        SolarHotWater[m] += share * Climate.SolarShare[m];
                    }
                    continue;
                }
                var fuel = HotWaterFuel(system.EnergySource.Code);
                if (fuel == Fuel.None)
                {
                    continue;
                }
                var rating = system.EnergyFactor;
                decimal consumption;
                var heatPumpTank = fuel == Fuel.Electricity && (system.TankType.Code == "4" || system.TankType.Code == "5" || system.TankType.Code == "6");
                if (heatPumpTank && system.HeatPumpCoefficient > 0)
                {
                    consumption = share / system.HeatPumpCoefficient;
                }
                else if (rating.Code == "3")
                {
                    // Thermal efficiency (%) plus the standby loss: W × 8760 h, or %/h of the stored heat.
                    var storedGJ = system.TankVolume.Value * WaterMJPerLK * (temperature - MainsTemperature) / 1000;
                    var standbyGJ = rating.StandbyHeatLossMode == 0 ? Conversions.KiloWattHoursToGigaJoules(rating.StandbyHeatLoss * 8760 / 1000)
                        : storedGJ * rating.StandbyHeatLoss / 100 * 8760;
                    consumption = share / Efficiency(rating.ThermalEfficiency) + standbyGJ;
                }
                else
                {
                    // Energy factor: the share of the energy bought that reaches the tap.
                    var factor = rating.Value > 0 ? rating.Value : fuel == Fuel.Electricity ? 0.9m : 0.6m;
                    consumption = share / factor;
                }
                Add(HotWater, fuel, consumption + Pilot(system.PilotEnergy));
            }
        }

        /// <summary>PV available from the installed capacity, and the part the house uses each month.</summary>
        private void AddPhotovoltaics(HouseFile house)
        {
            var generation = house.GetComponentsByType<Generation>().FirstOrDefault();
            var capacity = generation != null && generation.PhotovoltaicCapacity.HasValue ? generation.PhotovoltaicCapacity.Value : 0;
            for (var m = 0; m < 12; m++)
            {
                // PV, GJ = kW × 1150 kWh/kW per year × the month's share.
                PhotovoltaicAvailable[m] = Conversions.KiloWattHoursToGigaJoules(capacity * PhotovoltaicKWhPerKW * Climate.SolarShare[m]);
                PhotovoltaicUtilized[m] = Math.Min(PhotovoltaicAvailable[m], monthlyElectricity[m]);
            }
        }

        private static HeatPump FindHeatPump(Type2Systems type2)
        {
            return type2.AirHeatPump ?? type2.WaterHeatPump ?? type2.GroundHeatPump;
        }

        private void AddPrimary(Fuel fuel, decimal suppliedGJ, decimal consumedGJ)
        {
            PrimaryHeatSuppliedGJ = suppliedGJ;
            PrimaryConsumptionGJ = consumedGJ;
            Add(Heating, fuel, consumedGJ);
        }

        private static void Add(decimal[] use, Fuel fuel, decimal gigaJoules)
        {
            if (fuel != Fuel.None)
            {
                use[(int)fuel] += gigaJoules;
            }
        }

        /// <summary>An efficiency in percent as a fraction; 100 % when none is given.</summary>
        private static decimal Efficiency(decimal percent)
        {
            return percent > 0 ? percent / 100 : 1;
        }

        /// <summary>Pilot light, GJ per year = MJ/day × 365 / 1000.</summary>
        private static decimal Pilot(decimal megaJoulesPerDay)
        {
            return megaJoulesPerDay * 365 / 1000;
        }

        /// <summary>Heating energy source codes: "1" electricity, "2" natural gas, "3" oil, "4" propane, "5" to "8" wood; others electricity.</summary>
        private static Fuel HeatingFuel(string code)
        {
            Fuel fuel;
            return code != null && HeatingFuels.TryGetValue(code, out fuel) ? fuel : Fuel.Electricity;
        }

        /// <summary>Hot water energy source codes (<see cref="DhwEnergySources"/>): as heating up to "5", "8" to "10" wood; "6" solar and "7" none buy nothing.</summary>
        private static Fuel HotWaterFuel(string code)
        {
            Fuel fuel;
            return code != null && HotWaterFuels.TryGetValue(code, out fuel) ? fuel : Fuel.None;
        }
    }

    internal enum Fuel
    {
        Electricity,
        NaturalGas,
        Oil,
        Propane,
        Wood,
        None
    }

    /// <summary>Climate figures derived from the heating degree days (°C·day below 18 °C) of the weather station.</summary>
    internal static class Climate
    {
        /// <summary>Share of the annual heating degree days in each month, January to December (an Ontario pattern).</summary>
        public static readonly decimal[] HeatingShare = { 0.18m, 0.16m, 0.14m, 0.085m, 0.04m, 0.01m, 0m, 0.005m, 0.025m, 0.07m, 0.115m, 0.17m };

        /// <summary>Share of the annual cooling degree days in each month.</summary>
        public static readonly decimal[] CoolingShare = { 0m, 0m, 0m, 0m, 0.05m, 0.2m, 0.4m, 0.3m, 0.05m, 0m, 0m, 0m };

        /// <summary>Share of the annual solar energy in each month (for PV and solar hot water).</summary>
        public static readonly decimal[] SolarShare = { 0.04m, 0.06m, 0.09m, 0.1m, 0.12m, 0.12m, 0.13m, 0.11m, 0.09m, 0.07m, 0.04m, 0.03m };

        /// <summary>Heating design temperature, °C: about -19 °C at 3500 and -28 °C at 5000 degree days.</summary>
        public static decimal HeatingDesign(decimal hdd)
        {
            return 2 - 0.006m * hdd;
        }

        /// <summary>Cooling design temperature, °C: about 30.5 °C at 3500 and 28 °C at 6000 degree days.</summary>
        public static decimal CoolingDesign(decimal hdd)
        {
            return 34 - 0.001m * hdd;
        }

        /// <summary>Cooling degree days above 18 °C: colder places have fewer (350 at 3500 HDD, 120 at 5800 HDD).</summary>
        public static decimal CoolingDegreeDays(decimal hdd)
        {
            return Math.Max(0, 700 - 0.1m * hdd);
        }
    }
}

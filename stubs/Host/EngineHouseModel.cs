// Stand-in for the host program's simulation engine (not available here): the heat-loss part of
// the degree-day model (envelope, air leakage and ventilation, gains, monthly loads, design loads).
using System;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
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
        // Soil between a buried wall and outside air (about 1 m at 1 W/m·K), and the longer path under a floor.
        private const decimal SoilWallRsi = 1.0m, SoilFloorRsi = 2.0m;
        // Air: 1.2 kg/m³ × 1005 J/kg·K = 1206 J/m³·K, i.e. 0.335 W·h/m³·K, or 1.206 W/K per L/s.
        private const decimal AirWhPerM3K = 0.335m, AirWPerLsK = 1.206m;
        // 1 W for a day is 0.0864 MJ.
        private const decimal MJPerWattDay = 0.0864m;

        // RSI of the library codes the plug-in's own rules write, as those rules give them.
        private static readonly System.Collections.Generic.Dictionary<string, decimal> LibraryRsi =
            new System.Collections.Generic.Dictionary<string, decimal> { { "2403d01000", 10.36m }, { "2403801000", 8.35m } };

        // Annual solar energy on a surface (MJ/m²) and its summer peak (W/m²), by window direction
        // code ("1" south ... "5" north ... "8" south-west); index 0 is a horizontal skylight.
        private static readonly decimal[] AnnualSolar = { 4300, 3200, 2800, 2300, 1600, 1300, 1600, 2300, 2800 };
        private static readonly decimal[] PeakSolar = { 850, 300, 450, 600, 450, 120, 450, 600, 450 };

        public decimal EnvelopeUA, AirUA, VentilationUA, Volume, NaturalAch, MechanicalAch, VentilationFanKWh;
        public decimal MainWallsGrossArea, BasementHeaderArea, CrawlspaceHeaderArea, BuildingSurfaceArea;
        public decimal IndoorTemperature, DesignHeatLossW, DesignHeatGainW, UtilizedSolarMJ, InternalGainsMJ, SolarGainsMJ;
        public readonly decimal[] MonthlyLossMJ = new decimal[12], MonthlyGainsMJ = new decimal[12], MonthlyLoadMJ = new decimal[12];

        public decimal TotalUA
        {
            get { return EnvelopeUA + AirUA + VentilationUA; }
        }

        public HouseModel(HouseFile house)
        {
            var hdd = house.ProgramInformation.Weather.HeatingDegreeDay;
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
                EnvelopeUA += Net(ceiling.Measurements.Area, ceiling) / Rsi(ceiling.Construction.CeilingType, TypicalCeilingRsi);
                BuildingSurfaceArea += ceiling.Measurements.Area;
            }
            foreach (var wall in house.GetComponentsByType<Wall>())
            {
                // A wall on an enclosed unheated space (garage) sees about half the temperature difference.
                EnvelopeUA += Net(wall.Measurements.Area, wall) / Rsi(wall.Construction.Type, TypicalWallRsi) * (wall.AdjacentEnclosedSpace ? 0.5m : 1);
                MainWallsGrossArea += wall.Measurements.Area;
            }
            foreach (var floor in house.GetComponentsByType<Floor>())
            {
                EnvelopeUA += floor.Measurements.Area / Rsi(floor.Construction.Type, TypicalFloorRsi);
                BuildingSurfaceArea += floor.Measurements.Area;
            }
            foreach (var header in house.GetComponentsByType<FloorHeader>())
            {
                EnvelopeUA += header.Measurements.Area / Rsi(header.Construction.Type, TypicalHeaderRsi);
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
                EnvelopeUA += WindowArea(window) / Rsi(window.Construction.Type, TypicalWindowRsi);
            }
            foreach (var door in house.GetComponentsByType<Door>())
            {
                var rsi = door.Construction.Type != null && door.Construction.Type.Value > 0 ? door.Construction.Type.Value : TypicalDoorRsi;
                EnvelopeUA += Net(door.Measurements.Area, door) / rsi * (door.AdjacentEnclosedSpace ? 0.5m : 1);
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
                EnvelopeUA += concreteNet / wallRsi + areas.ExteriorBelowGroundArea / (wallRsi + SoilWallRsi);
            }
            EnvelopeUA += ponyNet / ponyRsi;
            // Floor, W/K = area / (slab insulation + edge insulation + concrete 0.1 + soil path).
            var floor = foundation.Floor;
            EnvelopeUA += floor.Measurements.Area / (Rsi(floor.Construction.AddedToSlab, 0) + floorEdgeRsi + 0.1m + SoilFloorRsi);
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
                // Electricity used indoors ends as heat: kWh/day × 365 × 3.6 MJ/kWh; occupants give
                // about 70 W each for the 14 h a day they are home: 0.98 kWh/day.
                InternalGainsMJ = (summary.ElectricalAppliances + summary.Lighting + summary.OtherElectric + occupants * 0.98m) * 365 * 3.6m;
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
}

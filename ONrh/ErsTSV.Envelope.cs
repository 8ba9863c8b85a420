using System;
using System.Collections.Generic;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Export fields of the envelope: window and door counts, foundation and floor areas.
    /// </summary>
    public partial class ErsTSV
    {
        /// <summary>
        /// Area (m²) of the windows, each unit counted Number times. Window areas are kept in mm².
        /// </summary>
        private decimal GetWindowsArea(List<Window> WindowLST)
        {
            return WindowLST.Sum(w => w.Number * w.Measurements.Area / 1000000);
        }

        /// <summary>
        /// Area (m²) of the doors.
        /// </summary>
        private decimal GetDoorsArea(List<Door> DoorLST)
        {
            return DoorLST.Sum(d => d.Measurements.Area);
        }

        /// <summary>
        /// Windows with a U-value of 1.05 W/m²·K or less.
        /// </summary>
        private int GetNUMWIN105(List<Window> WindowLST)
        {
            return WindowLST.Where(w => GetWindowUValue(w) > 0 && GetWindowUValue(w) <= 1.05M).Sum(w => w.Number);
        }

        /// <summary>
        /// Windows with a U-value above 1.05 and up to 1.22 W/m²·K; the better ones are counted
        /// by GetNUMWIN105 only, so no window counts twice.
        /// </summary>
        private int GetNUMWIN122(List<Window> WindowLST)
        {
            return WindowLST.Where(w => GetWindowUValue(w) > 1.05M && GetWindowUValue(w) <= 1.22M).Sum(w => w.Number);
        }

        /// <summary>
        /// Windows with an energy rating of 40 or more.
        /// </summary>
        private int GetER40plus(List<Window> WindowLST)
        {
            return WindowLST.Where(w => GetWindowEnergyRating(w) >= 40).Sum(w => w.Number);
        }

        /// <summary>
        /// Windows with an energy rating of 34 to 39.
        /// </summary>
        private int GetER34to39(List<Window> WindowLST)
        {
            return WindowLST.Where(w => GetWindowEnergyRating(w) >= 34 && GetWindowEnergyRating(w) < 40).Sum(w => w.Number);
        }

        /// <summary>
        /// Whole-window U-value (W/m²·K) from the RSI of the window's user-defined code, or of a
        /// user-specified construction; 0 when the code carries no RSI here (a library code).
        /// </summary>
        private decimal GetWindowUValue(Window window)
        {
            WindowUserDefined code = GetWindowUserDefinedCode(window);
            decimal rsi = code != null ? code.OverallThermalResistance.Value : (window.Construction.Type == null ? 0 : window.Construction.Type.RValue);
            return rsi > 0 ? 1 / rsi : 0;
        }

        /// <summary>
        /// Energy rating of the window by CSA A440.2, 57.76 x SHGC - 21.90 x U + 40, rounded to a
        /// whole number (the air leakage term is left out: the house holds no leakage figure);
        /// null without a user-defined code, whose SHGC it needs. Example: SHGC 0.45, RSI 0.7
        /// gives 26.0 - 31.3 + 40 = 35.
        /// </summary>
        private decimal? GetWindowEnergyRating(Window window)
        {
            WindowUserDefined code = GetWindowUserDefinedCode(window);
            if (code == null || code.OverallThermalResistance.Value <= 0)
            {
                return null;
            }
            return Math.Round(57.76M * code.Shgc - 21.90M / code.OverallThermalResistance.Value + 40, 0, MidpointRounding.AwayFromZero);
        }

        private WindowUserDefined GetWindowUserDefinedCode(Window window)
        {
            if (window.Construction.Type == null || window.Construction.Type.UserDefinedCodeLayers == null)
            {
                return null;
            }
            return window.Construction.Type.UserDefinedCodeLayers.OfType<WindowUserDefined>().FirstOrDefault();
        }

        /// <summary>
        /// ENERGY STAR doors of the base house.
        /// </summary>
        private int NUMDOORESTAR()
        {
            return DoorBaseList.Count(d => d.Construction.EnergyStar);
        }

        /// <summary>
        /// ENERGY STAR doors of the house with every upgrade; the base count when there is no
        /// upgraded house.
        /// </summary>
        private int UGRNUMDOORESTAR()
        {
            if (socUpgradeHouse != null)
            {
                return socUpgradeHouse.GetComponentsByType<Door>().Count(d => d.Construction.EnergyStar);
            }
            return NUMDOORESTAR();
        }

        /// <summary>
        /// Area (m²) of the pony wall on top of a basement wall: its height along the floor
        /// perimeter; 0 without a pony wall.
        /// </summary>
        private decimal GetBasementPonyWallArea(Basement basement)
        {
            if (!basement.Wall.HasPonyWall)
            {
                return 0;
            }
            return basement.Wall.Measurements.PonyWallHeight * basement.Floor.Measurements.Perimeter;
        }

        /// <summary>
        /// Area (m²) of the framed walls of a walkout above its concrete, 0 without a pony wall.
        /// The strips are the ones the program's precheck compares with the windows and doors of
        /// the walkout, so both read the same area.
        /// </summary>
        private decimal GetWalkoutPonyWallArea(Walkout walkout)
        {
            decimal ponyWallArea = 0;
            WalkoutMeasurements measurement = walkout.Measurements;
            if (!walkout.Wall.HasPonyWall)
            {
                return 0;
            }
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
            return ponyWallArea;
        }

        /// <summary>
        /// True when a basement or walkout of the base house has a pony wall.
        /// </summary>
        private bool PonyWallExists()
        {
            return GetComponentList<Basement>(FoundationBaseList).Any(b => b.Wall.HasPonyWall)
                || GetComponentList<Walkout>(FoundationBaseList).Any(w => w.Wall.HasPonyWall);
        }

        /// <summary>
        /// Area (m²) of a foundation floor.
        /// </summary>
        private decimal GetFloorArea(FoundationFloor Floor)
        {
            return Floor.Measurements.Area;
        }

        /// <summary>
        /// Floor area (m²) of the basements of the base house.
        /// </summary>
        private decimal BasementFloorAr()
        {
            return GetComponentList<Basement>(FoundationBaseList).Sum(b => GetFloorArea(b.Floor));
        }

        /// <summary>
        /// Floor area (m²) of the walkouts of the base house: length L1 by width L2, the rectangle
        /// whose perimeter their walls run along.
        /// </summary>
        private decimal WalkoutFloorAr()
        {
            return GetComponentList<Walkout>(FoundationBaseList).Sum(w => w.Measurements.L1 * w.Measurements.L2);
        }

        /// <summary>
        /// Ground area (m²) the base house stands on: the floor areas of all its foundations.
        /// </summary>
        private decimal Footprint()
        {
            return BasementFloorAr() + WalkoutFloorAr() + CrawlSpFloorAr() + SlabFloorArea();
        }

        /// <summary>
        /// Heated floor area (m²) of the dwelling, above and below grade.
        /// </summary>
        private decimal FloorArea()
        {
            return socHouse.House.Specifications.HeatedFloorArea.AboveGrade + socHouse.House.Specifications.HeatedFloorArea.BelowGrade;
        }

        /// <summary>
        /// Heated floor area (m²) the energy intensities are given per: the dwelling's plus the
        /// common spaces a multi-unit building shares.
        /// </summary>
        private decimal HeatedFloorArea()
        {
            return FloorArea() + socHouse.House.Specifications.HeatedFloorArea.CommonSpace;
        }

        /// <summary>
        /// Total insulated crawl space wall area (m²) of the base house.
        /// </summary>
        private decimal TOTCSIA()
        {
            return CrawlspaceBaseList.Sum(c => GetCrawlspaceInsulatedArea(c));
        }

        /// <summary>
        /// Insulated wall area (m²) of the base house's largest insulated crawl space.
        /// </summary>
        private decimal LARGESTCSIA()
        {
            return CrawlspaceBaseList.Count > 0 ? CrawlspaceBaseList.Max(c => GetCrawlspaceInsulatedArea(c)) : 0;
        }

        /// <summary>
        /// Wall area (m²), above and below grade, of a crawl space whose wall construction is
        /// insulated (gives an RSI); 0 otherwise.
        /// </summary>
        private decimal GetCrawlspaceInsulatedArea(Crawlspace crawlspace)
        {
            if (crawlspace.Wall.Construction.Type.EffectiveRsiValue(decimal.Zero) <= 0)
            {
                return 0;
            }
            ExposedSurfaces summary = crawlspace.UpdateSummary();
            return summary.ExteriorAboveGroundArea + summary.InteriorAboveGroundArea + summary.ExteriorBelowGroundArea + summary.InteriorBelowGroundArea;
        }
    }
}

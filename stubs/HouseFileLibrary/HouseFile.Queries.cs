// Stand-in for the host program's house model library (not available here): the envelope queries of a house file (insulations, definitions, types, areas).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FloorHeaderComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    /// <summary>
    /// Each query lists, in house order and without repeats, one entry per component of its kind,
    /// joined by ";", and is empty when the house has none. An insulation entry is its RSI with two
    /// decimals for a user-specified construction, else its library code, else the name of its
    /// user-defined code.
    /// </summary>
    public partial class HouseFile
    {
        private const string Separator = ";";

        /// <summary>The insulation of the above-grade walls.</summary>
        public string GetWallNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<Wall>().Select(w => DescribeInsulation(w.Construction.Type)));
        }

        /// <summary>The insulation of the cathedral and flat ceilings.</summary>
        public string GetCeilingFlatNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<Ceiling>().Where(IsFlatCeiling).Select(c => DescribeInsulation(c.Construction.CeilingType)));
        }

        /// <summary>The insulation of the ceilings below an attic (gable, hip, scissor).</summary>
        public string GetCeilingNonFlatNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<Ceiling>().Where(c => !IsFlatCeiling(c)).Select(c => DescribeInsulation(c.Construction.CeilingType)));
        }

        /// <summary>The insulation of the exposed floors.</summary>
        public string GetFloorNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<Floor>().Select(f => DescribeInsulation(f.Construction.Type)));
        }

        /// <summary>The total area of the exposed floors in m², two decimals; empty with no exposed floor.</summary>
        public string GetExposedFloorArea()
        {
            List<Floor> floors = GetComponentsByType<Floor>();
            if (floors.Count == 0)
            {
                return string.Empty;
            }
            return floors.Sum(f => f.Measurements.Area).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>The insulation of the floor headers on basements and walkouts.</summary>
        public string GetFoundationFloorHeaderNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<FloorHeader>().Where(h => h.Parent is Basement || h.Parent is Walkout)
                .Select(h => DescribeInsulation(h.Construction.Type)));
        }

        /// <summary>The insulation of the floor headers on crawlspaces.</summary>
        public string GetCrawlspaceHeaderNominalInsulations()
        {
            return JoinDistinct(GetComponentsByType<FloorHeader>().Where(h => h.Parent is Crawlspace)
                .Select(h => DescribeInsulation(h.Construction.Type)));
        }

        /// <summary>The kinds of foundation in the house: Basement, Walkout, Crawlspace, Slab.</summary>
        public string GetFoundationTypes()
        {
            return JoinDistinct(GetComponentsByType<Foundation>().Select(f => f.GetType().Name));
        }

        /// <summary>The kinds of ceiling in the house, by their English names.</summary>
        public string GetCeilingTypes()
        {
            return JoinDistinct(GetComponentsByType<Ceiling>().Select(c => c.Construction.Type == null ? null : c.Construction.Type.English));
        }

        /// <summary>
        /// The wall insulation of each foundation: the interior added insulation of basements and
        /// walkouts, the wall construction of crawlspaces, the insulation added to slabs.
        /// </summary>
        public string GetFoundationDefinitions()
        {
            var definitions = new List<string>();
            foreach (Foundation foundation in GetComponentsByType<Foundation>())
            {
                if (foundation is Basement)
                {
                    FoundationWallConstruction construction = ((Basement)foundation).Wall.Construction;
                    definitions.Add(construction == null ? null : DescribeInsulation(construction.InteriorAddedInsulation));
                }
                else if (foundation is Walkout)
                {
                    FoundationWallConstruction construction = ((Walkout)foundation).Wall.Construction;
                    definitions.Add(construction == null ? null : DescribeInsulation(construction.InteriorAddedInsulation));
                }
                else if (foundation is Crawlspace)
                {
                    CrawlspaceWallConstruction construction = ((Crawlspace)foundation).Wall.Construction;
                    definitions.Add(construction == null ? null : DescribeInsulation(construction.Type));
                }
                else if (foundation is Slab)
                {
                    definitions.Add(DescribeInsulation(foundation.Floor.Construction.AddedToSlab));
                }
            }
            return JoinDistinct(definitions);
        }

        /// <summary>The exterior added insulation of the basement and walkout walls.</summary>
        public string GetExteriorFoundationInsulations()
        {
            var walls = GetComponentsByType<Basement>().Select(b => (FoundationWall)b.Wall)
                .Concat(GetComponentsByType<Walkout>().Select(w => w.Wall));
            return JoinDistinct(walls.Where(w => w.Construction != null).Select(w => DescribeInsulation(w.Construction.ExteriorAddedInsulation)));
        }

        private static bool IsFlatCeiling(Ceiling ceiling)
        {
            return ceiling.Construction.Type == CeilingTypes.Cathedral || ceiling.Construction.Type == CeilingTypes.Flat;
        }

        private static string JoinDistinct(IEnumerable<string> entries)
        {
            return string.Join(Separator, entries.Where(e => !string.IsNullOrEmpty(e)).Distinct());
        }

        private static string FormatRsi(decimal rsi)
        {
            return rsi.ToString("0.00", CultureInfo.InvariantCulture);
        }

        private static string DescribeInsulation(CodeReference code)
        {
            if (code == null)
            {
                return null;
            }
            if (code.RValue > 0)
            {
                return FormatRsi(code.RValue);
            }
            if (!string.IsNullOrEmpty(code.Code))
            {
                return code.Code;
            }
            return code.UserDefinedCodeLayers != null && code.UserDefinedCodeLayers.Count > 0 ? code.Text : null;
        }

        /// <summary>A library code, else the effective RSI of the sections, else the name of the user-defined code.</summary>
        private static string DescribeInsulation(CodeDescriptionAndComposite insulation)
        {
            if (!string.IsNullOrEmpty(insulation.Code))
            {
                return insulation.Code;
            }
            if (insulation.Composite.Count > 0)
            {
                return FormatRsi(insulation.EffectiveRsiValue(0));
            }
            return string.IsNullOrEmpty(insulation.IdRef) ? null : insulation.Description;
        }
    }
}

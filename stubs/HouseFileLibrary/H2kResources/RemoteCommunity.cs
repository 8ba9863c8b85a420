// Stand-in for the host program's house model library (not available here): the remote
// communities of each province and territory (places off the main electricity grid or without
// year-round road access), offered in the options screen.
using System.Collections.Generic;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public static class RemoteCommunity
    {
        /// <summary>Community names (alphabetical) per province or territory code, west to east, then north.</summary>
        private static readonly KeyValuePair<string, string[]>[] communities = new[]
        {
            Entry("BC", new[] { "Anahim Lake", "Atlin", "Bella Coola", "Dease Lake", "Hartley Bay", "Masset", "Telegraph Creek", "Toad River" }),
            Entry("AB", new[] { "Fort Chipewyan", "Fox Lake", "Garden River" }),
            Entry("SK", new[] { "Camsell Portage", "Fond du Lac", "Stony Rapids", "Uranium City", "Wollaston Lake" }),
            Entry("MB", new[] { "Brochet", "Garden Hill", "Lac Brochet", "Oxford House", "Shamattawa", "Tadoule Lake" }),
            Entry("ON", new[] { "Attawapiskat", "Fort Albany", "Fort Severn", "Kashechewan", "Peawanuck", "Pikangikum", "Sandy Lake", "Webequie" }),
            Entry("QC", new[] { "Îles-de-la-Madeleine", "Inukjuak", "Kuujjuaq", "Kuujjuarapik", "Opitciwan", "Port-Menier", "Salluit" }),
            Entry("NB", new string[0]),
            Entry("NS", new string[0]),
            Entry("PE", new string[0]),
            Entry("NL", new[] { "Black Tickle", "Cartwright", "François", "Grey River", "Hopedale", "Makkovik", "McCallum", "Nain", "Postville", "Ramea", "Rigolet" }),
            Entry("YT", new[] { "Beaver Creek", "Burwash Landing", "Destruction Bay", "Old Crow", "Watson Lake" }),
            Entry("NT", new[] { "Aklavik", "Colville Lake", "Fort Good Hope", "Inuvik", "Paulatuk", "Sachs Harbour", "Tuktoyaktuk", "Ulukhaktok" }),
            Entry("NU", new[] { "Arviat", "Baker Lake", "Cambridge Bay", "Grise Fiord", "Igloolik", "Iqaluit", "Kinngait", "Kugluktuk", "Pangnirtung", "Pond Inlet", "Rankin Inlet", "Resolute" })
        };

        /// <summary>The remote communities of one province or territory (a new array; empty where there are none).</summary>
        public static string[] CERRCByProvinceOrTerritory(ProvinceOrTerritory provinceOrTerritory)
        {
            return communities.Where(entry => entry.Key == provinceOrTerritory.Code).SelectMany(entry => entry.Value).ToArray();
        }

        /// <summary>Every remote community of Canada, grouped by province and territory from west to east, then north.</summary>
        public static string[] CERRCAll()
        {
            return communities.SelectMany(entry => entry.Value).ToArray();
        }

        private static KeyValuePair<string, string[]> Entry(string code, string[] names)
        {
            return new KeyValuePair<string, string[]>(code, names);
        }
    }
}

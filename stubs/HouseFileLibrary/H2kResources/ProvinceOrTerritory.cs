// Stand-in for the host program's house model library (not available here): the code list of
// Canada's provinces and territories, looked up by their English or French name.
using System;
using System.Linq;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

// The class sits in the library's root namespace: the options screen names it with only that
// namespace imported.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    /// <summary>A province or territory; Code is its two-letter postal abbreviation ("ON", "QC", ...).</summary>
    public class ProvinceOrTerritory : ResourceList
    {
        private static readonly string[,] all = new string[,]
        {
            { "BC", "British Columbia", "Colombie-Britannique" },
            { "AB", "Alberta", "Alberta" },
            { "SK", "Saskatchewan", "Saskatchewan" },
            { "MB", "Manitoba", "Manitoba" },
            { "ON", "Ontario", "Ontario" },
            { "QC", "Quebec", "Québec" },
            { "NB", "New Brunswick", "Nouveau-Brunswick" },
            { "NS", "Nova Scotia", "Nouvelle-Écosse" },
            { "PE", "Prince Edward Island", "Île-du-Prince-Édouard" },
            { "NL", "Newfoundland and Labrador", "Terre-Neuve-et-Labrador" },
            { "YT", "Yukon", "Yukon" },
            { "NT", "Northwest Territories", "Territoires du Nord-Ouest" },
            { "NU", "Nunavut", "Nunavut" }
        };

        public ProvinceOrTerritory()
        {
        }

        private ProvinceOrTerritory(string code, string english, string french)
            : base(code, english, french)
        {
        }

        /// <summary>True when name is the English or French name of a province or territory (case ignored).</summary>
        public static bool IsValidName(string name)
        {
            return IndexOfName(name) >= 0;
        }

        /// <summary>The province or territory with this English or French name (case ignored), or null.</summary>
        public static ProvinceOrTerritory GetByName(string name)
        {
            int i = IndexOfName(name);
            return i < 0 ? null : new ProvinceOrTerritory(all[i, 0], all[i, 1], all[i, 2]);
        }

        private static int IndexOfName(string name)
        {
            return Enumerable.Range(0, all.GetLength(0))
                .Where(i => string.Equals(all[i, 1], name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(all[i, 2], name, StringComparison.OrdinalIgnoreCase))
                .DefaultIfEmpty(-1)
                .First();
        }
    }
}

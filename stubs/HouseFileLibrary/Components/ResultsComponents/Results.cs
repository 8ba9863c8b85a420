// Stand-in for the host program's house model library (not available here): one set of simulation
// results for a house (the base house, all upgrades, or one upgrade), filled by the host's engine.
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public partial class Results
    {
        /// <summary>Code of the house variant the results belong to ("SOC", "HOC", "ROC", "Reference",
        /// "UserHouse", "ON...", ...). Null while no simulation filled the set.</summary>
        public string HouseCode { get; set; }

        /// <summary>Name of the result set shown in the results lists.</summary>
        public Labels Labels { get; set; } = new Labels();

        [XmlIgnore]
        public ResultsType Type { get; set; } = ResultsType.Base;

        /// <summary>The name of Type ("Base", "AllUpgrades", "EachUpgrade"): the form saved in the house file.</summary>
        [XmlElement("Type")]
        public string TypeXml
        {
            get { return (string)Type; }
            set { Type = new ResultsType(value); }
        }

        /// <summary>For an EachUpgrade set: the category whose upgrades alone were applied to the house.
        /// Null for the Base and AllUpgrades sets.</summary>
        public UpgradeCategories? UpgradeCategory { get; set; }

        public AnnualResults Annual { get; set; } = new AnnualResults();

        public MonthlyResults Monthly { get; set; } = new MonthlyResults();

        public OtherResults Other { get; set; } = new OtherResults();
    }

    /// <summary>Which run a result set comes from. Compared by name; converts to its name.</summary>
    public sealed class ResultsType
    {
        public static readonly ResultsType Base = new ResultsType("Base");
        public static readonly ResultsType AllUpgrades = new ResultsType("AllUpgrades");
        public static readonly ResultsType EachUpgrade = new ResultsType("EachUpgrade");

        private readonly string name;

        internal ResultsType(string name)
        {
            this.name = name;
        }

        public static explicit operator string(ResultsType type)
        {
            return ReferenceEquals(type, null) ? null : type.name;
        }

        public static bool operator ==(ResultsType left, ResultsType right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(ResultsType left, ResultsType right)
        {
            return !Equals(left, right);
        }

        public override bool Equals(object obj)
        {
            return obj is ResultsType other && other.name == name;
        }

        public override int GetHashCode()
        {
            return name == null ? 0 : name.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// The upgrade categories an EachUpgrade run simulates one by one: each applies every upgrade
    /// component of its kind.
    /// </summary>
    public enum UpgradeCategories
    {
        /// <summary>Attic ceilings (every ceiling that is neither cathedral nor flat).</summary>
        Ceilings,
        /// <summary>Cathedral and flat ceilings.</summary>
        CeilingsCathedralFlat,
        /// <summary>Main walls and their floor headers.</summary>
        Walls,
        /// <summary>Basements, walkouts, crawl spaces and slabs.</summary>
        Foundation,
        Windows,
        Doors,
        ExposedFloors,
        /// <summary>Natural air infiltration (air tightness).</summary>
        AirTightness,
        /// <summary>Heating systems (main, heat pump heating, supplementary).</summary>
        Heating,
        /// <summary>Air conditioning and heat pump cooling.</summary>
        Cooling,
        HotWater,
        Ventilation,
        /// <summary>On-site generation (photovoltaic, wind).</summary>
        Generation
    }
}

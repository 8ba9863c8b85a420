// Stand-in for the host program's house model library (not available here): one set of simulation
// results for a house (the base house, all upgrades, or one upgrade), filled by the host's engine.
namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents
{
    public partial class Results
    {
        public ResultsType Type { get; set; }
    }

    public enum ResultsType
    {
        Base,
        AllUpgrades,
        EachUpgrade
    }
}

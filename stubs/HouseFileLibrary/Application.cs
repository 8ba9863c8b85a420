// Stand-in for the host program's house model library (not available here): which program wrote
// the file and how the host is to simulate it.
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public class Application
    {
        public string Name { get; set; } = "VELVARIX";

        public HouseFileVersion Version { get; set; } = new HouseFileVersion(new Version(1, 0));

        public SimulationSettings SimulationSettings { get; set; } = new SimulationSettings();
    }

    /// <summary>What the host simulates: the base house, the house with all upgrades, each upgrade alone.</summary>
    public class SimulationSettings
    {
        public bool Base { get; set; } = true;
        public bool AllUpgrades { get; set; }
        public bool EachUpgrade { get; set; }

        public SimulationSettings()
        {
        }

        public SimulationSettings(bool simulateBase, bool simulateAllUpgrades, bool simulateEachUpgrade)
        {
            Base = simulateBase;
            AllUpgrades = simulateAllUpgrades;
            EachUpgrade = simulateEachUpgrade;
        }
    }
}

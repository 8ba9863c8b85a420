using System.Collections.Generic;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.CeilingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.DoorComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.FoundationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.NaturalAirInfiltrationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.TemperaturesComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WallComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// The state the export helpers share: the houses, their result sets and their component lists,
    /// all filled by PopulateFromH2K before any field is calculated.
    /// </summary>
    public partial class ErsTSV
    {
        /// <summary>The program that runs the export: its options, version and name. OnProgram sets it.</summary>
        internal OnProgram ersProgram;

        private ErsOptions options;
        private ErsResults ErsRes = new ErsResults();

        // The rated (as-is) house, the same house with every upgrade applied (null without
        // upgrades), and the household, reduced operating condition and ERS reference houses.
        private HouseFile socHouse;
        private HouseFile socUpgradeHouse;
        private HouseFile hocHouse;
        private HouseFile rocHouse;
        private HouseFile Reference;

        // Result sets of the rated house: base, all upgrades, and each upgrade category alone.
        private Results socResultBase;
        private Results socResultUpgrade;
        private Results socResultCeilings;
        private Results socResultCeilingsCathedralFlat;
        private Results socResultWalls;
        private Results socResultFoundation;
        private Results socResultWindows;
        private Results socResultDoors;
        private Results socResultExposedFloors;
        private Results socResultAirTightness;
        private Results socResultHeating;
        private Results socResultCooling;
        private Results socResultHotWater;
        private Results socResultVentilation;
        private Results socResultGeneration;

        // The same sets for the house with household operating conditions.
        private Results hocResultBase;
        private Results hocResultUpgrade;
        private Results hocResultCeilings;
        private Results hocResultCeilingsCathedralFlat;
        private Results hocResultWalls;
        private Results hocResultFoundation;
        private Results hocResultWindows;
        private Results hocResultDoors;
        private Results hocResultExposedFloors;
        private Results hocResultAirTightness;
        private Results hocResultHeating;
        private Results hocResultCooling;
        private Results hocResultHotWater;
        private Results hocResultVentilation;
        private Results hocResultGeneration;

        private Results refResultBase;

        // Components of the rated house (Base) and its upgrade components (Upgrade); an upgrade
        // keeps the Id of the component it replaces.
        private List<Ceiling> CeilingBaseList;
        private List<Ceiling> CeilingUpgradeList;
        private List<Wall> WallBaseList;
        private List<Wall> WallUpgradeList;
        private List<Window> WindowBaseList;
        private List<Window> WindowUpgradeList;
        private List<Door> DoorBaseList;
        private List<Foundation> FoundationBaseList;
        private List<Foundation> FoundationUpgradeList;
        private List<Crawlspace> CrawlspaceBaseList;
        private List<Slab> SlabBaseList;
        private List<HeatingCooling> HeatingCoolingBaseList;
        private List<HeatingCooling> HeatingCoolingUpgradeList;
        private List<HotWater> HotWaterBaseList;
        private List<HotWater> HotWaterUpgradeList;
        private List<HotWater> HotWaterReferenceList;
        private List<NaturalAirInfiltration> NaturalAirInfiltrationBaseList;
        private List<NaturalAirInfiltration> NaturalAirInfiltrationUpgradeList;
        private List<Ventilation> VentilationBaseList;
        private List<Ventilation> VentilationUpgradeList;
        private List<Generation> GenerationBaseList;
        private List<Generation> GenerationUpgradeList;
        private List<Temperatures> TemperaturesBaseList;

        /// <summary>
        /// Finds the houses in the calculated list by their code and loads every shared field.
        /// useRocHouse makes the reduced operating condition house the rated one; useRocUpgradeHouse
        /// does the same for the upgrade side (its upgrades, upgraded house and upgrade results).
        /// </summary>
        private void PopulateFromH2K(List<HouseFile> resultHouses, bool useRocHouse, bool useRocUpgradeHouse)
        {
            options = ersProgram.ErsOptions;

            HouseFile standardHouse = FindHouse(resultHouses, "SOC");
            rocHouse = FindHouse(resultHouses, "ROC");
            hocHouse = FindHouse(resultHouses, "HOC");
            Reference = FindHouse(resultHouses, "Reference");

            socHouse = useRocHouse ? rocHouse : standardHouse;
            HouseFile upgradeSource = useRocUpgradeHouse ? rocHouse : standardHouse;
            socUpgradeHouse = upgradeSource.EnergyUpgrades != null && upgradeSource.EnergyUpgrades.Components.Count > 0 ? GetUpgradedHouse(upgradeSource) : null;

            socResultBase = GetResultSet(socHouse, ResultsType.Base, null);
            socResultUpgrade = GetResultSet(upgradeSource, ResultsType.AllUpgrades, null);
            socResultCeilings = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Ceilings);
            socResultCeilingsCathedralFlat = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.CeilingsCathedralFlat);
            socResultWalls = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Walls);
            socResultFoundation = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Foundation);
            socResultWindows = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Windows);
            socResultDoors = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Doors);
            socResultExposedFloors = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.ExposedFloors);
            socResultAirTightness = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.AirTightness);
            socResultHeating = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Heating);
            socResultCooling = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Cooling);
            socResultHotWater = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.HotWater);
            socResultVentilation = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Ventilation);
            socResultGeneration = GetResultSet(upgradeSource, ResultsType.EachUpgrade, UpgradeCategories.Generation);

            hocResultBase = GetResultSet(hocHouse, ResultsType.Base, null);
            hocResultUpgrade = GetResultSet(hocHouse, ResultsType.AllUpgrades, null);
            hocResultCeilings = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Ceilings);
            hocResultCeilingsCathedralFlat = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.CeilingsCathedralFlat);
            hocResultWalls = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Walls);
            hocResultFoundation = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Foundation);
            hocResultWindows = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Windows);
            hocResultDoors = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Doors);
            hocResultExposedFloors = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.ExposedFloors);
            hocResultAirTightness = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.AirTightness);
            hocResultHeating = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Heating);
            hocResultCooling = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Cooling);
            hocResultHotWater = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.HotWater);
            hocResultVentilation = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Ventilation);
            hocResultGeneration = GetResultSet(hocHouse, ResultsType.EachUpgrade, UpgradeCategories.Generation);

            refResultBase = GetResultSet(Reference, ResultsType.Base, null);

            CeilingBaseList = socHouse.GetComponentsByType<Ceiling>();
            CeilingUpgradeList = upgradeSource.GetUpgradesByType<Ceiling>();
            WallBaseList = socHouse.GetComponentsByType<Wall>();
            WallUpgradeList = upgradeSource.GetUpgradesByType<Wall>();
            WindowBaseList = socHouse.GetComponentsByType<Window>();
            WindowUpgradeList = upgradeSource.GetUpgradesByType<Window>();
            DoorBaseList = socHouse.GetComponentsByType<Door>();
            FoundationBaseList = socHouse.GetComponentsByType<Foundation>();
            FoundationUpgradeList = upgradeSource.GetUpgradesByType<Foundation>();
            CrawlspaceBaseList = socHouse.GetComponentsByType<Crawlspace>();
            SlabBaseList = socHouse.GetComponentsByType<Slab>();
            HeatingCoolingBaseList = socHouse.GetComponentsByType<HeatingCooling>();
            HeatingCoolingUpgradeList = upgradeSource.GetUpgradesByType<HeatingCooling>();
            HotWaterBaseList = socHouse.GetComponentsByType<HotWater>();
            HotWaterUpgradeList = upgradeSource.GetUpgradesByType<HotWater>();
            HotWaterReferenceList = Reference.GetComponentsByType<HotWater>();
            NaturalAirInfiltrationBaseList = socHouse.GetComponentsByType<NaturalAirInfiltration>();
            NaturalAirInfiltrationUpgradeList = upgradeSource.GetUpgradesByType<NaturalAirInfiltration>();
            VentilationBaseList = socHouse.GetComponentsByType<Ventilation>();
            VentilationUpgradeList = upgradeSource.GetUpgradesByType<Ventilation>();
            GenerationBaseList = socHouse.GetComponentsByType<Generation>();
            GenerationUpgradeList = upgradeSource.GetUpgradesByType<Generation>();
            TemperaturesBaseList = socHouse.GetComponentsByType<Temperatures>();
        }

        /// <summary>The house of the list with this code, or null when it was not calculated.</summary>
        private static HouseFile FindHouse(List<HouseFile> resultHouses, string code)
        {
            return resultHouses.FirstOrDefault(h => h.House.Code == code);
        }

        /// <summary>
        /// The result set of this type (and, for an EachUpgrade set, of this upgrade category). A set
        /// the house does not have is an empty one with a null HouseCode, which the helpers test.
        /// </summary>
        private static Results GetResultSet(HouseFile house, ResultsType type, UpgradeCategories? category)
        {
            if (house != null && house.AllResults != null)
            {
                Results found = house.AllResults.FirstOrDefault(r => r.Type == type && r.UpgradeCategory == category);
                if (found != null)
                {
                    return found;
                }
            }
            return new Results();
        }

        /// <summary>
        /// A copy of the house in which every upgrade component replaces the component with its Id.
        /// Null when the copy fails (HouseFile.Load has logged why).
        /// </summary>
        private static HouseFile GetUpgradedHouse(HouseFile house)
        {
            // Two copies: the upgrade components are taken out of the second and put in the first.
            HouseFile upgraded = new HouseFile();
            HouseFile upgrades = new HouseFile();
            if (!upgraded.Load(house) || !upgrades.Load(house))
            {
                return null;
            }

            foreach (BaseComponent upgrade in upgrades.EnergyUpgrades.Components)
            {
                BaseComponent original = upgraded.GetComponentById(upgrade.Id);
                if (original == null)
                {
                    continue;
                }

                // An upgrade that brings no children keeps those of the component it replaces, so
                // an upgraded wall still holds its windows and doors.
                if (upgrade.Components.Count == 0)
                {
                    upgrade.Components.AddRange(original.Components);
                    foreach (BaseComponent child in upgrade.Components)
                    {
                        child.Parent = upgrade;
                    }
                }

                List<BaseComponent> siblings = original.Parent == null ? upgraded.House.Components : original.Parent.Components;
                siblings[siblings.IndexOf(original)] = upgrade;
                upgrade.Parent = original.Parent;
            }
            return upgraded;
        }

        /// <summary>The components of type T among these (not their children).</summary>
        private List<T> GetComponentList<T>(IEnumerable<BaseComponent> components) where T : BaseComponent
        {
            return components.OfType<T>().ToList();
        }
    }
}

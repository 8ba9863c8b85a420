// Stand-in for the host program's house model library (not available here): a house file. It is
// saved and opened as XML; Load(HouseFile) makes a deep copy through the same serializer. Besides
// the house it holds the energy upgrades, the simulation results and the documents a plug-in
// program wrote into it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    [XmlRoot("HouseFile")]
    public partial class HouseFile
    {
        /// <summary>Errors reported by plug-ins during a run; the host shows and clears them.</summary>
        public static List<HouseFileError> Errors = new List<HouseFileError>();

        private static XmlSerializer serializer;

        /// <summary>"Metric" or "Imperial": the units the user sees.</summary>
        public string UiUnits { get; set; } = "Metric";

        public Application Application { get; set; } = new Application();

        public ProgramInformation ProgramInformation { get; set; } = new ProgramInformation();

        public House House { get; set; } = new House();

        public EnergyUpgrades EnergyUpgrades { get; set; } = new EnergyUpgrades();

        public List<Results> AllResults { get; set; }

        /// <summary>The options and results documents of the plug-in program run on this house.</summary>
        public ProgramDocuments Program { get; set; }

        [XmlIgnore]
        public List<BaseComponent> HouseComponents
        {
            get { return House.Components; }
        }

        /// <summary>One more than the largest Id in the house and its upgrades.</summary>
        [XmlIgnore]
        public uint NextId
        {
            get
            {
                var ids = AllComponents().Concat(EnergyUpgrades.Components.SelectMany(c => c.SelfAndDescendants())).Select(c => c.Id);
                return ids.DefaultIfEmpty(0u).Max() + 1;
            }
        }

        private IEnumerable<BaseComponent> AllComponents()
        {
            return House.Components.SelectMany(c => c.SelfAndDescendants());
        }

        /// <summary>Every component of type T in the house, children included, in tree order.</summary>
        public List<T> GetComponentsByType<T>() where T : class
        {
            return AllComponents().OfType<T>().ToList();
        }

        /// <summary>Every upgraded component of type T.</summary>
        public List<T> GetUpgradesByType<T>() where T : class
        {
            return EnergyUpgrades.Components.SelectMany(c => c.SelfAndDescendants()).OfType<T>().ToList();
        }

        /// <summary>The component with this Id, or null.</summary>
        public BaseComponent GetComponentById(uint id)
        {
            return AllComponents().FirstOrDefault(c => c.Id == id);
        }

        /// <summary>Adds the component under parent (at the top of the house when parent is null), or
        /// leaves it where it is when it already belongs to the house.</summary>
        public void SaveComponent(BaseComponent component, BaseComponent parent = null)
        {
            if (component.Id == 0)
            {
                component.Id = NextId;
            }
            if (AllComponents().Contains(component))
            {
                return;
            }
            var list = parent == null ? House.Components : parent.Components;
            list.Add(component);
            component.Parent = parent;
        }

        /// <summary>Removes the component, with its children, from wherever it stands in the house.</summary>
        public void RemoveComponent(BaseComponent component)
        {
            var list = component.Parent == null ? House.Components : component.Parent.Components;
            list.Remove(component);
            component.Parent = null;
        }

        /// <summary>Makes this house a deep copy of source. Returns false when the copy fails.</summary>
        public bool Load(HouseFile source)
        {
            try
            {
                var copy = FromXml(source.ToXml());
                foreach (var property in typeof(HouseFile).GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(this, property.GetValue(copy));
                }
                return true;
            }
            catch (Exception exception)
            {
                Errors.Add(HouseFileError.CreateErrorFromException(exception));
                return false;
            }
        }

        public void Save(string path)
        {
            File.WriteAllText(path, ToXml());
        }

        public static HouseFile Open(string path)
        {
            return FromXml(File.ReadAllText(path));
        }

        /// <summary>The house as UTF-8 XML text.</summary>
        public string ToXml()
        {
            using (var stream = new MemoryStream())
            {
                Serializer.Serialize(stream, this);
                return System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF');
            }
        }

        public static HouseFile FromXml(string xml)
        {
            var house = (HouseFile)Serializer.Deserialize(new StringReader(xml));
            foreach (var component in house.House.Components.Concat(house.EnergyUpgrades.Components))
            {
                component.Parent = null;
                component.RestoreParents();
            }
            return house;
        }

        /// <summary>The serializer knows every component and code-list class of this library.</summary>
        private static XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    var extraTypes = typeof(HouseFile).Assembly.GetTypes()
                        .Where(t => t.IsPublic && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null
                            && (typeof(BaseComponent).IsAssignableFrom(t) || typeof(ResourceList).IsAssignableFrom(t)))
                        .ToArray();
                    serializer = new XmlSerializer(typeof(HouseFile), extraTypes);
                }
                return serializer;
            }
        }
    }

    /// <summary>The options and results XML of the plug-in program, as the host stores them.</summary>
    public class ProgramDocuments
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("version")]
        public string Version { get; set; }

        public XElement Options { get; set; }

        public XElement Results { get; set; }
    }

    /// <summary>The upgraded copies of house components; each keeps the Id of the component it upgrades.</summary>
    public class EnergyUpgrades
    {
        public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();

        public GreenerHomesUpgrades GreenerHomes { get; set; } = new GreenerHomesUpgrades();
    }

    /// <summary>The resiliency measures the homeowner plans with the upgrades.</summary>
    public class GreenerHomesUpgrades
    {
        public bool BasementSlabInsulated { get; set; }
        public bool MoistureProofCrawlSpace { get; set; }
        public bool Waterproofing { get; set; }
        public bool RoofingMembrane { get; set; }
        public bool MinR10ContinuousExposedFloors { get; set; }
        public bool BackwaterValve { get; set; }
        public bool SumpPump { get; set; }
        public bool SmartThermostats { get; set; }
        public bool EVCharger { get; set; }
        public bool ElecPanelUpgraded { get; set; }
    }
}

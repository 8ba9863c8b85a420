// Stand-in for the host program's house model library (not available here): the base of every
// house component. Components form a tree (a wall holds its windows and doors, a window in a door
// belongs to the door); Parent is rebuilt whenever a house is loaded.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components
{
    public abstract class BaseComponent
    {
        [XmlAttribute("id")]
        public uint Id { get; set; }

        public string Label { get; set; } = string.Empty;

        [XmlIgnore]
        public BaseComponent Parent { get; set; }

        /// <summary>Child components (windows, doors, headers, ...).</summary>
        public List<BaseComponent> Components { get; set; } = new List<BaseComponent>();

        /// <summary>This component and every descendant, depth first.</summary>
        public IEnumerable<BaseComponent> SelfAndDescendants()
        {
            yield return this;
            foreach (var child in Components.SelectMany(c => c.SelfAndDescendants()))
            {
                yield return child;
            }
        }

        internal void RestoreParents()
        {
            foreach (var child in Components)
            {
                child.Parent = this;
                child.RestoreParents();
            }
        }
    }
}

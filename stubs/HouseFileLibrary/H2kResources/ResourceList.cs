// Stand-in for the host program's house model library (not available here): an entry of one of
// the host's code lists, with its code and English and French names. Two entries are equal when
// their codes and English names match, whatever list class they came from.
using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources
{
    public class ResourceList
    {
        [XmlAttribute("code")]
        public string Code { get; set; }

        public string English { get; set; }

        public string French { get; set; }

        public ResourceList()
        {
        }

        public ResourceList(string code, string english, string french)
        {
            Code = code;
            English = english;
            French = french;
        }

        /// <summary>Makes this entry another entry of its list, in place.</summary>
        public void Set(string code, string english, string french)
        {
            Code = code;
            English = english;
            French = french;
        }

        public CodeAndText ToCodeAndText()
        {
            return new CodeAndText(Code, English, French);
        }

        public override bool Equals(object obj)
        {
            var other = obj as ResourceList;
            return other != null && other.Code == Code && other.English == English;
        }

        public override int GetHashCode()
        {
            return (Code ?? string.Empty).GetHashCode();
        }

        public static bool operator ==(ResourceList a, ResourceList b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ResourceList a, ResourceList b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return English;
        }
    }

    /// <summary>A code-list entry that carries a value, such as a user-specified volume or schedule.</summary>
    public class ResourceValueList : ResourceList
    {
        public decimal Value { get; set; }

        /// <summary>True for the entry whose value the user types in.</summary>
        public bool IsUserSpecified { get; set; }

        public ResourceValueList()
        {
        }

        public ResourceValueList(string code, string english, string french, decimal value = 0)
            : base(code, english, french)
        {
            Value = value;
        }
    }
}

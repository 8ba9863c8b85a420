using System;
using System.Xml.Serialization;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// One result field per class and value type. Every field of TsvFields, ErsFields and
    /// RefHseRes is one of these, created up front so callers can write and add to Value at once.
    /// The value is written as the element's text.
    /// </summary>
    [Serializable]
    public class DecimalField
    {
        [XmlText]
        public decimal Value;
    }

    [Serializable]
    public class IntField
    {
        [XmlText]
        public int Value;
    }

    [Serializable]
    public class StringField
    {
        [XmlText]
        public string Value = string.Empty;
    }

    [Serializable]
    public class BoolField
    {
        [XmlText]
        public bool Value;
    }
}

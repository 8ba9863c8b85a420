// Stand-in for the host program's house model library (not available here): a code with its
// English and French text, and the same with a number attached.
using System;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    [Serializable]
    public class CodeAndText
    {
        public string Code;
        public string EnglishText;
        public string FrenchText;

        public CodeAndText()
        {
        }

        public CodeAndText(string code, string englishText, string frenchText)
        {
            Code = code;
            EnglishText = englishText;
            FrenchText = frenchText;
        }
    }

    [Serializable]
    public class CodeTextAndValue : CodeAndText
    {
        public decimal Value;

        public CodeTextAndValue()
        {
        }

        public CodeTextAndValue(string code, string englishText, string frenchText, decimal value)
            : base(code, englishText, frenchText)
        {
            Value = value;
        }
    }
}

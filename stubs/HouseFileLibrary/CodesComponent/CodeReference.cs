// Stand-in for the host program's house model library (not available here): a reference from a component to its construction code.
using System.Collections.Generic;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    /// <summary>
    /// The construction a component uses: a library code (Code and its Text), a user-specified
    /// construction (Code "1" or "0", Text "User specified", its RSI in RValue), or a user-defined
    /// code made of layers (Code null, Text the code's name, UserDefinedCodeLayers).
    /// </summary>
    public class CodeReference
    {
        /// <summary>Library code; null for a user-defined code.</summary>
        public string Code { get; set; }

        public string Text { get; set; }

        /// <summary>RSI (m²·K/W) of a user-specified construction; 0 when the code carries it.</summary>
        public decimal RValue { get; set; }

        public List<UserDefinedLayer> UserDefinedCodeLayers { get; set; } = new List<UserDefinedLayer>();
    }
}

// Stand-in for the host program's house model library (not available here): composite insulation sections.
using System.Collections.Generic;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary.CodesComponent
{
    /// <summary>
    /// One section of a composite insulation: Percentage of the area insulated to an effective
    /// Rsi (m²·K/W). Nominal is the label RSI of its insulation, 0 when only the effective value
    /// is known. Rank is the section's place in the composite, from 1.
    /// </summary>
    public class RsiSection
    {
        public int Rank { get; set; }

        public decimal Percentage { get; set; }

        public decimal Rsi { get; set; }

        public decimal Nominal { get; set; }

        public RsiSection()
        {
        }

        public RsiSection(int rank, decimal percentage, decimal rsi, decimal nominal)
        {
            Rank = rank;
            Percentage = percentage;
            Rsi = rsi;
            Nominal = nominal;
        }
    }

    /// <summary>
    /// An insulation given by a library code (Code), a user-defined code (IdRef) or directly as
    /// composite sections (Composite), with its description.
    /// </summary>
    public class CodeDescriptionAndComposite
    {
        public string Code { get; set; }

        public string IdRef { get; set; }

        public string Description { get; set; }

        public List<RsiSection> Composite { get; set; } = new List<RsiSection>();

        /// <summary>
        /// The RSI this insulation adds to a core of RSI coreRsi. The sections are parallel heat
        /// paths, each in series with the core: 1 / sum(share / (Rsi + core)) - core. Example: 80 %
        /// at RSI 2 and 20 % at RSI 0.5 over no core give 1 / (0.4 + 0.4) = 1.25. Returns 0 with no
        /// sections, or when a path has no resistance.
        /// </summary>
        public decimal EffectiveRsiValue(decimal coreRsi)
        {
            decimal totalPercentage = Composite.Sum(s => s.Percentage);
            if (Composite.Count == 0 || totalPercentage <= 0)
            {
                return 0;
            }
            decimal conductance = 0;
            foreach (RsiSection section in Composite)
            {
                decimal pathRsi = section.Rsi + coreRsi;
                if (pathRsi <= 0)
                {
                    return 0;
                }
                conductance += section.Percentage / totalPercentage / pathRsi;
            }
            return 1 / conductance - coreRsi;
        }
    }
}

using System;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Greenhouse gas emission factors of the energy a house uses, in tonnes CO2e per unit bought:
    /// kWh of electricity, m³ of natural gas, litre of oil or propane, kg of wood. The figures are
    /// those of Canada's National Inventory Report, with methane and nitrous oxide weighted by their
    /// 100-year global warming potentials (25 and 298).
    /// </summary>
    public class GreenHouseGas
    {
        // Residential combustion, g per unit of fuel: CH4 and N2O of natural gas (per m³), propane
        // and light fuel oil (per litre), and the CO2 of propane and light fuel oil.
        private const decimal NaturalGasMethane = 0.037m;
        private const decimal NaturalGasNitrousOxide = 0.035m;
        private const decimal PropaneCarbonDioxide = 1515m;
        private const decimal PropaneMethane = 0.027m;
        private const decimal PropaneNitrousOxide = 0.108m;
        private const decimal OilCarbonDioxide = 2753m;
        private const decimal OilMethane = 0.026m;
        private const decimal OilNitrousOxide = 0.006m;
        private const decimal MethaneWarmingPotential = 25m;
        private const decimal NitrousOxideWarmingPotential = 298m;
        private const decimal GramsPerTonne = 1000000m;

        /// <summary>
        /// Emissions of the electricity consumed in the province or territory (two-letter code): the
        /// intensity of its grid in 2021, rounded. Any other code gets the Canadian average.
        /// </summary>
        public decimal GetGHGFactorElectricity(string provinceOrTerritoryCode)
        {
            decimal kilogramsPerKiloWattHour;
            switch (provinceOrTerritoryCode)
            {
                case "BC":
                    kilogramsPerKiloWattHour = 0.011m;
                    break;
                case "AB":
                    kilogramsPerKiloWattHour = 0.540m;
                    break;
                case "SK":
                    kilogramsPerKiloWattHour = 0.650m;
                    break;
                case "MB":
                    kilogramsPerKiloWattHour = 0.0019m;
                    break;
                case "ON":
                    kilogramsPerKiloWattHour = 0.040m;
                    break;
                case "QC":
                    kilogramsPerKiloWattHour = 0.0017m;
                    break;
                case "NB":
                    kilogramsPerKiloWattHour = 0.300m;
                    break;
                case "NS":
                    kilogramsPerKiloWattHour = 0.670m;
                    break;
                case "PE":
                    kilogramsPerKiloWattHour = 0.015m;
                    break;
                case "NL":
                    kilogramsPerKiloWattHour = 0.020m;
                    break;
                case "YT":
                    kilogramsPerKiloWattHour = 0.070m;
                    break;
                case "NT":
                    kilogramsPerKiloWattHour = 0.190m;
                    break;
                case "NU":
                    kilogramsPerKiloWattHour = 0.840m;
                    break;
                default:
                    kilogramsPerKiloWattHour = 0.120m;
                    break;
            }
            return kilogramsPerKiloWattHour / 1000;
        }

        /// <summary>
        /// Emissions of a cubic metre of natural gas burnt in a house of the province or territory:
        /// the CO2 of the marketable gas sold there (its carbon content differs by province), plus
        /// the methane and nitrous oxide of residential burners.
        /// </summary>
        public decimal GetGHGFactorNaturalGas(string provinceOrTerritoryCode)
        {
            decimal carbonDioxide;
            switch (provinceOrTerritoryCode)
            {
                case "BC":
                    carbonDioxide = 1926m;
                    break;
                case "AB":
                    carbonDioxide = 1928m;
                    break;
                case "SK":
                    carbonDioxide = 1829m;
                    break;
                case "MB":
                    carbonDioxide = 1886m;
                    break;
                case "ON":
                    carbonDioxide = 1888m;
                    break;
                case "QC":
                    carbonDioxide = 1887m;
                    break;
                default:
                    // The Atlantic provinces and the territories.
                    carbonDioxide = 1901m;
                    break;
            }
            return (carbonDioxide + NaturalGasMethane * MethaneWarmingPotential + NaturalGasNitrousOxide * NitrousOxideWarmingPotential) / GramsPerTonne;
        }

        /// <summary>
        /// Emissions of a fuel whose factor does not depend on the province: "oil" and "propane" per
        /// litre, "wood" per kg (mixed wood; its CO2 is biogenic, only CH4 and N2O count).
        /// </summary>
        public decimal GetGHGFactorOilPropaneWood(string fuel)
        {
            switch (fuel.ToLowerInvariant())
            {
                case "oil":
                    return (OilCarbonDioxide + OilMethane * MethaneWarmingPotential + OilNitrousOxide * NitrousOxideWarmingPotential) / GramsPerTonne;
                case "propane":
                    return (PropaneCarbonDioxide + PropaneMethane * MethaneWarmingPotential + PropaneNitrousOxide * NitrousOxideWarmingPotential) / GramsPerTonne;
                case "wood":
                    return Conversions.GreenHouseEmissionFactor(DhwEnergySources.MixedWood);
                default:
                    throw new ArgumentException("No emission factor for fuel " + fuel + ".", "fuel");
            }
        }
    }
}

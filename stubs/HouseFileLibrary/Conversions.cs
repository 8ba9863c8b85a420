// Stand-in for the host program's house model library (not available here): unit conversions with true factors.
using System;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;

namespace ca.pelleria.gc.VELVARIX.HouseFileLibrary
{
    public static class Conversions
    {
        // 1 kWh = 3.6 MJ.
        private const decimal GigaJoulesPerKiloWattHour = 0.0036m;
        private const decimal MegaJoulesPerGigaJoule = 1000m;
        // 1 ft = 0.3048 m exactly, so 1 m² = 1 / 0.09290304 ft².
        private const decimal SquareFeetPerSquareMeter = 1m / 0.09290304m;
        // 1 W = 3.412142 Btu/h, so a rating in Btu/Wh (HSPF, SEER, EER) divided by it is a COP.
        private const decimal BtuPerWattHour = 3.412142m;
        // 1 MBtu (million Btu) = 1.055056 GJ.
        private const decimal GigaJoulesPerMillionBtu = 1.055056m;
        // HSPF2 and SEER2 (2023 test procedure, higher external static pressure) relate to the
        // older ratings of ducted equipment by HSPF2 = 0.85 HSPF and SEER2 = 0.95 SEER.
        private const decimal Hspf2PerHspf = 0.85m;
        private const decimal Seer2PerSeer = 0.95m;

        // Energy content of the fuels as delivered (higher heating value).
        private const double GigaJoulesPerCubicMeterOfNaturalGas = 0.03789;
        private const double GigaJoulesPerLitreOfPropane = 0.02531;
        private const double GigaJoulesPerLitreOfOil = 0.03868;

        // Residential wood combustion, per unit of energy burnt (IPCC 2006 defaults for the
        // residential sector): 300 kg CH4 and 4 kg N2O per TJ, weighted by their 100-year global
        // warming potentials (25 and 298). The CO2 of the wood itself is biogenic and not counted.
        private const decimal TonnesCO2ePerGigaJouleOfWood = (300m * 25m + 4m * 298m) / 1000m / 1000m;

        /// <summary>Area in m² to ft².</summary>
        public static decimal SquareMetersToSquareFeet(decimal squareMeters)
        {
            return squareMeters * SquareFeetPerSquareMeter;
        }

        public static decimal GigaJoulesToKiloWattHours(decimal gigaJoules)
        {
            return gigaJoules / GigaJoulesPerKiloWattHour;
        }

        public static decimal KiloWattHoursToGigaJoules(decimal kiloWattHours)
        {
            return kiloWattHours * GigaJoulesPerKiloWattHour;
        }

        public static decimal GigaJoulesToMegaJoules(decimal gigaJoules)
        {
            return gigaJoules * MegaJoulesPerGigaJoule;
        }

        /// <summary>Volume of natural gas (m³) that holds this energy, at 37.89 MJ/m³.</summary>
        public static double GigaJoulesToCubicMetersOfNaturalGas(double gigaJoules)
        {
            return gigaJoules / GigaJoulesPerCubicMeterOfNaturalGas;
        }

        /// <summary>Volume of propane (L) that holds this energy, at 25.31 MJ/L.</summary>
        public static double GigaJoulesToLitresOfPropane(double gigaJoules)
        {
            return gigaJoules / GigaJoulesPerLitreOfPropane;
        }

        /// <summary>Volume of heating oil (L) that holds this energy, at 38.68 MJ/L.</summary>
        public static double GigaJoulesToLitresOfOil(double gigaJoules)
        {
            return gigaJoules / GigaJoulesPerLitreOfOil;
        }

        /// <summary>
        /// Mass of wood (tonnes) that holds this energy. hotWaterEnergySource is a hot water energy
        /// source code (<see cref="DhwEnergySources"/>): "5" mixed wood, "8" hardwood, "9"
        /// softwood, "10" wood pellets; any other source burns no wood and gives 0.
        /// </summary>
        public static double GigaJoulesToTonneOfWood(double gigaJoules, short hotWaterEnergySource)
        {
            decimal gigaJoulesPerTonne = WoodGigaJoulesPerTonne(hotWaterEnergySource.ToString());
            return gigaJoulesPerTonne == 0 ? 0 : gigaJoules / (double)gigaJoulesPerTonne;
        }

        /// <summary>
        /// Greenhouse gas emitted by burning wood, in tonnes CO2e per kg of wood, for a hot water
        /// energy source (<see cref="DhwEnergySources"/>) that burns wood.
        /// </summary>
        public static decimal GreenHouseEmissionFactor(ResourceList energySource)
        {
            decimal gigaJoulesPerTonne = WoodGigaJoulesPerTonne(energySource.Code);
            if (gigaJoulesPerTonne == 0)
            {
                throw new ArgumentException("No emission factor per kg for energy source " + energySource.English + ".", "energySource");
            }
            return TonnesCO2ePerGigaJouleOfWood * gigaJoulesPerTonne / 1000m;
        }

        /// <summary>
        /// Energy of a tonne of wood as burnt (GJ): the dry higher heating value reduced by the
        /// moisture share of the wet mass, seasoned cordwood at 20 % and pellets at 6 %. 0 when the
        /// hot water energy source code is not a wood.
        /// </summary>
        private static decimal WoodGigaJoulesPerTonne(string hotWaterEnergySource)
        {
            switch (hotWaterEnergySource)
            {
                case "5": // mixed wood
                    return 20.15m * (1 - 0.20m);
                case "8": // hardwood
                    return 19.8m * (1 - 0.20m);
                case "9": // softwood
                    return 20.5m * (1 - 0.20m);
                case "10": // wood pellets
                    return 19.8m * (1 - 0.06m);
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Multiplier that takes a value of the conversion type's quantity and unit into unit. For
        /// a temperature it is the slope of °C to °F; <see cref="ConvertUnits"/> adds the offset.
        /// </summary>
        public static double GetFactor(eConversionType conversion, eUnitType unit)
        {
            switch (conversion)
            {
                case eConversionType.TemperatureCelsiusVariation:
                case eConversionType.TemperatureCelsius:
                    return unit == eUnitType.Imperial ? 1.8 : 1.0;
                case eConversionType.ENERGY_FROM_KILO_WATT_HOUR:
                    return (double)(unit == eUnitType.Imperial ? GigaJoulesPerKiloWattHour / GigaJoulesPerMillionBtu : GigaJoulesPerKiloWattHour);
                case eConversionType.EnergyInverse:
                    return (double)(unit == eUnitType.Imperial ? 1m : GigaJoulesPerMillionBtu);
                default:
                    throw new ArgumentOutOfRangeException("conversion");
            }
        }

        /// <summary>
        /// The unit type that shows a value in the to system. The unit the value comes from is set
        /// by the conversion type, so from only names the system the value is stored in.
        /// </summary>
        public static eUnitType GetEUnitType(unit_classes from, unit_classes to)
        {
            return to == unit_classes.Imperial ? eUnitType.Imperial : eUnitType.Metric;
        }

        /// <summary>
        /// value, a quantity of the conversion type in its unit, expressed in unit. Temperatures in
        /// °C become °F in imperial (× 1.8 + 32); temperature differences take the slope alone.
        /// </summary>
        public static decimal ConvertUnits(eConversionType conversion, eUnitType unit, decimal value)
        {
            decimal converted = value * (decimal)GetFactor(conversion, unit);
            if (conversion == eConversionType.TemperatureCelsius && unit == eUnitType.Imperial)
            {
                converted += 32;
            }
            return converted;
        }

        /// <summary>Heating seasonal performance factor (Btu/Wh) to a seasonal COP.</summary>
        public static decimal HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(decimal hspf)
        {
            return hspf / BtuPerWattHour;
        }

        /// <summary>
        /// A heating efficiency in the unit of an efficiency rating (see
        /// <see cref="HeatingEfficiencyUnits"/>: 0 COP, 1 HSPF, 2 HSPF2) to a COP.
        /// </summary>
        public static decimal HeatingSeasonalPerformanceFactor2CoefficientOfPerformanceWithUnit(int unit, decimal efficiency)
        {
            switch (unit)
            {
                case HeatingEfficiencyUnits.Cop:
                    return efficiency;
                case HeatingEfficiencyUnits.Hspf:
                    return HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(efficiency);
                case 2:
                    return HeatingSeasonalPerformanceFactor2CoefficientOfPerformance(efficiency / Hspf2PerHspf);
                default:
                    throw new ArgumentOutOfRangeException("unit");
            }
        }

        /// <summary>Energy efficiency ratio (Btu/Wh) to a COP.</summary>
        public static decimal EnergyEfficiencyRatio2CoefficentOfPerformance(decimal eer)
        {
            return eer / BtuPerWattHour;
        }

        /// <summary>Seasonal energy efficiency ratio (Btu/Wh) to a seasonal COP.</summary>
        public static decimal SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(decimal seer)
        {
            return seer / BtuPerWattHour;
        }

        /// <summary>
        /// A cooling efficiency in the unit of an efficiency rating (see
        /// <see cref="CoolingEfficiencyUnits"/>: 0 COP, 1 SEER, 2 SEER2) to a COP.
        /// </summary>
        public static decimal SeasonalEnergyEfficiencyRatio2CoefficentOfPerformanceWithUnit(int unit, decimal efficiency)
        {
            switch (unit)
            {
                case 0:
                    return efficiency;
                case CoolingEfficiencyUnits.Seer:
                    return SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(efficiency);
                case 2:
                    return SeasonalEnergyEfficiencyRatio2CoefficentOfPerformance(efficiency / Seer2PerSeer);
                default:
                    throw new ArgumentOutOfRangeException("unit");
            }
        }

        /// <summary>
        /// Steady-state efficiency (%) of fuel-fired equipment rated by its AFUE (%). A steady-state
        /// test does not see the off-cycle losses up the flue, which grow with the output, nor a
        /// standing pilot, a fixed number of points: SSE = A × AFUE + B, at most 100. energySource
        /// and equipmentType are the heating codes (energy source "2" natural gas, "3" oil, "4"
        /// propane; equipment types of the furnace and boiler lists), afueType 0 a furnace (and a
        /// combination heater, read with the furnace rows) and 1 a boiler, whose larger water
        /// content loses a little more off cycle. Electric and wood equipment and condensing units
        /// have no such losses: their AFUE is returned.
        /// </summary>
        public static decimal AnnualFuelUtilizationEfficiency2SteadyStateEfficiency(ushort energySource, ushort equipmentType, ushort afueType, decimal afue)
        {
            decimal a = 1;
            decimal b = 0;
            bool boiler = afueType == 1;
            if (energySource == 2 || energySource == 4)
            {
                switch (equipmentType)
                {
                    case 1: // continuous pilot, natural draft
                        a = boiler ? 1.28m : 1.25m;
                        b = boiler ? 3.2m : 3.1m;
                        break;
                    case 2: // spark ignition
                        a = boiler ? 1.27m : 1.24m;
                        break;
                    case 3: // spark ignition with vent damper
                        a = boiler ? 1.20m : 1.18m;
                        break;
                    case 4: // induced draft fan
                        a = boiler ? 1.04m : 1.025m;
                        break;
                }
            }
            else if (energySource == 3)
            {
                switch (equipmentType)
                {
                    case 1: // conventional burner
                        a = boiler ? 1.27m : 1.25m;
                        break;
                    case 2: // flue vent damper
                        a = boiler ? 1.17m : 1.15m;
                        break;
                    case 3: // flame retention head
                        a = boiler ? 1.12m : 1.11m;
                        break;
                    case 4: // mid-efficiency, no dilution air
                        a = boiler ? 1.04m : 1.025m;
                        break;
                    case 6: // direct vent, non-condensing
                        a = boiler ? 1.03m : 1.02m;
                        break;
                }
            }
            return Math.Min(a * afue + b, 100m);
        }
    }
}

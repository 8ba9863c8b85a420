/*
 * Gathers the rating figures into one serializable class of public fields. Each field gets its own
 * DecimalField, IntField or StringField instance at construction, so no field starts null and
 * callers can read or assign into any of them at once. Declarations run in alphabetical order
 * ignoring case, not by topic, so related figures are scattered. The HOC, ROC and UGR rating
 * figures use StringField, while the reference-house and SOC figures use DecimalField.
 */
using System;

namespace ca.pelleria.gc.VELVARIX.ERS2020NBC
{
    /// <summary>
    /// Rating details that are not export columns: household (HOC) and reduced (ROC) operating
    /// condition figures, ratings by upgrade category and the reference house heat losses. The HOC and
    /// ROC figures are text, empty when that option is off.
    /// </summary>
    [Serializable]
    public class ErsFields
    {
        /// <summary>
        /// These are public fields, not properties, so serializers that walk fields pick them up by
        /// name. Renaming one changes the serialized member name and can stop older saved data from
        /// loading.
        /// </summary>
        public DecimalField CommonSpaceElecCons = new DecimalField();
        /// <summary>
        /// CoolingSeasonMonths is an IntField while HOCCoolingSeasonMonths is a StringField.
        /// Copying between them needs a conversion and a rule for an empty HOC value.
        /// </summary>
        public IntField CoolingSeasonMonths = new IntField();
        public StringField EAextension = new StringField();
        public StringField EAphone = new StringField();
        /// <summary>
        /// ERSDesCoolLoss and RefDesCoolLoss are both DecimalField, so the rated and reference
        /// cooling figures share one type.
        /// </summary>
        public DecimalField ERSDesCoolLoss = new DecimalField();
        /// <summary>
        /// Every HOC field from here through HOCUGRWindowsERSRating is a StringField. Any
        /// arithmetic on them needs a parse step that copes with an empty string.
        /// </summary>
        public StringField HOCApplianceLoad = new StringField();
        public StringField HOCAppliancesEnergySaver = new StringField();
        public StringField HOCApplied = new StringField();
        public StringField HOCClothesWasherEnergySaver = new StringField();
        public StringField HOCCoolingSeasonMonths = new StringField();
        public StringField HOCERSconElec = new StringField();
        public StringField HOCERSconNGas = new StringField();
        public StringField HOCERSconOil = new StringField();
        public StringField HOCERSconProp = new StringField();
        public StringField HOCERSconWood = new StringField();
        /// <summary>
        /// The eight HOCERSHL fields use the same component suffixes as the RefHL fields and the
        /// HOCUGRERSHL fields (Air, Ceiling, Door, ExposedFlr, Found, Walls, WinDoor, Window). Keep
        /// the three sets in step when a component is added.
        /// </summary>
        public StringField HOCERSHLAir = new StringField();
        public StringField HOCERSHLCeiling = new StringField();
        public StringField HOCERSHLDoor = new StringField();
        public StringField HOCERSHLExposedFlr = new StringField();
        public StringField HOCERSHLFound = new StringField();
        public StringField HOCERSHLWalls = new StringField();
        public StringField HOCERSHLWinDoor = new StringField();
        public StringField HOCERSHLWindow = new StringField();
        public StringField HOCERSLightApplianceEnergy = new StringField();
        public StringField HOCERSOtherElecEnergy = new StringField();
        public StringField HOCERSSpaceCoolEnergy = new StringField();
        public StringField HOCERSSpaceHeatEnergy = new StringField();
        public StringField HOCERSVentilationEnergy = new StringField();
        public StringField HOCERSWaterHeatingEnergy = new StringField();
        public StringField HOCHotWaterLoad = new StringField();
        public StringField HOCLightingEnergySaver = new StringField();
        public StringField HOCLightingLoad = new StringField();
        public StringField HOCNumberOfOccupants = new StringField();
        public StringField HOCOtherElectricalLoad = new StringField();
        public StringField HOCThermostatCooling = new StringField();
        public StringField HOCThermostatHeatingDaytime = new StringField();
        public StringField HOCThermostatHeatingNighttime = new StringField();
        /// <summary>
        /// The HOCUGR rating fields match the UGR rating fields near the end one for one. The three
        /// UGRERSRenewable decimals have no HOC twin.
        /// </summary>
        public StringField HOCUGRAirTightnessERSRating = new StringField();
        public StringField HOCUGRCeilingCathFlatERSRating = new StringField();
        public StringField HOCUGRCeilingsERSRating = new StringField();
        public StringField HOCUGRCoolingERSRating = new StringField();
        public StringField HOCUGRDoorsERSRating = new StringField();
        public StringField HOCUGRERSHLAir = new StringField();
        public StringField HOCUGRERSHLCeiling = new StringField();
        public StringField HOCUGRERSHLDoor = new StringField();
        public StringField HOCUGRERSHLExposedFlr = new StringField();
        public StringField HOCUGRERSHLFound = new StringField();
        public StringField HOCUGRERSHLWalls = new StringField();
        public StringField HOCUGRERSHLWinDoor = new StringField();
        public StringField HOCUGRERSHLWindow = new StringField();
        public StringField HOCUGRERSLightApplianceEnergy = new StringField();
        public StringField HOCUGRERSOtherElecEnergy = new StringField();
        public StringField HOCUGRERSSpaceCoolEnergy = new StringField();
        public StringField HOCUGRERSSpaceHeatEnergy = new StringField();
        public StringField HOCUGRERSVentilationEnergy = new StringField();
        public StringField HOCUGRERSWaterHeatingEnergy = new StringField();
        public StringField HOCUGRExposedFloorERSRating = new StringField();
        public StringField HOCUGRFoundationERSRating = new StringField();
        public StringField HOCUGRGenerationERSRating = new StringField();
        public StringField HOCUGRHeatingERSRating = new StringField();
        public StringField HOCUGRHotWaterERSRating = new StringField();
        public StringField HOCUGRVentilationERSRating = new StringField();
        public StringField HOCUGRWallsERSRating = new StringField();
        public StringField HOCUGRWindowsERSRating = new StringField();
        /// <summary>
        /// HotWaterTemperature and NumBuildingStoreys are IntField, the same type as
        /// CoolingSeasonMonths.
        /// </summary>
        public IntField HotWaterTemperature = new IntField();
        public IntField NumBuildingStoreys = new IntField();
        /// <summary>
        /// The Ref fields are all DecimalField, so they can be compared directly with other decimal
        /// figures but not with the StringField HOC ones.
        /// </summary>
        public DecimalField RefDesCoolLoss = new DecimalField();
        public DecimalField RefDesHtLoss = new DecimalField();
        public DecimalField RefHLAir = new DecimalField();
        public DecimalField RefHLCeiling = new DecimalField();
        public DecimalField RefHLDoor = new DecimalField();
        public DecimalField RefHLExposedFlr = new DecimalField();
        public DecimalField RefHLFound = new DecimalField();
        public DecimalField RefHLWalls = new DecimalField();
        public DecimalField RefHLWinDoor = new DecimalField();
        public DecimalField RefHLWindow = new DecimalField();
        public DecimalField RefSpaceCoolEnergy = new DecimalField();
        public DecimalField RefSpaceEnergy = new DecimalField();
        public DecimalField RefVentilationEnergy = new DecimalField();
        public DecimalField RefWaterHeatingEnergy = new DecimalField();
        /// <summary>
        /// The four ROC loads have the same suffixes as the SOC loads below and the HOC loads above
        /// (ApplianceLoad, HotWaterLoad, LightingLoad, OtherElectricalLoad). ROC and HOC hold them
        /// as StringField, while SOC holds them as DecimalField.
        /// </summary>
        public StringField ROCApplianceLoad = new StringField();
        public StringField ROCHotWaterLoad = new StringField();
        public StringField ROCLightingLoad = new StringField();
        public StringField ROCOtherElectricalLoad = new StringField();
        public DecimalField SOCApplianceLoad = new DecimalField();
        public DecimalField SOCHotWaterLoad = new DecimalField();
        public DecimalField SOCLightingLoad = new DecimalField();
        public DecimalField SOCOtherElectricalLoad = new DecimalField();
        /// <summary>
        /// SOextension and SOphone form the same StringField pair as EAextension and EAphone.
        /// </summary>
        public StringField SOextension = new StringField();
        public StringField SOphone = new StringField();
        /// <summary>
        /// These two thermostat figures are DecimalField, while the HOC thermostat fields are
        /// StringField. The HOC set also has a daytime heating value with no counterpart here.
        /// </summary>
        public DecimalField ThermostatCooling = new DecimalField();
        public DecimalField ThermostatHeatingNighttime = new DecimalField();
        public StringField UGRAirTightnessERSRating = new StringField();
        public StringField UGRCeilingCathFlatERSRating = new StringField();
        public StringField UGRCeilingsERSRating = new StringField();
        public StringField UGRCoolingERSRating = new StringField();
        public StringField UGRDoorsERSRating = new StringField();
        /// <summary>
        /// The three UGRERSRenewable fields are the only DecimalField members of the UGR group. The
        /// other UGR fields are StringField ratings.
        /// </summary>
        public DecimalField UGRERSRenewableElec = new DecimalField();
        public DecimalField UGRERSRenewableProd = new DecimalField();
        public DecimalField UGRERSRenewableSolar = new DecimalField();
        public StringField UGRExposedFloorERSRating = new StringField();
        public StringField UGRFoundationERSRating = new StringField();
        public StringField UGRGenerationERSRating = new StringField();
        public StringField UGRHeatingERSRating = new StringField();
        public StringField UGRHotWaterERSRating = new StringField();
        public StringField UGRVentilationERSRating = new StringField();
        public StringField UGRWallsERSRating = new StringField();
        public StringField UGRWindowsERSRating = new StringField();
        /// <summary>
        /// UtilizedSolarGains sits last only because of the alphabetical order. It is not grouped
        /// with UGRERSRenewableSolar.
        /// </summary>
        public DecimalField UtilizedSolarGains = new DecimalField();
    }
}

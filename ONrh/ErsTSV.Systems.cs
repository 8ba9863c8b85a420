using System;
using System.Collections.Generic;
using System.Linq;

using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type1;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.Type2;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Export fields of the heating, cooling, hot water and ventilation systems. Each upgrade
    /// (UGR) figure reads the upgrade list when it holds an entry and the base list otherwise, so
    /// an unchanged system reports the same value twice.
    /// </summary>
    public partial class ErsTSV
    {
        /// <summary>
        /// Primary and secondary hot water systems of the base house.
        /// </summary>
        private void DomesticHotWater()
        {
            string type;
            string fuel;
            decimal energyFactor;
            HotWater hotWater = HotWaterBaseList.Count > 0 ? HotWaterBaseList[0] : null;

            GetDomesticHotWaterValues(hotWater == null ? null : hotWater.Primary, out type, out fuel, out energyFactor);
            ErsRes.Tsv.PDHWTYPE.Value = type;
            ErsRes.Tsv.PDHWFUEL.Value = fuel;
            ErsRes.Tsv.PDHWEF.Value = energyFactor;
            GetDomesticHotWaterValues(hotWater == null ? null : hotWater.Secondary, out type, out fuel, out energyFactor);
            ErsRes.Tsv.SDHWTYPE.Value = type;
            ErsRes.Tsv.SDHWFUEL.Value = fuel;
            ErsRes.Tsv.SDHWEF.Value = energyFactor;
            ErsRes.Tsv.baseHotWaterSecondaryFuelCode = GetSecondaryHotWaterFuelCode(hotWater);
        }

        /// <summary>
        /// Primary and secondary hot water systems of the upgraded house.
        /// </summary>
        private void UGRDomesticHotWater()
        {
            string type;
            string fuel;
            decimal energyFactor;
            List<HotWater> hotWaterLst = HotWaterUpgradeList.Count > 0 ? HotWaterUpgradeList : HotWaterBaseList;
            HotWater hotWater = hotWaterLst.Count > 0 ? hotWaterLst[0] : null;

            GetDomesticHotWaterValues(hotWater == null ? null : hotWater.Primary, out type, out fuel, out energyFactor);
            ErsRes.Tsv.UGRPDHWTYPE.Value = type;
            ErsRes.Tsv.UGRPDHWFUEL.Value = fuel;
            ErsRes.Tsv.UGRPDHWEF.Value = energyFactor;
            GetDomesticHotWaterValues(hotWater == null ? null : hotWater.Secondary, out type, out fuel, out energyFactor);
            ErsRes.Tsv.UGRSDHWTYPE.Value = type;
            ErsRes.Tsv.UGRSDHWFUEL.Value = fuel;
            ErsRes.Tsv.UGRSDHWEF.Value = energyFactor;
            ErsRes.Tsv.upgradeHotWaterSecondaryFuelCode = GetSecondaryHotWaterFuelCode(hotWater);
        }

        /// <summary>
        /// Tank type, fuel and energy factor of one hot water system; "N/A" and 0 when there is no
        /// such system.
        /// </summary>
        private void GetDomesticHotWaterValues(HotWaterComponent system, out string type, out string fuel, out decimal energyFactor)
        {
            type = "N/A";
            fuel = "N/A";
            energyFactor = 0;
            if (system != null)
            {
                type = GetValue(system.TankType.English);
                fuel = GetDHWFuel(system.EnergySource.Code);
                energyFactor = system.EnergyFactor.Value;
            }
        }

        /// <summary>
        /// Energy source code of the secondary hot water system, 0 without one. The results
        /// screen uses it to tell a wood-fired secondary system apart.
        /// </summary>
        private short GetSecondaryHotWaterFuelCode(HotWater hotWater)
        {
            short code = 0;
            if (hotWater != null && hotWater.Secondary != null)
            {
                short.TryParse(hotWater.Secondary.EnergySource.Code, out code);
            }
            return code;
        }

        /// <summary>
        /// Effectiveness (%) of the drain water heat recovery unit of the base house.
        /// </summary>
        private void DrainWaterHeatRecovery()
        {
            ErsRes.Tsv.DWHREFF.Value = GetDrainWaterHeatRecoveryEffectiveness(HotWaterBaseList);
        }

        /// <summary>
        /// Effectiveness (%) of the drain water heat recovery unit of the upgraded house.
        /// </summary>
        private void UGRDrainWaterHeatRecovery()
        {
            ErsRes.Tsv.UDWHREFF.Value = GetDrainWaterHeatRecoveryEffectiveness(HotWaterUpgradeList.Count > 0 ? HotWaterUpgradeList : HotWaterBaseList);
        }

        private decimal GetDrainWaterHeatRecoveryEffectiveness(List<HotWater> HotWaterLST)
        {
            // The unit hangs on the system whose drains feed it; the primary system is looked at
            // first. No unit gives 0.
            if (HotWaterLST.Count > 0)
            {
                foreach (HotWaterComponent system in new[] { HotWaterLST[0].Primary, HotWaterLST[0].Secondary })
                {
                    if (system != null && system.HasDrainWaterHeatRecovery && system.DrainWaterHeatRecovery != null)
                    {
                        return system.DrainWaterHeatRecovery.Effectiveness;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Main heating system of the base house.
        /// </summary>
        private void Type1HeatingSystem()
        {
            Type1HeatingSystemValues values = new Type1HeatingSystemValues();
            GetType1HeatingSystem(HeatingCoolingBaseList, values);
            ErsRes.Tsv.FURNACETYPE.Value = values.FurnaceType;
            ErsRes.Tsv.FURNACEFUEL.Value = values.Type1Fuel;
            ErsRes.Tsv.FURSSEFF.Value = values.FurSSEff;
            ErsRes.Tsv.HEATAFUE.Value = values.HEATAFUE;
            ErsRes.Tsv.EPACSAHtg.Value = values.EPACSA;
        }

        /// <summary>
        /// Main heating system of the upgraded house.
        /// </summary>
        private void UGRType1HeatingSystem()
        {
            Type1HeatingSystemValues values = new Type1HeatingSystemValues();
            GetType1HeatingSystem(HeatingCoolingUpgradeList.Count > 0 ? HeatingCoolingUpgradeList : HeatingCoolingBaseList, values);
            ErsRes.Tsv.UGRFURNACETYPE.Value = values.FurnaceType;
            ErsRes.Tsv.UGRFURNACEFUEL.Value = values.Type1Fuel;
            ErsRes.Tsv.UGRFURSSEFF.Value = values.FurSSEff;
            ErsRes.Tsv.UGRHEATAFUE.Value = values.HEATAFUE;
            ErsRes.Tsv.UEPACSAHtg.Value = values.EPACSA;
        }

        /// <summary>
        /// How the capacity of the base house's main heating system is sized (1 user specified, 2
        /// calculated, 0 for a system without a capacity), and the models of its heating
        /// equipment, main system first, heat pump after ";".
        /// </summary>
        private void HeatingSysValues()
        {
            string sizingCode = null;
            string type1Model = null;
            if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].Type1 != null)
            {
                Type1Systems type1 = HeatingCoolingBaseList[0].Type1;
                Type1Heater heater = (Type1Heater)type1.Furnace ?? (Type1Heater)type1.Boiler ?? type1.ComboHeatDhw;
                if (type1.Baseboards != null)
                {
                    sizingCode = type1.Baseboards.Specifications.OutputCapacity.Code;
                    type1Model = type1.Baseboards.EquipmentInformation.Model;
                }
                else if (heater != null)
                {
                    sizingCode = heater.Specifications.OutputCapacity.Code;
                    type1Model = heater.EquipmentInformation.Model;
                }
            }
            ErsRes.Tsv.HEATSYSSIZEOP.Value = GetHeatSysSizeOP(sizingCode);
            ErsRes.Tsv.FurnaceModel.Value = GetFurnaceModel(HeatingCoolingBaseList, string.IsNullOrEmpty(type1Model) ? null : type1Model);
        }

        /// <summary>
        /// Air conditioner and heat pump of the upgraded house.
        /// </summary>
        private void UGRType2SysValues()
        {
            Type2SystemValues Type2SysValues = new Type2SystemValues();
            List<HeatingCooling> HeatingCoolingLST = HeatingCoolingUpgradeList.Count > 0 ? HeatingCoolingUpgradeList : HeatingCoolingBaseList;

            // Like Type2SysValues, this needs a heating and cooling entry.
            GetType2SysValues(HeatingCoolingLST[0], Type2SysValues);
            ErsRes.Tsv.UGRAIRCONDTYPE.Value = Type2SysValues.AirConditionerType;
            ErsRes.Tsv.UGRACCENTESTAR.Value = Type2SysValues.AirConditionerEstar;
            ErsRes.Tsv.UGRAIRCOP.Value = Type2SysValues.AirConditionerCop;
            ErsRes.Tsv.UGRHPsource.Value = Type2SysValues.HPsourceStr;
            ErsRes.Tsv.UGRCOP.Value = Math.Round(Type2SysValues.COP, 3);
            ErsRes.Tsv.UGRHPEQUIPTYPE.Value = Type2SysValues.HPEquipType;
            ErsRes.Tsv.UGRASHPHSPF.Value = Math.Round(Type2SysValues.ASHPHSPF, 3);
            ErsRes.Tsv.UGRASHPHSPF2.Value = Math.Round(Type2SysValues.ASHPHSPF2, 3);
            ErsRes.Tsv.UGRASHPSEER.Value = Math.Round(Type2SysValues.ASHPSEER, 3);
            ErsRes.Tsv.UGRASHPSEER2.Value = Math.Round(Type2SysValues.ASHPSEER2, 3);
        }

        /// <summary>
        /// Describes the air conditioner and the heat pump of one heating and cooling entry. The
        /// heating COP of a heat pump rated by HSPF is converted; the air conditioner's COP comes
        /// from its SEER the same way.
        /// </summary>
        private void GetType2SysValues(HeatingCooling HeatingCoolingItem, Type2SystemValues Type2SysValues)
        {
            Type2Systems type2 = HeatingCoolingItem.Type2;
            if (type2 == null)
            {
                return;
            }

            if (type2.AirConditioning != null)
            {
                CopSeerValue efficiency = type2.AirConditioning.Specifications.Efficiency;
                Type2SysValues.AirConditionerType = GetValue(type2.AirConditioning.Equipment.CentralType.English);
                Type2SysValues.AirConditionerEstar = type2.AirConditioning.EquipmentInformation.EnergyStar ? "ESTAR" : "N/A";
                Type2SysValues.AirConditionerCop = GetAirCondCopValueWithUnit(efficiency.IsCop, efficiency.Unit, efficiency.Value);
            }

            // At most one heat pump kind is set; the order matches GetAHRI.
            HeatPump heatPump = type2.AirHeatPump ?? type2.WaterHeatPump ?? type2.GroundHeatPump;
            if (heatPump != null)
            {
                CopSeerValue heating = heatPump.Specifications.HeatingEfficiency;
                Type2SysValues.HPsourceStr = type2.AirHeatPump != null ? "Air" : (type2.WaterHeatPump != null ? "Water" : "Ground");
                Type2SysValues.HPEquipType = GetValue(heatPump.Equipment.Type.English);
                Type2SysValues.COP = GetCOPValueWithUnit(heating.IsCop, heating.Unit, heating.Value);
                if (type2.AirHeatPump != null)
                {
                    CopSeerValue cooling = heatPump.Specifications.CoolingEfficiency;
                    Type2SysValues.ASHPHSPF = GetHeatEffUnitHSPFValue(heating.IsCop, heating.Unit, heating.Value);
                    Type2SysValues.ASHPHSPF2 = GetHeatEffUnitHSPF2Value(heating.IsCop, heating.Unit, heating.Value);
                    Type2SysValues.ASHPSEER = GetAirCondUnitSEERValue(cooling.IsCop, cooling.Unit, cooling.Value);
                    Type2SysValues.ASHPSEER2 = GetAirCondUnitSEER2Value(cooling.IsCop, cooling.Unit, cooling.Value);
                }
            }
        }

        /// <summary>
        /// Output capacity (kW) of the base house's heat pump; 0 without one.
        /// </summary>
        private decimal HPCAP()
        {
            if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].Type2 != null)
            {
                Type2Systems type2 = HeatingCoolingBaseList[0].Type2;
                HeatPump heatPump = type2.AirHeatPump ?? type2.WaterHeatPump ?? type2.GroundHeatPump;
                if (heatPump != null)
                {
                    return heatPump.Specifications.OutputCapacity.Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Model of the base house's central air conditioner; empty without one.
        /// </summary>
        private string ACModelNumber()
        {
            if (HeatingCoolingBaseList.Count > 0 && HeatingCoolingBaseList[0].Type2 != null && HeatingCoolingBaseList[0].Type2.AirConditioning != null)
            {
                return GetValue(HeatingCoolingBaseList[0].Type2.AirConditioning.EquipmentInformation.Model);
            }
            return "";
        }

        private string pDHWESTAR()
        {
            return GetDHWESTAR(HotWaterBaseList, true);
        }

        private string sDHWESTAR()
        {
            return GetDHWESTAR(HotWaterBaseList, false);
        }

        private string UGRpDHWESTAR()
        {
            return GetDHWESTAR(HotWaterUpgradeList.Count > 0 ? HotWaterUpgradeList : HotWaterBaseList, true);
        }

        private string UGRsDHWESTAR()
        {
            return GetDHWESTAR(HotWaterUpgradeList.Count > 0 ? HotWaterUpgradeList : HotWaterBaseList, false);
        }

        /// <summary>
        /// "ESTAR" when the primary (or secondary) hot water system is ENERGY STAR, "N/A" otherwise
        /// or when there is no such system.
        /// </summary>
        private string GetDHWESTAR(List<HotWater> HotWaterLST, bool primary)
        {
            if (HotWaterLST.Count > 0)
            {
                HotWaterComponent system = primary ? HotWaterLST[0].Primary : HotWaterLST[0].Secondary;
                if (system != null && system.EnergyStar)
                {
                    return "ESTAR";
                }
            }
            return "N/A";
        }

        /// <summary>
        /// Model of the base house's primary water heater; empty without one.
        /// </summary>
        private string priDHWModel()
        {
            if (HotWaterBaseList.Count > 0 && HotWaterBaseList[0].Primary != null)
            {
                return GetValue(HotWaterBaseList[0].Primary.EquipmentInformation.Model);
            }
            return "";
        }

        /// <summary>
        /// Number of solar hot water systems (primary or secondary) in the base house.
        /// </summary>
        private int NUMSOLSYS()
        {
            int count = 0;
            foreach (HotWater hotWater in HotWaterBaseList)
            {
                foreach (HotWaterComponent system in new[] { hotWater.Primary, hotWater.Secondary })
                {
                    if (system != null && system.EnergySource.Code == DhwEnergySources.Solar.Code)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Central ventilation system of the upgraded house; the same defaults as the base house.
        /// </summary>
        private void UGRHVIEQUIPandCenVentSysType()
        {
            List<Ventilation> VentilationLST = VentilationUpgradeList.Count > 0 ? VentilationUpgradeList : VentilationBaseList;
            ErsRes.Tsv.UGRCenVentSysType.Value = "No ventilation system";
            ErsRes.Tsv.UGRHVIEQUIP.Value = "N/A";

            if (VentilationLST.Count > 0)
            {
                string ventilationType;
                string ventilationEquipment;
                VentilationProperties(VentilationLST[0], out ventilationType, out ventilationEquipment);
                ErsRes.Tsv.UGRCenVentSysType.Value = ventilationType;
                ErsRes.Tsv.UGRHVIEQUIP.Value = ventilationEquipment;
            }
        }

        /// <summary>
        /// Kind of central ventilation system made by the whole-house ventilators, and whether its
        /// heat recovery ventilator is HVI certified ("N/A" without one). Without heat recovery the
        /// kind follows the flows: balanced, exhaust only or supply only.
        /// </summary>
        private void VentilationProperties(Ventilation VentilationItem, out string ventilationType, out string ventilationEquipment)
        {
            ventilationType = "No ventilation system";
            ventilationEquipment = "N/A";
            List<VentilatorObjects> ventilators = VentilationItem.WholeHouseVentilatorList;

            Hrv hrv = ventilators.OfType<Hrv>().FirstOrDefault();
            if (hrv != null)
            {
                ventilationType = VentilatorTypes.HrvErv.English;
                ventilationEquipment = hrv.IsHomeVentilatingInstituteCertified ? "HVI certified" : "Not HVI certified";
            }
            else
            {
                decimal supply = ventilators.Sum(x => x.SupplyFlowrate);
                decimal exhaust = ventilators.Sum(x => x.ExhaustFlowrate);
                if (supply > 0 && exhaust > 0)
                {
                    ventilationType = "Balanced";
                }
                else if (exhaust > 0)
                {
                    ventilationType = "Exhaust only";
                }
                else if (supply > 0)
                {
                    ventilationType = "Supply only";
                }
            }
        }

        /// <summary>
        /// Exhaust flow (L/s) that is not made up by supply air, from every ventilator of the base
        /// house: the flow that depressurizes the house. A dryer venting indoors takes no air out.
        /// </summary>
        private decimal DepressExhaust()
        {
            decimal value = 0;
            if (VentilationBaseList.Count > 0)
            {
                foreach (VentilatorObjects ventilator in VentilationBaseList[0].WholeHouseVentilatorList.Concat(VentilationBaseList[0].SupplementalVentilatorList))
                {
                    Dryer dryer = ventilator as Dryer;
                    if (dryer != null && dryer.Exhaust.Code != ExhaustLocationOptions.Outdoors.Code)
                    {
                        continue;
                    }
                    value += Math.Max(ventilator.ExhaustFlowrate - ventilator.SupplyFlowrate, 0);
                }
            }
            return value;
        }
    }
}

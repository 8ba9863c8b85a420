/*
 * Computes the equipment and window values of a TSV record from house data held in the class's
 * base and upgrade lists (foundations, air infiltration, heating and cooling, ventilation,
 * generation, windows) and from the simulation results. Most values come in pairs: a base method
 * reads the base list, and a UGR method reads the upgrade list when it has entries and otherwise
 * falls back to the base list. Some UGR methods read only the upgrade list or return a fixed
 * default instead. Shared helpers take whichever list is passed and mostly inspect only its first
 * entry. Most methods return their value, but the window-code and supplementary-heating methods
 * write straight into fields of ErsRes.Tsv.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.GenerationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HeatingCoolingComponents.SupplementaryHeat;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.ResultsComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.VentilationComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using System;
using System.Collections.Generic;
using System.Linq;
using static ca.pelleria.gc.VELVARIX.HouseFileLibrary.Conversions;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    /// <summary>
    /// Handles the integration of SOC (.h2k) data into E-Record - TSV sheet.
    /// </summary>
    public partial class ErsTSV
    {
        #region Methods

        /// <summary>
        /// Formulas - CrawlSpFloorAr
        /// </summary>
        /// <returns></returns>
        private decimal CrawlSpFloorAr()
        {
            // Adds GetFloorArea of each base crawlspace's Floor in list order; for example floors
            // of 40 and 25 give 65, and an empty list returns 0.
            decimal value = 0;
            if (CrawlspaceBaseList.Count > 0)
            {
                for (int i = 0; i < CrawlspaceBaseList.Count; i++)
                {
                    value = value + GetFloorArea(CrawlspaceBaseList[i].Floor);
                }
                return value;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Formulas - SlabFloorArea
        /// </summary>
        /// <returns></returns>
        private decimal SlabFloorArea()
        {
            // Same summation as the crawlspace area, over the base slab list: slabs of 90 and 10
            // give 100, and no slabs give 0.
            decimal value = 0;
            if (SlabBaseList.Count > 0)
            {
                for (int i = 0; i < SlabBaseList.Count; i++)
                {
                    value = value + GetFloorArea(SlabBaseList[i].Floor);
                }
                return value;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Formulas - BlowerDoorTest
        /// </summary>
        /// <returns></returns>
        private string BlowerDoorTest()
        {
            // Only the first infiltration entry is read. With no entry the result is an empty
            // string, and when the air tightness test code is anything but "x" the result is
            // "None". Otherwise IsCgsbTest picks the "CGSB" or "As operated" prefix, and the
            // calculated and test-data flags pick the suffix.
            if (NaturalAirInfiltrationBaseList.Count > 0)
            {
                if (NaturalAirInfiltrationBaseList[0].Specifications.House.AirTightnessTest.Code.Equals("x"))
                {
                    if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.IsCgsbTest.Equals(true))
                    {
                        // isCalculated is checked before AirLeakageTestData, so a calculated test
                        // is labelled Calculated whatever its test-data flag says.
                        if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.isCalculated.Equals(true))
                        {
                            return "CGSB - Calculated";
                        }
                        else if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.isCalculated.Equals(false) && NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.AirLeakageTestData.Equals(true))
                        {
                            // Reached only when isCalculated is false and AirLeakageTestData is
                            // true; with both flags false the plain "User specified" label is
                            // returned.
                            return "CGSB - User specified - Test data";
                        }
                        else
                        {
                            return "CGSB - User specified";
                        }
                    }
                    else
                    {
                        // Same suffix rules as the CGSB branch, with the "As operated" prefix when
                        // IsCgsbTest is false.
                        if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.isCalculated.Equals(true))
                        {
                            return "As operated - Calculated";
                        }
                        else if (NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.isCalculated.Equals(false) && NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.AirLeakageTestData.Equals(true))
                        {
                            return "As operated - User specified - Test data";
                        }
                        else
                        {
                            return "As operated - User specified";
                        }
                    }
                }
                else
                {
                    return "None";
                }
            }
            // An empty string, not "None", is what marks a house with no infiltration entry at
            // all.
            return "";
        }
        /// <summary>
        /// Formulas - FireplaceDamp1
        /// </summary>
        /// <returns></returns>
        private int FireplaceDamp1()
        {
            // Looks only at the first heating and cooling entry and its first additional opening.
            // A missing entry or a null or empty openings list returns 2, the same value
            // GetFireplaceDamp gives for an opening it does not classify.
            if (HeatingCoolingBaseList.Count > 0)
            {
                if (HeatingCoolingBaseList[0].AdditionalOpenings != null && HeatingCoolingBaseList[0].AdditionalOpenings.Count > 0)
                {
                    // The opening's code, flue diameter and damper flag go to GetFireplaceDamp, so
                    // the 0/1/2 rule is decided in one place for both openings.
                    return GetFireplaceDamp(HeatingCoolingBaseList[0].AdditionalOpenings[0].Code, HeatingCoolingBaseList[0].AdditionalOpenings[0].FlueDiameter, HeatingCoolingBaseList[0].AdditionalOpenings[0].DamperClosed);
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 2;
            }

        }
        /// <summary>
        /// Formulas - FireplaceDamp2
        /// </summary>
        /// <returns></returns>
        private int FireplaceDamp2()
        {
            // Uses the second opening (index 1), so it needs at least two openings; a house with
            // only one opening gets 2 here.
            if (HeatingCoolingBaseList.Count > 0)
            {
                if (HeatingCoolingBaseList[0].AdditionalOpenings != null && HeatingCoolingBaseList[0].AdditionalOpenings.Count > 1)
                {
                    return GetFireplaceDamp(HeatingCoolingBaseList[0].AdditionalOpenings[1].Code, HeatingCoolingBaseList[0].AdditionalOpenings[1].FlueDiameter, HeatingCoolingBaseList[0].AdditionalOpenings[1].DamperClosed);
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 2;
            }
        }
        /// <summary>
        /// Formulas - GetHeatSysSizeOP
        /// </summary>
        /// <param name="Code"></param>
        /// <returns></returns>
        private int GetHeatSysSizeOP(string Code)
        {
            // Maps code "1" to 1 and "2" to 2; any other string, including null, matches no case
            // and leaves 0.
            int value = 0;
            switch (Code)
            {
                case "1":
                    value = 1;
                    break;
                case "2":
                    value = 2;
                    break;
            }
            return value;
        }
        /// <summary>
        /// Formulas - GetFireplaceDamp
        /// </summary>
        /// <param name="Code"></param>
        /// <param name="FlueDiameter"></param>
        /// <param name="DamperClosed"></param>
        /// <returns></returns>
        private int GetFireplaceDamp(string Code, decimal FlueDiameter, bool DamperClosed)
        {
            int value = 0;
            // Code "1" or a flue diameter of zero or less returns 2 whatever the damper says.
            // Otherwise a closed damper gives 0 and an open one gives 1. Example: code "2",
            // diameter 150, damper open gives 1; code "2", diameter 0 gives 2.
            if ((Code != "1") && (FlueDiameter > 0))
            {
                // The two branches cover both bool values, so value is set to 0 or 1 before the
                // return.
                if (DamperClosed.Equals(true))
                {
                    value = 0;
                }
                else if (DamperClosed.Equals(false))
                {
                    value = 1;
                }
                return value;
            }
            else
            {
                return 2;
            }
        }
        /// <summary>
        /// Formulas - TotalVentSupply
        /// </summary>
        /// <returns></returns>
        private decimal TotalVentSupply()
        {
            // Base supply flow total, read from the first base ventilation entry by
            // GetTotalVentSupply.
            return GetTotalVentSupply(VentilationBaseList);
        }
        /// <summary>
        /// Formulas - UGRTotalVentSup
        /// </summary>
        /// <returns></returns>
        private decimal UGRTotalVentSup()
        {
            // Any upgrade ventilation entry replaces the base one entirely. An empty upgrade list
            // falls back to the base list, so the upgrade value then equals the base value.
            if (VentilationUpgradeList.Count > 0)
            {
                return GetTotalVentSupply(VentilationUpgradeList);
            }
            else
            {
                return GetTotalVentSupply(VentilationBaseList);
            }
        }
        /// <summary>
        /// Common 
        /// </summary>
        /// <param name="VentilationLST"></param>
        /// <returns></returns>
        private decimal GetTotalVentSupply(List<Ventilation> VentilationLST)
        {
            // Sums SupplyFlowrate over every whole house ventilator of the first ventilation entry
            // only; later entries are ignored. Ventilators at 30 and 25 give 55, an entry with no
            // ventilators sums to 0, and an empty list returns 0.
            if (VentilationLST.Count > 0)
            {
                return VentilationLST[0].WholeHouseVentilatorList.Sum(x => x.SupplyFlowrate);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Formulas - TotalVentExh
        /// </summary>
        /// <returns></returns>
        private decimal TotalVentExh()
        {
            // Base exhaust flow total, read from the first base ventilation entry by
            // GetTotalVentExh.
            return GetTotalVentExh(VentilationBaseList);
        }
        /// <summary>
        /// Formulas - UGRTotalVentExh
        /// </summary>
        /// <returns></returns>
        private decimal UGRTotalVentExh()
        {
            // Upgrade exhaust flow, falling back to the base list when there is no upgrade
            // ventilation entry, matching the supply pair.
            if (VentilationUpgradeList.Count > 0)
            {
                return GetTotalVentExh(VentilationUpgradeList);
            }
            else
            {
                return GetTotalVentExh(VentilationBaseList);
            }
        }
        /// <summary>
        /// Formulas - Credit_PV
        /// </summary>
        /// <returns></returns>
        private decimal Credit_PV()
        {
            // Converts the base results' annual utilized photovoltaic load from gigajoules to
            // kilowatt hours, then rounds to one decimal. Math.Round with only a digit count
            // rounds midpoints to even, so 123.45 becomes 123.4 and 123.55 becomes 123.6.
            return Math.Round(GigaJoulesToKiloWattHours(socResultBase.Monthly.Load.PhotoVoltaicUtilized.Annual), 1);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="VentilationLST"></param>
        /// <returns></returns>
        private decimal GetTotalVentExh(List<Ventilation> VentilationLST)
        {
            // Mirror of GetTotalVentSupply on ExhaustFlowrate: only the first entry's ventilators
            // are summed, and an empty list gives 0.
            if (VentilationLST.Count > 0)
            {
                return VentilationLST[0].WholeHouseVentilatorList.Sum(x => x.ExhaustFlowrate);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Formulas - Credit_Wind
        /// </summary>
        /// <returns></returns>
        private decimal Credit_Wind()
        {
            // Wind contribution from the first base generation entry, 0 when there is none.
            return getWindCredit(GenerationBaseList);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <returns></returns>
        private decimal kW()
        {
            // Photovoltaic capacity from the first base generation entry, 0 when the list is empty
            // or the capacity is null.
            return getkW(GenerationBaseList);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <returns></returns>
        private bool batteryStorage()
        {
            // Battery flag from the first base generation entry, false when the list is empty.
            return getbatteryStorage(GenerationBaseList);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <returns></returns>
        private decimal UGRkW()
        {
            // Reads the upgrade list only. Unlike the wind credit, an empty upgrade list yields 0
            // rather than the base capacity.
            return getkW(GenerationUpgradeList);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <returns></returns>
        private bool UGRbatteryStorage()
        {
            // Upgrade list only; no upgrade generation entry gives false rather than the base
            // flag.
            return getbatteryStorage(GenerationUpgradeList);
        }
        /// <summary>
        /// Formulas - UGRCredit_PV
        /// </summary>
        /// <returns></returns>
        private decimal UGRCredit_PV()
        {
            // A non-null HouseCode on the upgrade results is the test for whether upgrade results
            // exist. Without one, the base photovoltaic credit is reported instead.
            if (socResultUpgrade.HouseCode != null)
            {
                // Same gigajoule to kilowatt hour conversion and one-decimal rounding as
                // Credit_PV, applied to the upgrade results.
                return Math.Round(GigaJoulesToKiloWattHours(socResultUpgrade.Monthly.Load.PhotoVoltaicUtilized.Annual), 1);
            }
            return Credit_PV();
        }
        /// <summary>
        /// Formulas - UGRCredit_Wind
        /// </summary>
        /// <returns></returns>
        private decimal UGRCredit_Wind()
        {
            // Falls back to the base wind credit when the upgrade has no generation entry.
            if (GenerationUpgradeList.Count > 0)
            {
                return getWindCredit(GenerationUpgradeList);
            }
            return Credit_Wind();
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="GenerationLST"></param>
        /// <returns></returns>
        private decimal getWindCredit(List<Generation> GenerationLST)
        {
            // Only the first entry's nullable WindEnergyContribution is used. An empty list and a
            // null value both give 0.0.
            decimal Value = 0.0m;
            if (GenerationLST.Count > 0)
            {
                if (GenerationLST[0].WindEnergyContribution.HasValue)
                {
                    Value = GenerationLST[0].WindEnergyContribution.Value;
                }
            }
            return Value;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="GenerationLST"></param>
        /// <returns></returns>
        private decimal getkW(List<Generation> GenerationLST)
        {
            // Same first-entry rule for PhotovoltaicCapacity: no entry or a null capacity gives
            // 0.0.
            decimal Value = 0.0m;
            if (GenerationLST.Count > 0)
            {
                if (GenerationLST[0].PhotovoltaicCapacity.HasValue)
                {
                    Value = GenerationLST[0].PhotovoltaicCapacity.Value;
                }
            }
            return Value;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="GenerationLST"></param>
        /// <returns></returns>
        private bool getbatteryStorage(List<Generation> GenerationLST)
        {
            // BatteryStorage of the first entry, or false for an empty list.
            bool Value = false;
            if (GenerationLST.Count > 0)
            {
                Value = GenerationLST[0].BatteryStorage;
            }
            return Value;
        }
        /// <summary>
        /// Formulas - MostUsedWindowCode
        /// </summary>
        private void MostUsedWindowCode()
        {
            // Both codes start empty and stay empty when no base window has a valid type. The
            // results are written into the TSV fields rather than returned.
            string WindowCode = "";
            string WindowCodeNum = "";
            GetMostUsedWindowCode(WindowBaseList, out WindowCode, out WindowCodeNum);
            // WindowCode receives the type with the largest total area and WindowCodeNum the type
            // with the most windows, and the two can differ.
            ErsRes.Tsv.WindowCode.Value = WindowCode;
            ErsRes.Tsv.WindowCodeNum.Value = WindowCodeNum;
        }
        /// <summary>
        /// Formulas - UGRMostUsedWindowCode
        /// </summary>
        private void UGRMostUsedWindowCode()
        {
            string WindowCode = "";
            string WindowCodeNum = "";
            // Upgrade windows are used when there are any; otherwise the base windows are used, so
            // the upgrade codes then match the base codes.
            if (WindowUpgradeList.Count > 0)
            {
                GetMostUsedWindowCode(WindowUpgradeList, out WindowCode, out WindowCodeNum);
            }
            else
            {
                GetMostUsedWindowCode(WindowBaseList, out WindowCode, out WindowCodeNum);
            }
            // The upgrade results go to UGRWindowCode and UWindowCodeNum.
            ErsRes.Tsv.UGRWindowCode.Value = WindowCode;
            ErsRes.Tsv.UWindowCodeNum.Value = WindowCodeNum;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="WindowLST"></param>
        /// <param name="WindowCode"></param>
        /// <param name="WindowCodeNum"></param>
        private void GetMostUsedWindowCode(List<Window> WindowLST, out string WindowCode, out string WindowCodeNum)
        {
            // Groups windows by their construction type text and tracks, per type, the total
            // window count (sum of Number) and the total area (Area times Number). Both out values
            // are set before any work, so an empty list returns empty strings.
            WindowCode = "";
            WindowCodeNum = "";
            bool bExists = false;
            List<WindowObject> aWindows = new List<WindowObject>();

            for (int i = 0; i < WindowLST.Count; i++)
            {
                Window currentWindow = WindowLST[i];
                WindowObject newWindow1 = new WindowObject();
                bExists = false;
                //Check it's a valid type.
                System.Text.RegularExpressions.Regex pattern = new System.Text.RegularExpressions.Regex("^\\d{6}$");
                // Windows whose type text is not exactly six digits join no group, so they count
                // toward neither total.
                if (pattern.IsMatch(currentWindow.Construction.Type.Text))
                {
                    // A linear search finds an existing group with the same type. On a match, this
                    // window's area times its Number and its Number are added to that group.
                    for (int k = 0; k < aWindows.Count; k++)
                    {
                        if (aWindows[k].Type == currentWindow.Construction.Type.Text)
                        {
                            // Number is cast to int before multiplying, which truncates toward
                            // zero: Area 1.5 with Number 2.7 adds 3.0 and counts 2 windows.
                            aWindows[k].TotalArea = aWindows[k].TotalArea + currentWindow.Measurements.Area * (int)currentWindow.Number;
                            aWindows[k].Count = aWindows[k].Count + (int)currentWindow.Number;
                            bExists = true;
                        }
                    }
                    // The first window of a new type starts its own group with the same area and
                    // count rules.
                    if (!bExists)
                    {
                        newWindow1.Type = currentWindow.Construction.Type.Text;
                        newWindow1.TotalArea = (currentWindow.Measurements.Area * (int)currentWindow.Number);
                        newWindow1.Count = (int)currentWindow.Number;
                        aWindows.Add(newWindow1);
                    }
                }
            }
            // OrderByDescending is a stable sort, so among tied groups the type seen first wins.
            // Example: type A with count 4 and area 6.0 and type B with count 2 and area 8.0 give
            // WindowCodeNum A and WindowCode B.
            if (aWindows.Count > 0)
            {
                List<WindowObject> orderedCount = aWindows.OrderByDescending(x => x.Count).ToList();
                WindowObject MostUsedCount = orderedCount.First();

                List<WindowObject> orderedArea = aWindows.OrderByDescending(x => x.TotalArea).ToList();
                WindowObject MostUsedArea = orderedArea.First();

                WindowCodeNum = MostUsedCount.Type;
                WindowCode = MostUsedArea.Type;
            }
        }
        /// <summary>
        /// Formulas -HRVEFF0C
        /// </summary>
        /// <returns></returns>
        private decimal HRVEFF0C()
        {
            // Returns Efficiency1 of the first whole house ventilator whose VentilatorType code is
            // "1", searching only the first base ventilation entry. The result is 0.0 when no
            // entry or no ventilator matches.
            if (VentilationBaseList.Count > 0)
            {
                if (VentilationBaseList[0].WholeHouseVentilatorList.Count > 0)
                {
                    for (int i = 0; i < VentilationBaseList[0].WholeHouseVentilatorList.Count; i++)
                    {
                        if (VentilationBaseList[0].WholeHouseVentilatorList[i].VentilatorType.Code.Equals("1"))
                        {
                            // The cast relies on a ventilator with that code being an Hrv
                            // instance; any other runtime type at this point throws
                            // InvalidCastException.
                            Hrv myhrv = (Hrv)VentilationBaseList[0].WholeHouseVentilatorList[i];
                            return myhrv.Efficiency1;
                        }
                    }
                }
            }
            return 0.0m;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <param name="FurnaceModel"></param>
        /// <returns></returns>
        private string GetFurnaceModel(List<HeatingCooling> HeatingCoolingLST, string FurnaceModel)
        {
            // Starts from the passed model. When the first entry's Type2 holds a heat pump, that
            // pump's model is appended through FormatFurnaceModel. Air, water and ground are
            // checked in that order, and only the first non-null one is used.
            if (HeatingCoolingLST.Count > 0)
            {
                if (HeatingCoolingLST[0].Type2 != null)
                {
                    if (HeatingCoolingLST[0].Type2.AirHeatPump != null)
                    {
                        // Example: passed model "A100" with heat pump model "HP20" gives
                        // "A100;HP20"; a null passed model gives ";HP20".
                        FurnaceModel = FormatFurnaceModel(FurnaceModel, HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation.Model);
                    }
                    else if (HeatingCoolingLST[0].Type2.WaterHeatPump != null)
                    {
                        FurnaceModel = FormatFurnaceModel(FurnaceModel, HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.Model);
                    }
                    else if (HeatingCoolingLST[0].Type2.GroundHeatPump != null)
                    {
                        FurnaceModel = FormatFurnaceModel(FurnaceModel, HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.Model);
                    }
                }
            }
            // Only the paths without a heat pump can leave null here, because FormatFurnaceModel
            // returns a non-null string; the result is never null.
            if (FurnaceModel == null)
            {
                FurnaceModel = "";
            }
            return FurnaceModel;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="Type1Model"></param>
        /// <param name="Type2Model"></param>
        /// <returns></returns>
        private string FormatFurnaceModel(string Type1Model, string Type2Model)
        {
            // Joins both models with ";". A lone Type1Model is kept as is, and a lone Type2Model
            // gets a leading ";". Both null give "". An empty but non-null Type1Model takes the
            // first branch and also yields ";" plus the Type2 model.
            string sValue = "";
            if ((Type1Model != null) && (Type2Model != null))
            {
                sValue = Type1Model + ";" + Type2Model;
            }
            else if ((Type1Model != null) && (Type2Model == null))
            {
                sValue = Type1Model;
            }
            else if ((Type2Model != null))
            {
                sValue = ";" + Type2Model;
            }
            return sValue;
        }
        /// <summary>
        /// Formulas - FURDCMOTOR
        /// </summary>
        /// <returns></returns>
        private int FURDCMOTOR()
        {
            // Base energy-efficient motor flag as 1 or 0.
            return GetFURDCMOTOR(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - UGRFURDCMOTOR
        /// </summary>
        /// <returns></returns>
        private int UGRFURDCMOTOR()
        {
            // Upgrade heating entry when present, otherwise the base list.
            if (HeatingCoolingUpgradeList.Count > 0)
            {
                return GetFURDCMOTOR(HeatingCoolingUpgradeList);
            }
            else
            {
                return GetFURDCMOTOR(HeatingCoolingBaseList);
            }
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private int GetFURDCMOTOR(List<HeatingCooling> HeatingCoolingLST)
        {
            // Returns 1 only when the first entry's Type1 has FansAndPump with
            // HasEnergyEfficientMotor set. An empty list, a null Type1 or a null FansAndPump gives
            // 0.
            if (HeatingCoolingLST.Count > 0)
            {
                if (HeatingCoolingLST[0].Type1 != null)
                {
                    if (HeatingCoolingLST[0].Type1.FansAndPump != null)
                    {
                        if (HeatingCoolingLST[0].Type1.FansAndPump.HasEnergyEfficientMotor)
                        {
                            return 1;
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Formulas - HPESTAR
        /// </summary>
        /// <returns></returns>
        private string HPESTAR()
        {
            // Base heat pump certification label.
            return GetHPESTAR(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - UGRHPESTAR
        /// </summary>
        /// <returns></returns>
        private string UGRHPESTAR()
        {
            // Upgrade label, falling back to the base list when there is no upgrade heating entry.
            if (HeatingCoolingUpgradeList.Count > 0)
            {
                return GetHPESTAR(HeatingCoolingUpgradeList);
            }
            else
            {
                return GetHPESTAR(HeatingCoolingBaseList);
            }
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private string GetHPESTAR(List<HeatingCooling> HeatingCoolingLST)
        {
            // Checks the first entry's Type2. An air heat pump flagged EnergyStar gives "ESTAR";
            // otherwise a ground or water heat pump with CanCsaC448 gives "C448". Everything else,
            // including an empty list or a null Type2, gives "N/A".
            if (HeatingCoolingLST.Count > 0)
            {
                if (HeatingCoolingLST[0].Type2 != null)
                {
                    if (HeatingCoolingLST[0].Type2.AirHeatPump != null && HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation.EnergyStar)
                    {
                        return "ESTAR";
                    }
                    // Also reached when an air heat pump exists without the EnergyStar flag, in
                    // which case the ground or water objects on the same Type2 decide the result.
                    if ((HeatingCoolingLST[0].Type2.GroundHeatPump != null && HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.CanCsaC448) || (HeatingCoolingLST[0].Type2.WaterHeatPump != null && HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.CanCsaC448))
                    {
                        return "C448";
                    }
                }
            }
            return "N/A";
        }
        /// <summary>
        /// Formulas - AHRI
        /// </summary>
        /// <returns></returns>
        private int AHRI()
        {
            // Base rating through GetAHRI, which needs a nonempty base list with Type2 set.
            return GetAHRI(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - CCASHP
        /// </summary>
        /// <returns></returns>
        private bool CCASHP()
        {
            // Base cold-climate flag through GetCCASHP, with the same precondition as GetAHRI.
            return GetCCASHP(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - CCASHPCOP
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPCOP()
        {
            // Each of these wrappers passes a selector string that picks the ColdClimateHeatPump
            // field GetCCASHPNumbers returns. The string must equal one of its literal cases
            // exactly, or 0 comes back.
            return GetCCASHPNumbers(HeatingCoolingBaseList, "COP");
        }
        /// <summary>
        /// Formulas - CCASHPSEER
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPSEER()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "SEER");
        }
        /// <summary>
        /// Formulas - CCASHPSEER2
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPSEER2()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "SEER2");
        }
        /// <summary>
        /// Formulas - CCASHPCap
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPCap()
        {
            return GetCCASHPNumbers(HeatingCoolingBaseList, "Cap");
        }
        /// <summary>
        /// Formulas - CCASHPHSPF
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPHSPF()
        {
            // Reported only when the heating efficiency unit is 0, and then scaled by 1.15.
            return GetCCASHPNumbers(HeatingCoolingBaseList, "HSPF");
        }
        /// <summary>
        /// Formulas - CCASHPHSPF2
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPHSPF2()
        {
            // Reported only when the heating efficiency unit is 1, unscaled.
            return GetCCASHPNumbers(HeatingCoolingBaseList, "HSPF2");
        }
        /// <summary>
        /// Formulas - CCASHPCapacityMaintenance
        /// </summary>
        /// <returns></returns>
        private decimal CCASHPCapacityMaintenance()
        {
            // Stored capacity maintenance value, or 0 for a non-cold-climate system.
            return GetCCASHPNumbers(HeatingCoolingBaseList, "CapM");
        }
        /// <summary>
        /// Formulas - UGRCCASHP
        /// </summary>
        /// <returns></returns>
        private bool UGRCCASHP()
        {

            // Upgrade cold-climate flag when an upgrade heating entry exists, otherwise the base
            // flag.
            if (HeatingCoolingUpgradeList.Count > 0)
            {
                return GetCCASHP(HeatingCoolingUpgradeList);
            }
            else
            {
                return GetCCASHP(HeatingCoolingBaseList);
            }
        }
        /// <summary>
        /// Formulas - NumberOfHeads
        /// </summary>
        /// <returns></returns>
        private int NumberOfHeads()
        {
            // Head count of the base air heat pump, read by GetNumberOfHeads.
            return GetNumberOfHeads(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - UGRNumberOfHeads
        /// </summary>
        /// <returns></returns>
        private int UGRNumberOfHeads()
        {
            // Unlike most UGR values, a missing upgrade heating entry gives 0 rather than the base
            // count.
            if (HeatingCoolingUpgradeList.Count > 0)
            {
                return GetNumberOfHeads(HeatingCoolingUpgradeList);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private int GetAHRI(List<HeatingCooling> HeatingCoolingLST)
        {
            // Reads the first entry's Type2 without checking for an empty list or a null Type2, so
            // callers must supply both. The first non-null heat pump among air, water and ground
            // supplies the rating, and none gives 0.
            if (HeatingCoolingLST[0].Type2.AirHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.AirHeatPump.EquipmentInformation.AHRI;
            }
            else if (HeatingCoolingLST[0].Type2.WaterHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.WaterHeatPump.EquipmentInformation.AHRI;
            }
            else if (HeatingCoolingLST[0].Type2.GroundHeatPump != null)
            {
                return HeatingCoolingLST[0].Type2.GroundHeatPump.EquipmentInformation.AHRI;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private bool GetCCASHP(List<HeatingCooling> HeatingCoolingLST)
        {
            // True only for an air heat pump whose ColdClimateHeatPump object is present; water
            // and ground heat pumps never qualify. It has the same precondition as GetAHRI.
            return HeatingCoolingLST[0].Type2.AirHeatPump != null && HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump != null;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private int GetNumberOfHeads(List<HeatingCooling> HeatingCoolingLST)
        {
            // NumberOfHeads counts only for an air heat pump whose equipment type code is "3".
            // Example: code "3" with 4 heads gives 4; code "1" with 4 heads, or no air heat pump,
            // gives 0.
            return HeatingCoolingLST[0].Type2.AirHeatPump != null ? (HeatingCoolingLST[0].Type2.AirHeatPump.Equipment.Type.Code != "3" ? 0 : HeatingCoolingLST[0].Type2.AirHeatPump.Equipment.NumberOfHeads) : 0;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <param name="Component"></param>
        /// <returns></returns>
        private decimal GetCCASHPNumbers(List<HeatingCooling> HeatingCoolingLST, string Component)
        {
            // GetCCASHP runs first, so ColdClimateHeatPump is non-null in every branch below. A
            // non-cold-climate system, or a selector matching no branch, returns 0.
            if (GetCCASHP(HeatingCoolingLST))
            {
                if (Component == "COP")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.Cop;
                }
                else if (Component == "HSPF")
                {
                    // Heating efficiency is split by unit: unit 0 feeds HSPF scaled by 1.15, and
                    // unit 1 feeds HSPF2 unchanged, so at most one of the pair is nonzero.
                    // Example: efficiency 9.0 with unit 0 gives HSPF 10.35 and HSPF2 0.
                    if (HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.HeatingEfficiencyUnit == 0)
                    {
                        return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.HeatingEfficiency * 1.15m;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (Component == "HSPF2")
                {
                    if (HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.HeatingEfficiencyUnit == 1)
                    {
                        return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.HeatingEfficiency;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (Component == "SEER")
                {
                    // Cooling uses the same unit split without scaling: unit 0 reports SEER and
                    // unit 1 reports SEER2, and any other unit gives 0 for both.
                    if (HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CoolingEfficiencyUnit == 0)
                    {
                        return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CoolingEfficiency;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (Component == "SEER2")
                {
                    if (HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CoolingEfficiencyUnit == 1)
                    {
                        return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CoolingEfficiency;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (Component == "Cap")
                {
                    // Capacity and capacity maintenance are returned as stored, with no unit
                    // check.
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.Capacity;
                }
                else if (Component == "CapM")
                {
                    return HeatingCoolingLST[0].Type2.AirHeatPump.ColdClimateHeatPump.CapacityMaintenance;
                }
            }
            return 0;
        }
        /// <summary>
        /// Formulas - nELECTHERMOS
        /// </summary>
        /// <returns></returns>
        private int nELECTHERMOS()
        {
            // Base electronic thermostat count.
            return GetnELECTHERMOS(HeatingCoolingBaseList);
        }
        /// <summary>
        /// Formulas - UGRnELECTHERMOS
        /// </summary>
        /// <returns></returns>
        private int UGRnELECTHERMOS()
        {
            // Upgrade count when an upgrade heating entry exists, otherwise the base count.
            if (HeatingCoolingUpgradeList.Count > 0)
            {
                return GetnELECTHERMOS(HeatingCoolingUpgradeList);
            }
            else
            {
                return GetnELECTHERMOS(HeatingCoolingBaseList);
            }
        }
        /// <summary>
        /// Formulas - SupplementarySys1Values
        /// </summary>
        private void SupplementarySys1Values()
        {
            // A fresh SupplementarySystemValues is made on each call. When the base house has no
            // first supplementary heater, the TSV fields receive whatever values that new object
            // starts with.
            SupplementarySystemValues SupplSystemValues = new SupplementarySystemValues();
            if (HeatingCoolingBaseList.Count > 0)
            {
                if (HeatingCoolingBaseList[0].SupplementaryHeating != null && HeatingCoolingBaseList[0].SupplementaryHeating.Count > 0)
                    GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[0], SupplSystemValues);
            }
            // These three fields are written on every call, so values left from an earlier run are
            // replaced even when no heater was found.
            ErsRes.Tsv.SuppHtgType1.Value = SupplSystemValues.SuppHtgType;
            ErsRes.Tsv.SuppHtgFuel1.Value = SupplSystemValues.SuppHtgFuel;
            ErsRes.Tsv.EPACSASuppHtg1.Value = SupplSystemValues.EPACSASuppHtg;
        }
        /// <summary>
        /// Formulas - SupplementarySys2Values
        /// </summary>
        private void SupplementarySys2Values()
        {
            // Same as the first system, using the second supplementary heater (index 1), which
            // needs at least two heaters.
            SupplementarySystemValues SupplSystemValues = new SupplementarySystemValues();
            if (HeatingCoolingBaseList.Count > 0)
            {
                if (HeatingCoolingBaseList[0].SupplementaryHeating != null && HeatingCoolingBaseList[0].SupplementaryHeating.Count > 1)
                    GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[1], SupplSystemValues);
            }
            ErsRes.Tsv.SuppHtgType2.Value = SupplSystemValues.SuppHtgType;
            ErsRes.Tsv.SuppHtgFuel2.Value = SupplSystemValues.SuppHtgFuel;
            ErsRes.Tsv.EPACSASuppHtg2.Value = SupplSystemValues.EPACSASuppHtg;
        }
        /// <summary>
        /// Formulas - UGRSupplementarySys1Values
        /// </summary>
        private void UGRSupplementarySys1Values()
        {
            SupplementarySystemValues SupplSystemValues = new SupplementarySystemValues();
            // The upgrade's first supplementary heater is used only when the upgrade entry has
            // one. An upgrade heating entry without supplementary heaters falls back to the base
            // heater, and with neither the defaults of the new object are written.
            if (HeatingCoolingUpgradeList.Count > 0 && HeatingCoolingUpgradeList[0].SupplementaryHeating != null && HeatingCoolingUpgradeList[0].SupplementaryHeating.Count > 0)
            {
                GetSupplementarySysValues(HeatingCoolingUpgradeList[0].SupplementaryHeating[0], SupplSystemValues);
            }
            else
            {
                if (HeatingCoolingBaseList.Count > 0)
                {
                    if (HeatingCoolingBaseList[0].SupplementaryHeating != null && HeatingCoolingBaseList[0].SupplementaryHeating.Count > 0)
                        GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[0], SupplSystemValues);
                }
            }
            ErsRes.Tsv.UGRSuppHtgType1.Value = SupplSystemValues.SuppHtgType;
            ErsRes.Tsv.UGRSuppHtgFuel1.Value = SupplSystemValues.SuppHtgFuel;
            ErsRes.Tsv.UEPACSASuppHtg1.Value = SupplSystemValues.EPACSASuppHtg;
        }
        /// <summary>
        /// Formulas - UGRSupplementarySys2Values
        /// </summary>
        private void UGRSupplementarySys2Values()
        {
            SupplementarySystemValues SupplSystemValues = new SupplementarySystemValues();
            // Same fallback as the first upgrade system, applied to the second heater at index 1
            // of each list.
            if (HeatingCoolingUpgradeList.Count > 0 && HeatingCoolingUpgradeList[0].SupplementaryHeating != null && HeatingCoolingUpgradeList[0].SupplementaryHeating.Count > 1)
            {
                GetSupplementarySysValues(HeatingCoolingUpgradeList[0].SupplementaryHeating[1], SupplSystemValues);
            }
            else
            {
                if (HeatingCoolingBaseList.Count > 0)
                {
                    if (HeatingCoolingBaseList[0].SupplementaryHeating != null && HeatingCoolingBaseList[0].SupplementaryHeating.Count > 1)
                        GetSupplementarySysValues(HeatingCoolingBaseList[0].SupplementaryHeating[1], SupplSystemValues);
                }
            }
            ErsRes.Tsv.UGRSuppHtgType2.Value = SupplSystemValues.SuppHtgType;
            ErsRes.Tsv.UGRSuppHtgFuel2.Value = SupplSystemValues.SuppHtgFuel;
            ErsRes.Tsv.UEPACSASuppHtg2.Value = SupplSystemValues.EPACSASuppHtg;
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="SupplHeat"></param>
        /// <param name="SupplSystemValues"></param>
        private void GetSupplementarySysValues(SupplementaryHeat SupplHeat, SupplementarySystemValues SupplSystemValues)
        {
            // Fills the passed object in place: the type comes from the equipment type's English
            // text, and the fuel comes from GetSpaceHeatingFuel applied to the energy source code.
            SupplSystemValues.SuppHtgType = SupplHeat.Equipment.Type.English;
            SupplSystemValues.SuppHtgFuel = GetSpaceHeatingFuel(SupplHeat.Equipment.EnergySource.Code);
            // EPACSASuppHtg is set to "EPACSA" only when CsaEpa is true and the energy source code
            // is "5", "6", "7" or "8". Otherwise the field keeps the value the object already had.
            if (SupplHeat.EquipmentInformation.CsaEpa.Equals(true))
            {

                if ((SupplHeat.Equipment.EnergySource.Code.Equals("5")) || (SupplHeat.Equipment.EnergySource.Code.Equals("6")) || (SupplHeat.Equipment.EnergySource.Code.Equals("7")) || (SupplHeat.Equipment.EnergySource.Code.Equals("8")))
                {
                    SupplSystemValues.EPACSASuppHtg = "EPACSA";
                }
            }
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="HeatingCoolingLST"></param>
        /// <returns></returns>
        private int GetnELECTHERMOS(List<HeatingCooling> HeatingCoolingLST)
        {
            // An empty list gives 0. Otherwise the first entry's Type1 is read directly, so it
            // must be non-null, and baseboards with equipment information supply the thermostat
            // count cast to int; missing baseboards or information give 0.
            return HeatingCoolingLST.Count <= 0 ? 0 : HeatingCoolingLST[0].Type1.Baseboards != null && HeatingCoolingLST[0].Type1.Baseboards.EquipmentInformation != null ? (int)HeatingCoolingLST[0].Type1.Baseboards.EquipmentInformation.NumberOfElectronicThermostats : 0;
        }
        /// <summary>
        /// Formulas - NUMWINDOWS
        /// </summary>
        /// <returns></returns>
        private int NUMWINDOWS()
        {
            // Totals Number across all base windows, each cast to int before adding, so 2.6 counts
            // as 2. Unlike the most-used window code, windows of any type code count. Entries with
            // Number 2 and 3 give 5.
            int value = 0;
            foreach (Window MyWindow in WindowBaseList)
            {
                value += (int)MyWindow.Number;
            }
            return value;
        }
        /// <summary>
        /// Formulas - NUMWINESTAR
        /// </summary>
        /// <returns></returns>
        private int NUMWINESTAR()
        {
            // Base count of Energy Star windows.
            return GetNUMWINESTAR(WindowBaseList);
        }
        /// <summary>
        /// Formulas - NUMWIN105
        /// </summary>
        /// <returns></returns>
        private int NUMWIN105()
        {
            // Base window count in the 105 category, computed by GetNUMWIN105.
            return GetNUMWIN105(WindowBaseList);
        }
        /// <summary>
        /// Formulas - NUMWIN122
        /// </summary>
        /// <returns></returns>
        private int NUMWIN122()
        {
            // Base window count in the 122 category, computed by GetNUMWIN122.
            return GetNUMWIN122(WindowBaseList);
        }
        /// <summary>
        /// Formulas - UGRNUMWIN105
        /// </summary>
        /// <returns></returns>
        private int UGRNUMWIN105()
        {
            // Upgrade windows only, with no fallback to the base windows.
            return GetNUMWIN105(WindowUpgradeList);
        }
        /// <summary>
        /// Formulas - UGRNUMWIN122
        /// </summary>
        /// <returns></returns>
        private int UGRNUMWIN122()
        {
            // Upgrade windows only, with no fallback to the base windows.
            return GetNUMWIN122(WindowUpgradeList);
        }
        /// <summary>
        /// Formulas - NumER40plus
        /// </summary>
        /// <returns></returns>
        private int NumER40plus()
        {
            // Base window count in the ER 40-plus band.
            return GetER40plus(WindowBaseList);
        }
        /// <summary>
        /// Formulas - NumER34to39
        /// </summary>
        /// <returns></returns>
        private int NumER34to39()
        {
            // Base window count in the ER 34 to 39 band.
            return GetER34to39(WindowBaseList);
        }
        /// <summary>
        /// Formulas - UGRNumER40plus
        /// </summary>
        /// <returns></returns>
        private int UGRNumER40plus()
        {
            // Reads only the upgrade windows, with no fallback to the base house, so an upgrade
            // without windows depends on how GetER40plus handles an empty list.
            return GetER40plus(WindowUpgradeList);
        }
        /// <summary>
        /// Formulas - UGRNumER34to39
        /// </summary>
        /// <returns></returns>
        private int UGRNumER34to39()
        {
            // Upgrade windows only, like its ER 40-plus counterpart.
            return GetER34to39(WindowUpgradeList);
        }
        /// <summary>
        /// Formulas - UGRNUMWINESTAR
        /// </summary>
        /// <returns></returns>
        private int UGRNUMWINESTAR()
        {
            // Falls back to the base windows when the upgrade has none, unlike the 105, 122 and ER
            // counts.
            if (WindowUpgradeList.Count > 0)
            {
                return GetNUMWINESTAR(WindowUpgradeList);
            }
            return GetNUMWINESTAR(WindowBaseList);
        }
        /// <summary>
        /// Common
        /// </summary>
        /// <param name="WindowLST"></param>
        /// <returns></returns>
        private int GetNUMWINESTAR(List<Window> WindowLST)
        {
            // Counts windows, not entries: an Energy Star entry with Number 3 adds 3. An empty
            // list returns 0.
            int myValue = 0;
            if (WindowLST.Count > 0)
            {
                for (int i = 0; i < WindowLST.Count; i++)
                {
                    if (WindowLST[i].Construction.EnergyStar.Equals(true))
                    {
                        // decimal.ToInt32 truncates toward zero, so a Number of 2.9 adds 2,
                        // matching the int cast used in NUMWINDOWS.
                        myValue += decimal.ToInt32(WindowLST[i].Number);
                    }
                }
                return myValue;
            }
            return 0;
        }

        #endregion
    }
}

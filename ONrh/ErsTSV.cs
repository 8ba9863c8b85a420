/*
 * Builds the ERS result record for one evaluated house by filling the TSV and ERS field groups of
 * ErsRes from the loaded house, its simulation results and the run options. CalculateTSV first
 * hands the simulation results and ROC flags to PopulateFromH2K. It then runs a fixed series of
 * helpers whose return values are not used here, and after that assigns fields one at a time,
 * mostly from helpers named after the field. Base-house values come from socHouse and
 * socResultBase, upgrade values from socUpgradeHouse and socResultUpgrade, and the HOC and
 * reference columns from the hoc and ref results, all held in members shared across the partial
 * class. Several fields are first set to a default and overwritten later for some building types,
 * and others are derived from fields assigned earlier in the same method, so the order of the
 * assignments matters.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.ONrh.Resources;
using ca.pelleria.gc.VELVARIX.ONrh.Scripts;
using ca.onrh.ers;
using MccArgs;
using OnrhArgs;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Calculates the ERS TSV fields
        /// </summary>
        /// <param name="resultHouses">Simulation result of house</param>
        /// <param name="useRocHouse">input use ROC house</param>
        /// <param name="useRocUpgradeHouse">input use ROC for upgrade house</param>
        public ErsResults CalculateTSV(List<HouseFile> resultHouses, bool useRocHouse, bool useRocUpgradeHouse)
        {
            // Runs before every other step. Everything after this reads members such as socHouse,
            // socUpgradeHouse, socResultBase, socResultUpgrade, the base lists and the category
            // results, and this method assigns none of them. Any loading they need therefore has
            // to happen in this call or in earlier calls on the same instance. resultHouses is
            // also read again further down for the gross building surface area of its first entry.
            PopulateFromH2K(resultHouses, useRocHouse, useRocUpgradeHouse);

            //ERS data fields calculation
            DomesticHotWater();
            // These helpers are called only for their effects, because nothing they return is
            // assigned. Where a helper has a UGR counterpart, the counterpart runs right after it.
            // The series ends with GetInfo, so any state these calls leave behind is already in
            // place before the direct field assignments start.
            EnergyConsumptionFuel();
            UGRDomesticHotWater();
            UGREnergyConsumptionFuel();
            HVIEQUIPandCenVentSysType();
            UGRHVIEQUIPandCenVentSysType();
            DrainWaterHeatRecovery();
            UGRDrainWaterHeatRecovery();
            Type1HeatingSystem();
            UGRType1HeatingSystem();
            HeatingSysValues();
            Type2SysValues();
            UGRType2SysValues();
            SupplementarySys1Values();
            SupplementarySys2Values();
            UGRSupplementarySys1Values();
            UGRSupplementarySys2Values();
            MostUsedWindowCode();
            UGRMostUsedWindowCode();
            AirQualityFields();
            UGRAirQualityFields();
            GetInfo();

            // From here on, each TSV field is either copied straight from the program information
            // and specifications of socHouse or taken from a helper named after the field. Copied
            // values are stored as they are, with no trimming or validation, except for the postal
            // codes further down.
            ErsRes.Tsv.YearBuilt.Value = YearBuilt();
            ErsRes.Tsv.ClientCity.Value = ClientCity();
            ErsRes.Tsv.ClientAddr.Value =  socHouse.ProgramInformation.Client.StreetAddress.Street;
            ErsRes.Tsv.Builder.Value = socHouse.ProgramInformation.File.Identification;
            ErsRes.Tsv.HouseRegion.Value = socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory;
            ErsRes.Tsv.WeatherLoc.Value = WeatherLoc();
            ErsRes.Tsv.EntryBy.Value = socHouse.ProgramInformation.File.EnteredBy;
            ErsRes.Tsv.ClientName.Value = ClientName();
            ErsRes.Tsv.Telephone.Value = socHouse.ProgramInformation.Client.Telephone;
            ErsRes.Tsv.FloorArea.Value = FloorArea();
            ErsRes.Tsv.Footprint.Value = Footprint();
            ErsRes.Tsv.TypeOfHouse.Value = socHouse.House.Specifications.HouseType.English;
            ErsRes.Tsv.CeilIns.Value = CeilIns();
            ErsRes.Tsv.FndWallIns.Value = FndWallIns();
            ErsRes.Tsv.MainWallIns.Value = MainWallIns();
            ErsRes.Tsv.Storeys.Value = socHouse.House.Specifications.Storeys.English;
            ErsRes.Tsv.TotalOccupants.Value = TotalOccupants();
            ErsRes.Tsv.PlanShape.Value = socHouse.House.Specifications.PlanShape.English;
            // Only the first entry of each base list is read here. The temperature and
            // air-infiltration lists are expected to hold at least one entry by this point.
            ErsRes.Tsv.TBSMNT.Value = TemperaturesBaseList[0].Basement.HeatingSetPoint;
            ErsRes.Tsv.TMAIN.Value = TemperaturesBaseList[0].MainFloors.DaytimeHeatingSetPoint;
            ErsRes.Tsv.HSEVOL.Value = NaturalAirInfiltrationBaseList[0].Specifications.House.Volume;
            // AIR50P and HSEVOL are stored before the NLR block. That block reads them back from
            // ErsRes instead of recomputing them, so moving it above these lines would make it use
            // whatever the fields held before this call.
            ErsRes.Tsv.AIR50P.Value = AIR50P();
            ErsRes.Tsv.LEAKAR.Value = NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.LeakageArea;

            //calculation in accordance with the specified house type
            if (socHouse.House.Specifications.BuildingType == building_types.Houses)
            {
                // Because && binds tighter than ||, this reads as "common surface area is
                // non-zero, or the house type is none of the four attached types". A detached
                // house with a common area of 0 gets an NLR. A double or semi-detached house gets
                // one only when its common area is non-zero, for example 30. When the test fails,
                // NLR is left with whatever value it already held.
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0 ||
                    socHouse.House.Specifications.HouseType != HouseTypes.ApartmentNonMurb &&
                    socHouse.House.Specifications.HouseType != HouseTypes.DoubleSemiDetached &&
                    socHouse.House.Specifications.HouseType != HouseTypes.RowHouseEndUnit &&
                    socHouse.House.Specifications.HouseType != HouseTypes.RowHouseMiddleUnit)
                {
                    // The AIR50P × house-volume product, times 1000, is divided by 3600 times the
                    // total of the building's gross surface area and the common surface area, and
                    // the result is rounded to 3 decimals. Example: AIR50P 3.6 and volume 500 give
                    // 1,800,000; a surface area of 250 plus a common area of 0 gives 3600 × 250 =
                    // 900,000; NLR = 2.000. The same formula appears in all three building-type
                    // branches; only the conditions around it differ.
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 /
                                                           (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea +
                                                                    NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }

            }
            else if (socHouse.House.Specifications.BuildingType == building_types.Duplex)
            {
                // Duplexes get an NLR only when the common surface area is strictly positive,
                // whatever the house type. A zero or negative common area leaves NLR unchanged.
                // This differs from the non-zero test used for houses and MURBs.
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea > 0)
                {
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 /
                                                           (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea +
                                                                    NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }
            }
            else if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // Same precedence as the houses branch, with the types checked against the MURB
                // set. A non-zero common area is enough on its own. Otherwise the house type must
                // be none of the three attached MURB types listed.
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0 ||
                    socHouse.House.Specifications.HouseType != HouseTypesMurb.ApartmentRow &&
                    socHouse.House.Specifications.HouseType != HouseTypesMurb.AttachedDuplex &&
                    socHouse.House.Specifications.HouseType != HouseTypesMurb.AttachedTriplex)
                {
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 /
                                                           (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea +
                                                                    NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }
            }

            // A fixed text that does not depend on the house or the options.
            ErsRes.Tsv.Registration.Value = "EXPERT_VERSN";
            ErsRes.Tsv.ProgramName.Value = ProgramName();
            ErsRes.Tsv.EGHSpaceEnergy.Value = EGHSpaceEnergy();
            // The fuel-cost helpers take the result set as an argument. The base columns here pass
            // socResultBase, and the UGR columns below pass socResultUpgrade to the same helpers,
            // so both columns are computed the same way.
            ErsRes.Tsv.EGHFcostElec.Value = EGHFcostElec(socResultBase);
            ErsRes.Tsv.EGHFcostNGas.Value = EGHFcostNGas(socResultBase);
            ErsRes.Tsv.EGHFcostOil.Value = EGHFcostOil(socResultBase);
            ErsRes.Tsv.EGHFcostProp.Value = EGHFcostProp(socResultBase); 
            ErsRes.Tsv.EGHFcostTotal.Value = EGHFcostTotal(socResultBase);
            ErsRes.Tsv.EGHHLAir.Value = EGHHLAir();
            ErsRes.Tsv.EGHHLFound.Value = EGHHLFound();
            ErsRes.Tsv.EGHHLCeiling.Value = EGHHLCeiling();
            ErsRes.Tsv.EGHHLWalls.Value = EGHHLWalls();
            ErsRes.Tsv.EGHHLWinDoor.Value = EGHHLWinDoor();

            // Upgrade insulation and heat-loss columns follow. Only the fuel costs reuse the base
            // helpers with the upgrade results; the other columns have their own UGR helpers.
            ErsRes.Tsv.UGRCeilIns.Value = UGRCeilIns();
            ErsRes.Tsv.UGRFndIns.Value = UGRFndIns();
            ErsRes.Tsv.UGRWallIns.Value = UGRWallIns();
            ErsRes.Tsv.UGRFcostElec.Value = EGHFcostElec(socResultUpgrade);
            ErsRes.Tsv.UGRFcostNGas.Value = EGHFcostNGas(socResultUpgrade);
            ErsRes.Tsv.UGRFcostOil.Value = EGHFcostOil(socResultUpgrade);
            ErsRes.Tsv.UGRFcostProp.Value = EGHFcostProp(socResultUpgrade);
            ErsRes.Tsv.UGRFcostTotal.Value = EGHFcostTotal(socResultUpgrade);
            ErsRes.Tsv.UGRAir50Pa.Value = UGRAir50Pa();
            ErsRes.Tsv.UGRHLAir.Value = UGRHLAir();  
            ErsRes.Tsv.UGRHLFound.Value = UGRHLFound();
            ErsRes.Tsv.UGRHLCeiling.Value = UGRHLCeiling();
            ErsRes.Tsv.UGRHLWalls.Value = UGRHLWalls();
            ErsRes.Tsv.UGRHLWinDoor.Value = UGRHLWinDoor();
            // Each postal code is passed with its own error message, so a bad client code and a
            // bad mailing code can be reported separately. The mailing code is handled the same
            // way below.
            ErsRes.Tsv.ClientPcode.Value = ValidatePostalCode(socHouse.ProgramInformation.Client.StreetAddress.PostalCode, ErrorMessages.InvalidClientPcode);
            ErsRes.Tsv.EntryDate.Value = EntryDate();
            // From here, most fields come in pairs: a base helper followed by its UGR counterpart
            // for the upgraded house.
            ErsRes.Tsv.EGHFurnaceAEC.Value = EGHFurnaceAEC();
            ErsRes.Tsv.UGRFurnaceAEC.Value = UGRFurnaceAEC();
            ErsRes.Tsv.EGHDesHtLoss.Value = EGHDesHtLoss();
            ErsRes.Tsv.UGRDesHtLoss.Value = UGRDesHtLoss();
            ErsRes.Tsv.EGHFurSeasEff.Value = EGHFurSeasEff();
            ErsRes.Tsv.UGRFurSeasEff.Value = UGRFurSeasEff();
            ErsRes.Tsv.EGHHLExposedFlr.Value = EGHHLExposedFlr();
            ErsRes.Tsv.UGRHLExposedFlr.Value = UGRHLExposedFlr();
            ErsRes.Tsv.EGHInExposedFlr.Value = EGHInExposedFlr();
            ErsRes.Tsv.UGRInExposedFlr.Value = UGRInExposedFlr();
            ErsRes.Tsv.PreviousFileID.Value = socHouse.ProgramInformation.File.PreviousFileId;
            ErsRes.Tsv.ApplicationNumber.Value = socHouse.ProgramInformation.File.ApplicationNumber;
            ErsRes.Tsv.HomeownerAuthorizationID.Value = socHouse.ProgramInformation.File.HomeownerAuthorizationId;
            ErsRes.Tsv.MailAddr.Value = socHouse.ProgramInformation.Client.MailingAddress.Street;
            ErsRes.Tsv.MailCity.Value = socHouse.ProgramInformation.Client.MailingAddress.City.Text;
            ErsRes.Tsv.MailRegion.Value = socHouse.ProgramInformation.Client.MailingAddress.ProvinceOrTerritory;
            ErsRes.Tsv.MailPCode.Value = ValidatePostalCode(socHouse.ProgramInformation.Client.MailingAddress.PostalCode, ErrorMessages.InvalidMailPCode);
            ErsRes.Tsv.TaxNumber.Value = socHouse.ProgramInformation.File.TaxNumber;
            ErsRes.Tsv.Ownership.Value = socHouse.ProgramInformation.File.Ownership.English;
            ErsRes.Tsv.OwnerOccupied.Value = socHouse.ProgramInformation.File.Owneroccupied.English;
            ErsRes.Tsv.DepressExhaust.Value = DepressExhaust();
            ErsRes.Tsv.BuilderName.Value = socHouse.ProgramInformation.File.BuilderName;
            ErsRes.Tsv.EGHFcostWood.Value = EGHFcostWood(socResultBase);
            ErsRes.Tsv.UGRFcostWood.Value = EGHFcostWood(socResultUpgrade);
            // OTC, the credits other than PV and wind, and the MURB-only fields below are given
            // fixed empty or zero values rather than computed ones.
            ErsRes.Tsv.OTC.Value = "";
            ErsRes.Tsv.Vermiculite.Value = options.Main.Vermiculite.English;
            ErsRes.Tsv.Justify.Value = Justify();
            ErsRes.Tsv.PonyWallExists.Value = PonyWallExists();
            ErsRes.Tsv.BasementFloorAr.Value = BasementFloorAr();
            ErsRes.Tsv.WalkoutFloorAr.Value = WalkoutFloorAr();
            ErsRes.Tsv.CrawlSpFloorAr.Value = CrawlSpFloorAr();
            ErsRes.Tsv.SlabFloorArea.Value = SlabFloorArea();
            ErsRes.Tsv.BlowerDoorTest.Value = BlowerDoorTest();
            ErsRes.Tsv.FireplaceDamp1.Value = FireplaceDamp1();
            ErsRes.Tsv.FireplaceDamp2.Value = FireplaceDamp2();
            ErsRes.Tsv.TotalVentSupply.Value = TotalVentSupply();
            ErsRes.Tsv.TotalVentExh.Value = TotalVentExh();
            ErsRes.Tsv.UGRTotalVentSup.Value = UGRTotalVentSup(); 
            ErsRes.Tsv.UGRTotalVentExh.Value = UGRTotalVentExh();
            ErsRes.Tsv.Credit_PV.Value = Credit_PV();
            ErsRes.Tsv.Credit_Wind.Value = Credit_Wind();
            ErsRes.Tsv.UGRCredit_PV.Value = UGRCredit_PV();
            ErsRes.Tsv.UGRCredit_Wind.Value = UGRCredit_Wind();
            ErsRes.Tsv.Credit_Thermost.Value = 0.0m;
            ErsRes.Tsv.Credit_Vent.Value = 0.0m;
            ErsRes.Tsv.Credit_Garage.Value = 0.0m;
            ErsRes.Tsv.Credit_Lighting.Value = 0.0m;
            ErsRes.Tsv.Credit_EGH.Value = 0.0m;
            ErsRes.Tsv.Credit_Oth1Oth2.Value = 0.0m;
            ErsRes.Tsv.kWPV.Value = kW();
            ErsRes.Tsv.UGRkWPV.Value = UGRkW();
            ErsRes.Tsv.BatteryStorage.Value = batteryStorage();
            ErsRes.Tsv.UGRBatteryStorage.Value = UGRbatteryStorage();
            ErsRes.Tsv.HRVEFF0C.Value = HRVEFF0C();
            // These MURB defaults are written on every run. BaseloadsMURB is overwritten later for
            // any building that is not in the houses type, so the default has to be set before
            // that later step.
            ErsRes.Tsv.UnitsMURB.Value = 0;
            ErsRes.Tsv.AddressListMURB.Value = "";
            ErsRes.Tsv.VisitedUnits.Value = 0;
            ErsRes.Tsv.BaseloadsMURB.Value = 0;
            ErsRes.Tsv.MURBHtSystemDis.Value = "";
            ErsRes.Tsv.IndFurnaceType.Value = "";
            ErsRes.Tsv.IndFurSSEff.Value = "";
            ErsRes.Tsv.IndFurnaceFuel.Value = "";
            ErsRes.Tsv.UGRIndFurnaceTp.Value = "";
            ErsRes.Tsv.UGRIndFurSSEff.Value = "";
            ErsRes.Tsv.UGRIndFurnaceFu.Value = "";
            //set the ESTAR shortcut
            if (options.Main.ApplyReducedOperatingConditions && options.ReducedOperatingConditions.IsEnergyStar)
            {
                // "Performance" is chosen only when reduced operating conditions are applied and
                // the ROC options are marked as Energy Star. If either of those is false, the
                // value is "EGH".
                ErsRes.Tsv.ESTAR.Value = "Performance";
            }
            else
            {
                ErsRes.Tsv.ESTAR.Value = "EGH";
            }
            ErsRes.Tsv.EGHHEATFconsE.Value = EGHHEATFconsE();
            ErsRes.Tsv.EGHHEATFconsG.Value = EGHHEATFconsG();
            ErsRes.Tsv.EGHHEATFconsO.Value = EGHHEATFconsO();
            ErsRes.Tsv.EGHHEATFconsP.Value = EGHHEATFconsP();
            ErsRes.Tsv.EGHHEATFconsW.Value = EGHHEATFconsW();
            ErsRes.Tsv.UGRHEATFconsE.Value = UGRHEATFconsE();
            ErsRes.Tsv.UGRHEATFconsG.Value = UGRHEATFconsG();
            ErsRes.Tsv.UGRHEATFconsO.Value = UGRHEATFconsO();
            ErsRes.Tsv.UGRHEATFconsP.Value = UGRHEATFconsP();
            ErsRes.Tsv.UGRHEATFconsW.Value = UGRHEATFconsW();
            ErsRes.Tsv.FURDCMOTOR.Value = FURDCMOTOR();
            ErsRes.Tsv.UGRFURDCMOTOR.Value = UGRFURDCMOTOR();
            ErsRes.Tsv.HPESTAR.Value = HPESTAR();
            ErsRes.Tsv.UGRHPESTAR.Value = UGRHPESTAR();
            ErsRes.Tsv.nELECTHERMOS.Value = nELECTHERMOS();
            ErsRes.Tsv.UGRnELECTHERMOS.Value = UGRnELECTHERMOS();
            // AHRI and the head counts are passed through Convert.ToDecimal, so whatever numeric
            // type those helpers return is stored as a decimal field.
            ErsRes.Tsv.AHRI.Value = Convert.ToDecimal(AHRI());
            ErsRes.Tsv.CCASHP.Value = CCASHP();
            ErsRes.Tsv.UGRCCASHP.Value = UGRCCASHP();
            ErsRes.Tsv.CCASHPCOP.Value = CCASHPCOP();
            ErsRes.Tsv.CCASHPSEER.Value = CCASHPSEER();
            ErsRes.Tsv.CCASHPSEER2.Value = CCASHPSEER2();
            ErsRes.Tsv.CCASHPCap.Value = CCASHPCap();
            ErsRes.Tsv.CCASHPHSPF.Value = CCASHPHSPF();
            ErsRes.Tsv.CCASHPHSPF2.Value = CCASHPHSPF2();
            ErsRes.Tsv.CCASHPCapacityMaintenance.Value = CCASHPCapacityMaintenance();
            ErsRes.Tsv.NumberOfHeads.Value = Convert.ToDecimal(NumberOfHeads());
            ErsRes.Tsv.UGRNumberOfHeads.Value = Convert.ToDecimal(UGRNumberOfHeads());
            ErsRes.Tsv.ACWINDESTAR.Value = 0;
            ErsRes.Tsv.UGRACWINDESTAR.Value = 0;

            // The house-description fields use a fixed pattern. A null base house gives an empty
            // string. Otherwise the text comes from a socHouse helper called with the same 1, 1
            // (and true where present) arguments as its upgrade twin.
            ErsRes.Tsv.FNDHDR.Value = socHouse == null ? string.Empty : socHouse.GetFoundationFloorHeaderNominalInsulations(1, 1, true);
            // When there is no upgrade house, the upgrade column copies the base value just
            // assigned. For that reason, each base line must stay above its UGR line.
            ErsRes.Tsv.UGRFNDHDR.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDHDR.Value : socUpgradeHouse.GetFoundationFloorHeaderNominalInsulations(1, 1, true);

            ErsRes.Tsv.CSHDR.Value = socHouse == null ? string.Empty : socHouse.GetCrawlspaceHeaderNominalInsulations(1, 1, true);
            ErsRes.Tsv.UGRCSHDR.Value = socUpgradeHouse == null ? ErsRes.Tsv.CSHDR.Value : socUpgradeHouse.GetCrawlspaceHeaderNominalInsulations(1, 1, true);
            // Window counts for the base house are followed by the U-value and energy-rating
            // bands. The band helpers are converted to decimal in the same way as AHRI.
            ErsRes.Tsv.NUMWINDOWS.Value = NUMWINDOWS();
            ErsRes.Tsv.NUMWINESTAR.Value = NUMWINESTAR();
            ErsRes.Tsv.NumWinU105.Value = Convert.ToDecimal(NUMWIN105());
            ErsRes.Tsv.NumWinU122.Value = Convert.ToDecimal(NUMWIN122());
            ErsRes.Tsv.NumER34to39.Value = Convert.ToDecimal(NumER34to39());
            ErsRes.Tsv.NumER40plus.Value = Convert.ToDecimal(NumER40plus());
            // The U-1.05 upgrade column is filled from UGRNUMWIN105.
            ErsRes.Tsv.UGRNumWinU105.Value = Convert.ToDecimal(UGRNUMWIN105());
            ErsRes.Tsv.UGRNumWinU122.Value = Convert.ToDecimal(UGRNUMWIN122());
            ErsRes.Tsv.UGRNumER34to39.Value = Convert.ToDecimal(UGRNumER34to39());
            ErsRes.Tsv.UGRNumER40plus.Value = Convert.ToDecimal(UGRNumER40plus());
            ErsRes.Tsv.UGRNUMWINESTAR.Value = UGRNUMWINESTAR();
            // NUMDOORS is simply the number of entries in DoorBaseList, which is 0 for an empty
            // list. It is not taken from a helper.
            ErsRes.Tsv.NUMDOORS.Value = DoorBaseList.Count;
            ErsRes.Tsv.NUMDOORESTAR.Value = NUMDOORESTAR();
            ErsRes.Tsv.UGRNUMDOORESTAR.Value = UGRNUMDOORESTAR();
            ErsRes.Tsv.ACWINDNUM.Value = 0;
            ErsRes.Tsv.UGRACWINDNUM.Value = 0;
            // Ceiling, foundation and wall descriptions follow the same null-base /
            // copy-to-upgrade pattern as the header fields above.
            ErsRes.Tsv.CEILINGTYPE.Value = socHouse == null ? string.Empty : socHouse.GetCeilingTypes();
            ErsRes.Tsv.UGRCEILINGTYPE.Value = socUpgradeHouse == null ? ErsRes.Tsv.CEILINGTYPE.Value : socUpgradeHouse.GetCeilingTypes();
            ErsRes.Tsv.ATTICCEILINGDEF.Value = socHouse == null ? string.Empty : socHouse.GetCeilingNonFlatNominalInsulations(1, 1, true);
            ErsRes.Tsv.UATTCEILINGDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.ATTICCEILINGDEF.Value : socUpgradeHouse.GetCeilingNonFlatNominalInsulations(1, 1, true);
            ErsRes.Tsv.CAFLACEILINGDEF.Value = socHouse == null ? string.Empty : socHouse.GetCeilingFlatNominalInsulations(1, 1, true);
            ErsRes.Tsv.UCAFLCEILINGDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.CAFLACEILINGDEF.Value : socUpgradeHouse.GetCeilingFlatNominalInsulations(1, 1, true);
            ErsRes.Tsv.FNDTYPE.Value = socHouse == null ? string.Empty : socHouse.GetFoundationTypes();
            ErsRes.Tsv.UGRFNDTYPE.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDTYPE.Value : socUpgradeHouse.GetFoundationTypes();
            ErsRes.Tsv.FNDDEF.Value = socHouse == null ? string.Empty : socHouse.GetFoundationDefinitions(1,1);
            ErsRes.Tsv.UGRFNDDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDDEF.Value : socUpgradeHouse.GetFoundationDefinitions(1,1);
            ErsRes.Tsv.EIDEF.Value = socHouse == null ? string.Empty : socHouse.GetExteriorFoundationInsulations(1,1);
            ErsRes.Tsv.UGREIDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.EIDEF.Value : socUpgradeHouse.GetExteriorFoundationInsulations(1,1);
            ErsRes.Tsv.WALLDEF.Value = socHouse == null ? string.Empty : socHouse.GetWallNominalInsulations(1, 1, true);
            ErsRes.Tsv.UGRWALLDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.WALLDEF.Value : socUpgradeHouse.GetWallNominalInsulations(1, 1, true);

            ErsRes.Tsv.EINCENTIVE.Value = 0;
            ErsRes.Tsv.LFTOILETS.Value = LFTOILETS();
            ErsRes.Tsv.ULFTOILETS.Value = ULFTOILETS();
            ErsRes.Tsv.DWHRhor.Value = 0;
            ErsRes.Tsv.DWHRvert.Value = 0;
            ErsRes.Tsv.UDWHRhor.Value = 0;
            ErsRes.Tsv.UDWHRvert.Value = 0;
            ErsRes.Tsv.WthData.Value = WthData();
            ErsRes.Tsv.EXPOSEDFLOOR.Value = socHouse == null ? string.Empty : socHouse.GetFloorNominalInsulations(1, 1, true);
            ErsRes.Tsv.UGEXPOSEDFLOOR.Value = socUpgradeHouse == null ? ErsRes.Tsv.EXPOSEDFLOOR.Value : socUpgradeHouse.GetFloorNominalInsulations(1, 1, true);
            ErsRes.Tsv.ExposedFloorDEF.Value = socHouse == null ? string.Empty : socHouse.GetExposedFloorArea(1, 1, true);
            // Unlike the neighbouring pairs, a missing upgrade house leaves this column empty
            // instead of copying the base value.
            ErsRes.Tsv.UGRExposedFloorDEF.Value = socUpgradeHouse == null ? string.Empty : socUpgradeHouse.GetExposedFloorArea(1, 1, true);
            ErsRes.Tsv.MURBHSESTAR.Value = 0;
            ErsRes.Tsv.MURBWOODEPA.Value = 0;
            ErsRes.Tsv.MURBASHPESTAR.Value = 0;
            ErsRes.Tsv.MURBDWHRL1M.Value = 0;
            ErsRes.Tsv.MURBDWHRM1M.Value = 0;
            ErsRes.Tsv.MURBDHWINS.Value = 0;
            ErsRes.Tsv.MURBDHWCOND.Value = 0;
            ErsRes.Tsv.MURBWOODHEAT.Value = 0;
            ErsRes.Tsv.MURBFURNACETYPE.Value = "";
            ErsRes.Tsv.MURBFURSSEFF.Value = "";
            ErsRes.Tsv.MURBFURNACEFUEL.Value = "";
            ErsRes.Tsv.MURBFURDCMOTOR.Value = "";
            ErsRes.Tsv.MURBHEATAFUE.Value = "";
            ErsRes.Tsv.UnitsConnectedDWHR.Value = 0;
            ErsRes.Tsv.pDHWESTAR.Value = pDHWESTAR();
            ErsRes.Tsv.sDHWESTAR.Value = sDHWESTAR();
            ErsRes.Tsv.UGRpDHWESTAR.Value = UGRpDHWESTAR();
            ErsRes.Tsv.UGRsDHWESTAR.Value = UGRsDHWESTAR();
            ErsRes.Tsv.MURBDHWINSES.Value = 0;
            // UMURBDHWINSES and UMURBDHWCONDINES receive zero here and may be overwritten in the
            // MURB upgrade step further down.
            ErsRes.Tsv.UMURBDHWINSES.Value = 0;
            ErsRes.Tsv.MURBDHWCONDINSES.Value = 0;
            ErsRes.Tsv.UMURBDHWCONDINES.Value = 0;
            ErsRes.Tsv.HPCAP.Value = HPCAP();
            ErsRes.Tsv.ACModelNumber.Value = ACModelNumber();
            ErsRes.Tsv.MIXUSE.Value = MIXUSE();
            ErsRes.Tsv.priDHWModel.Value = priDHWModel();
            ErsRes.Tsv.NUMSOLSYS.Value = NUMSOLSYS();
            ErsRes.Tsv.TOTCSIA.Value = TOTCSIA();
            ErsRes.Tsv.LARGESTCSIA.Value = LARGESTCSIA();  
            ErsRes.Tsv.HOCERSRating.Value = HOCERSRating();
            ErsRes.Tsv.HOCUGRERSRating.Value = HOCUGRERSRating();
            ErsRes.Tsv.ERSRefHouseRating.Value = ERSRefHouseRating();
            // The ruleset version is built as "Major.Minor" and parsed with the invariant culture,
            // whose decimal separator is the '.' the format string uses. Example: version 2.3
            // gives the text "2.3" and the value 2.3m.
            ErsRes.Tsv.RulesetVer.Value = Convert.ToDecimal(string.Format("{0}.{1}", ersProgram.Version.Major, ersProgram.Version.Minor), System.Globalization.CultureInfo.InvariantCulture);
            // The ruleset name comes straight from ersProgram, the same object that supplies the
            // version numbers just above.
            ErsRes.Tsv.RulesetType.Value = ersProgram.EnglishName;
            ErsRes.Tsv.HeatedFloorArea.Value = HeatedFloorArea();
            ErsRes.Tsv.ERSSpaceCoolEnergy.Value = ERSSpaceCoolEnergy();
            ErsRes.Tsv.ERSWaterHeatingEnergy.Value = ERSWaterHeatingEnergy();
            ErsRes.Tsv.ERSVentilationEnergy.Value = ERSVentilationEnergy();
            ErsRes.Tsv.ERSLightApplianceEnergy.Value = ERSLightApplianceEnergy();
            ErsRes.Tsv.ERSOtherElecEnergy.Value = ERSOtherElecEnergy();
            ErsRes.Tsv.UGRERSSpaceCoolEnergy.Value = UGRERSSpaceCoolEnergy(); 
            ErsRes.Tsv.UGRERSWaterHeatingEnergy.Value = UGRERSWaterHeatingEnergy(); 
            ErsRes.Tsv.UGRERSVentilationEnergy.Value = UGRERSVentilationEnergy(); 
            ErsRes.Tsv.UGRERSLightApplianceEnergy.Value = UGRERSLightApplianceEnergy(); 
            ErsRes.Tsv.UGRERSOtherElecEnergy.Value = UGRERSOtherElecEnergy();
            ErsRes.Tsv.ERSHLWindow.Value = ERSHLWindow();
            ErsRes.Tsv.ERSHLDoor.Value = ERSHLDoor();
            ErsRes.Tsv.UGRERSHLWindow.Value = UGRERSHLWindow(); 
            ErsRes.Tsv.UGRERSHLDoor.Value = UGRERSHLDoor();
            ErsRes.Tsv.UGRSpaceEnergy.Value = UGRSpaceEnergy();
            ErsRes.Tsv.Qwarn.Value = Qwarn();

            // The scale passed to every category rating is 1 when UiUnits is exactly "Metric" (an
            // ordinal, case-sensitive comparison). For any other value, it is the library factor
            // for converting kWh to the GJ energy unit.
            var scaleFactor = socHouse.UiUnits == "Metric" ? 1 : (decimal)Conversions.GetFactor(eConversionType.ENERGY_FROM_KILO_WATT_HOUR, eUnitType.ExpEnergyGJ);

            //ROC ratio
            if (Convert.ToDecimal(ErsRes.Tsv.ERSRefHouseRating.Value) != 0.0m)
            {
                // The ratio is the percent difference between this house's total and the reference
                // total. The house total is EGHFconTotal minus ERSRenewableSolar, divided by 1000;
                // the reference total is the first reference result's annual consumption total.
                // The result is rounded to one decimal. Example: 120,000 minus 0 gives 120, and
                // with a reference total of 100 the ratio is 20.0. Both input fields are read from
                // ErsRes but not assigned in this method. When the reference rating is 0, the
                // ratio field is left untouched.
                ErsRes.Tsv.ROCToReferenceRatioEnergyStar.Value = Math.Round(((ErsRes.Tsv.EGHFconTotal.Value - ErsRes.Tsv.ERSRenewableSolar.Value) / 1000 - Reference.AllResults[0].Annual.Consumption.Total) / Reference.AllResults[0].Annual.Consumption.Total * 100, 1);
            }

            //NLA calculation
            decimal floorArea = 0.0m;
            // floorArea stays 0 when resultHouses or its first entry's results are null. The area
            // read here is the same gross building surface area used for NLR.
            if (resultHouses != null)
            {
                if (resultHouses[0].AllResults != null)
                {
                    floorArea = resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea;
                }
            }
            // NLA is the leakage area divided by the gross building surface area, rounded to 2
            // decimals. For example, 800 over 400 gives 2.00. When the area is not positive, NLA
            // is 0.00.
            ErsRes.Tsv.NLA.Value = Math.Round(floorArea > 0 ? ErsRes.Tsv.LEAKAR.Value / floorArea : 0.0m, 2);

            //ERS Auxiliary Energy
            ErsRes.Tsv.AUXENERGY.Value = Math.Round(socResultBase.Annual.Load.AuxiliaryEnergy, 0);

            // For MURBs with at least one hot-water upgrade, the Energy Star instantaneous counts
            // from the first upgrade replace the zero defaults set earlier. All other buildings
            // keep 0.
            if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                if (socHouse.GetUpgradesByType<HotWater>().Count > 0)
                {
                    ErsRes.Tsv.UMURBDHWCONDINES.Value = socHouse.GetUpgradesByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.EnergyStarInstantaneousCondensing;
                    ErsRes.Tsv.UMURBDHWINSES.Value = socHouse.GetUpgradesByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.EnergyStarInstantaneous;
                }
            }

            //ERS data Gorup B
            if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                //ERS data: Number of HPWH
                ErsRes.Tsv.numHPWHMurb.Value = socHouse.GetComponentsByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.HeatPumpWaterHeater;
                // The base HPWH count always takes the first hot-water component. The upgrade
                // count uses FirstOrDefault with a fallback, so a MURB with no hot-water upgrade
                // gets 0 rather than failing.
                ErsRes.Tsv.UGRNumHPWHMurb.Value = socHouse.GetUpgradesByType<HotWater>().FirstOrDefault()?.NumberOfHotWaterSystems.HeatPumpWaterHeater ?? 0;
            }

            if (socHouse.House.Specifications.BuildingType != building_types.Houses)
            {
                // Any building type other than the houses type, such as a duplex or a MURB, gets
                // the base electrical baseload times 1000, rounded to a whole number. Houses keep
                // the 0 set earlier.
                ErsRes.Tsv.BaseloadsMURB.Value = Math.Round(socResultBase.Annual.Consumption.Electrical.Baseload * 1000, 0);
            }

            //Begin ERS Ratings by Category
            ErsRes.Ers.UGRCeilingsERSRating.Value = getRatingByCategory(socResultCeilings, scaleFactor);
            // Each category's result set is rated separately with the same scaleFactor. The soc
            // results fill the UGR ratings and the hoc results fill the HOC ratings, so the two
            // blocks line up category by category.
            ErsRes.Ers.UGRCeilingCathFlatERSRating.Value = getRatingByCategory(socResultCeilingsCathedralFlat, scaleFactor);
            ErsRes.Ers.UGRWallsERSRating.Value = getRatingByCategory(socResultWalls, scaleFactor);
            ErsRes.Ers.UGRFoundationERSRating.Value = getRatingByCategory(socResultFoundation, scaleFactor);
            ErsRes.Ers.UGRWindowsERSRating.Value = getRatingByCategory(socResultWindows, scaleFactor);
            ErsRes.Ers.UGRDoorsERSRating.Value = getRatingByCategory(socResultDoors, scaleFactor);
            ErsRes.Ers.UGRExposedFloorERSRating.Value = getRatingByCategory(socResultExposedFloors, scaleFactor);
            ErsRes.Ers.UGRAirTightnessERSRating.Value = getRatingByCategory(socResultAirTightness, scaleFactor);
            ErsRes.Ers.UGRHeatingERSRating.Value = getRatingByCategory(socResultHeating, scaleFactor);
            ErsRes.Ers.UGRCoolingERSRating.Value = getRatingByCategory(socResultCooling, scaleFactor);
            ErsRes.Ers.UGRHotWaterERSRating.Value = getRatingByCategory(socResultHotWater, scaleFactor);
            ErsRes.Ers.UGRVentilationERSRating.Value = getRatingByCategory(socResultVentilation, scaleFactor);
            ErsRes.Ers.UGRGenerationERSRating.Value = getRatingByCategory(socResultGeneration, scaleFactor);
            ErsRes.Ers.HOCUGRCeilingsERSRating.Value = getRatingByCategory(hocResultCeilings, scaleFactor);
            ErsRes.Ers.HOCUGRCeilingCathFlatERSRating.Value = getRatingByCategory(hocResultCeilingsCathedralFlat, scaleFactor);
            ErsRes.Ers.HOCUGRWallsERSRating.Value = getRatingByCategory(hocResultWalls, scaleFactor);
            ErsRes.Ers.HOCUGRFoundationERSRating.Value = getRatingByCategory(hocResultFoundation, scaleFactor);
            ErsRes.Ers.HOCUGRWindowsERSRating.Value = getRatingByCategory(hocResultWindows, scaleFactor);
            ErsRes.Ers.HOCUGRDoorsERSRating.Value = getRatingByCategory(hocResultDoors, scaleFactor);
            ErsRes.Ers.HOCUGRExposedFloorERSRating.Value = getRatingByCategory(hocResultExposedFloors, scaleFactor);
            ErsRes.Ers.HOCUGRAirTightnessERSRating.Value = getRatingByCategory(hocResultAirTightness, scaleFactor);
            ErsRes.Ers.HOCUGRHeatingERSRating.Value = getRatingByCategory(hocResultHeating, scaleFactor);
            ErsRes.Ers.HOCUGRCoolingERSRating.Value = getRatingByCategory(hocResultCooling, scaleFactor);
            ErsRes.Ers.HOCUGRHotWaterERSRating.Value = getRatingByCategory(hocResultHotWater, scaleFactor);
            ErsRes.Ers.HOCUGRVentilationERSRating.Value = getRatingByCategory(hocResultVentilation, scaleFactor);
            ErsRes.Ers.HOCUGRGenerationERSRating.Value = getRatingByCategory(hocResultGeneration, scaleFactor);
            // HOC heat-loss and energy fields for the base and upgrade follow, each from its own
            // helper. No result set is passed in, unlike the reference fields further down.
            ErsRes.Ers.HOCERSHLAir.Value = HOCERSHLAir();
            ErsRes.Ers.HOCERSHLFound.Value = HOCERSHLFound(); 
            ErsRes.Ers.HOCERSHLCeiling.Value = HOCERSHLCeiling();
            ErsRes.Ers.HOCERSHLWalls.Value = HOCERSHLWalls();
            ErsRes.Ers.HOCERSHLWinDoor.Value = HOCERSHLWinDoor();
            ErsRes.Ers.HOCERSHLWindow.Value = HOCERSHLWindow();
            ErsRes.Ers.HOCERSHLDoor.Value = HOCERSHLDoor();
            ErsRes.Ers.HOCERSHLExposedFlr.Value = HOCERSHLExposedFlr();
            ErsRes.Ers.HOCUGRERSHLAir.Value = HOCUGRERSHLAir();
            ErsRes.Ers.HOCUGRERSHLFound.Value = HOCUGRERSHLFound();
            ErsRes.Ers.HOCUGRERSHLCeiling.Value = HOCUGRERSHLCeiling();
            ErsRes.Ers.HOCUGRERSHLWalls.Value = HOCUGRERSHLWalls();
            ErsRes.Ers.HOCUGRERSHLWinDoor.Value = HOCUGRERSHLWinDoor();
            ErsRes.Ers.HOCUGRERSHLWindow.Value = HOCUGRERSHLWindow();
            ErsRes.Ers.HOCUGRERSHLDoor.Value = HOCUGRERSHLDoor();
            ErsRes.Ers.HOCUGRERSHLExposedFlr.Value = HOCUGRERSHLExposedFlr();
            ErsRes.Ers.HOCERSSpaceHeatEnergy.Value = HOCERSSpaceHeatEnergy();
            ErsRes.Ers.HOCERSSpaceCoolEnergy.Value = HOCERSSpaceCoolEnergy();
            ErsRes.Ers.HOCERSWaterHeatingEnergy.Value = HOCERSWaterHeatingEnergy();
            ErsRes.Ers.HOCERSVentilationEnergy.Value = HOCERSVentilationEnergy();
            ErsRes.Ers.HOCERSLightApplianceEnergy.Value = HOCERSLightApplianceEnergy();
            ErsRes.Ers.HOCERSOtherElecEnergy.Value = HOCERSOtherElecEnergy();
            ErsRes.Ers.HOCUGRERSSpaceHeatEnergy.Value = HOCUGRERSSpaceHeatEnergy();
            ErsRes.Ers.HOCUGRERSSpaceCoolEnergy.Value = HOCUGRERSSpaceCoolEnergy();
            ErsRes.Ers.HOCUGRERSWaterHeatingEnergy.Value = HOCUGRERSWaterHeatingEnergy();
            ErsRes.Ers.HOCUGRERSVentilationEnergy.Value = HOCUGRERSVentilationEnergy();
            ErsRes.Ers.HOCUGRERSLightApplianceEnergy.Value = HOCUGRERSLightApplianceEnergy();
            ErsRes.Ers.HOCUGRERSOtherElecEnergy.Value = HOCUGRERSOtherElecEnergy();
            // DataSet is the one TSV field set in the middle of the ERS block.
            // HOCEnergyConsumptionFuel, right after it, is called only for its effects, like the
            // helpers at the start of the method.
            ErsRes.Tsv.DataSet.Value = DataSet();
            HOCEnergyConsumptionFuel();
            ErsRes.Ers.HOCNumberOfOccupants.Value = HOCNumberOfOccupants();
            ErsRes.Ers.HOCThermostatHeatingDaytime.Value = HOCThermostatHeatingDaytime();
            ErsRes.Ers.HOCThermostatHeatingNighttime.Value = HOCThermostatHeatingNighttime();
            ErsRes.Ers.HOCCoolingSeasonMonths.Value = HOCCoolingSeasonMonths();
            ErsRes.Ers.HOCThermostatCooling.Value = HOCThermostatCooling();
            ErsRes.Ers.HOCLightingEnergySaver.Value = HOCLightingEnergySaver();
            ErsRes.Ers.HOCAppliancesEnergySaver.Value = HOCAppliancesEnergySaver();
            ErsRes.Ers.HOCClothesWasherEnergySaver.Value = HOCClothesWasherEnergySaver();
            ErsRes.Ers.HOCApplied.Value = HOCApplied();

            //Code from Legacy ERS
            ErsRes.Ers.ERSDesCoolLoss.Value = ERSDesCoolLoss();
            // The hot water, appliance, lighting and other loads are filled for the SOC, ROC and
            // HOC cases. Each has its own helper, with no arguments passed.
            ErsRes.Ers.SOCHotWaterLoad.Value = HotWaterLoad(); 
            ErsRes.Ers.ROCHotWaterLoad.Value = ROCHotWaterLoad(); 
            ErsRes.Ers.HOCApplianceLoad.Value = HOCApplianceLoad();
            ErsRes.Ers.HOCLightingLoad.Value = HOCLightingLoad();
            ErsRes.Ers.HOCOtherElectricalLoad.Value = HOCOtherElectricalLoad();
            ErsRes.Ers.ThermostatHeatingNighttime.Value = ThermostatHeatingNighttime();
            ErsRes.Ers.CoolingSeasonMonths.Value = CoolingSeasonMonths(); 
            ErsRes.Ers.ThermostatCooling.Value = ThermostatCooling();
            ErsRes.Ers.SOCApplianceLoad.Value = SOCApplianceLoad();
            ErsRes.Ers.SOCLightingLoad.Value = SOCLightingLoad();
            ErsRes.Ers.SOCOtherElectricalLoad.Value = SOCOtherElectricalLoad();
            ErsRes.Ers.HotWaterTemperature.Value = HotWaterTemperature();
            ErsRes.Ers.HOCHotWaterLoad.Value = HOCHotWaterLoad();  
            ErsRes.Ers.ROCApplianceLoad.Value = ROCApplianceLoad();
            ErsRes.Ers.ROCLightingLoad.Value = ROCLightingLoad();
            ErsRes.Ers.ROCOtherElectricalLoad.Value = ROCOtherElectricalLoad(); 
            ErsRes.Ers.UtilizedSolarGains.Value = UtilizedSolarGains();

            // Phone numbers and extensions are copied as they are from the file information, with
            // no formatting or validation.
            ErsRes.Ers.EAphone.Value = socHouse.ProgramInformation.File.UserTelephone;
            ErsRes.Ers.SOphone.Value = socHouse.ProgramInformation.File.CompanyTelephone;
            ErsRes.Ers.EAextension.Value = socHouse.ProgramInformation.File.UserExtension;
            ErsRes.Ers.SOextension.Value = socHouse.ProgramInformation.File.CompanyExtension;
            // The reference-house heating degree days come straight from the options, not from the
            // simulation results.
            ErsRes.Tsv.RefHseHDD.Value = options.ReferenceHouse.userHDD;

            //New Additional Fields for MURB DHW Tank volume
            ErsRes.Tsv.PrimaryDHWTankVolume.Value = 0;
            // Both tank volumes start at 0, so a house with no hot-water component, or no
            // secondary system, reports 0 instead of a value left over from a previous run.
            ErsRes.Tsv.SecondaryDHWTankVolume.Value = 0;
            var hotWaterList = socHouse.GetComponentsByType<HotWater>();
            if (hotWaterList.Count > 0)
            {
                var firstHotWater = hotWaterList[0];
                // Only the first hot-water component is used. Its primary tank volume is rounded
                // to 4 decimals.
                ErsRes.Tsv.PrimaryDHWTankVolume.Value = Math.Round(firstHotWater.Primary.TankVolume.Value, 4);
                // The secondary volume is read only when a secondary system exists; otherwise it
                // stays at 0.
                if (firstHotWater.Secondary != null)
                {
                    ErsRes.Tsv.SecondaryDHWTankVolume.Value = Math.Round(firstHotWater.Secondary.TankVolume.Value, 4);
                }
            }

            // The upgrade flags are read from the house's own energy-upgrade data and stored as 1
            // or 0. When EnergyUpgrades is null, none of these fields are assigned here.
            if (socHouse.EnergyUpgrades != null)
            {
                ErsRes.Tsv.UGRSlabInsul.Value = socHouse.EnergyUpgrades.GreenerHomes.BasementSlabInsulated ? 1 : 0;
                ErsRes.Tsv.UGRMoistureProofCS.Value = socHouse.EnergyUpgrades.GreenerHomes.MoistureProofCrawlSpace ? 1 : 0;
                ErsRes.Tsv.UGRWaterproof.Value = socHouse.EnergyUpgrades.GreenerHomes.Waterproofing ? 1 : 0;
                ErsRes.Tsv.UGRRoofingMembrane.Value = socHouse.EnergyUpgrades.GreenerHomes.RoofingMembrane ? 1 : 0;
                ErsRes.Tsv.UGRMinR10ExpFloor.Value = socHouse.EnergyUpgrades.GreenerHomes.MinR10ContinuousExposedFloors ? 1 : 0;
                ErsRes.Tsv.UGRBackwaterValve.Value = socHouse.EnergyUpgrades.GreenerHomes.BackwaterValve ? 1 : 0;
                ErsRes.Tsv.UGRSumpPump.Value = socHouse.EnergyUpgrades.GreenerHomes.SumpPump ? 1 : 0;
                ErsRes.Tsv.UGRProgSmartThermostat.Value = socHouse.EnergyUpgrades.GreenerHomes.SmartThermostats ? 1 : 0;
                ErsRes.Tsv.UGREVCharger.Value = socHouse.EnergyUpgrades.GreenerHomes.EVCharger ? 1 : 0;
                ErsRes.Tsv.UGRElecPanelUpgraded.Value = socHouse.EnergyUpgrades.GreenerHomes.ElecPanelUpgraded ? 1 : 0;
            }
            // The base-case flags are read from the run options rather than from the house, and
            // are always assigned. EvaluationCost and EVCharger are copied as text instead of
            // being turned into 1 or 0.
            ErsRes.Tsv.GreenerHomes.Value = options.Main.GreenerHomesTab ? 1 : 0;
            ErsRes.Tsv.SlabInsul.Value = options.GreenerHomes.BasementSlabInsulated ? 1 : 0;
            ErsRes.Tsv.MoistureProofCS.Value = options.GreenerHomes.MoistureProofCrawlSpace ? 1 : 0;
            ErsRes.Tsv.Waterproof.Value = options.GreenerHomes.Waterproofing ? 1 : 0;
            ErsRes.Tsv.RoofingMembrane.Value = options.GreenerHomes.RoofingMembrane ? 1 : 0;
            ErsRes.Tsv.MinR10ExpFloor.Value = options.GreenerHomes.MinR10ContinuousExposedFloors ? 1 : 0;
            ErsRes.Tsv.BackwaterValve.Value = options.GreenerHomes.BackwaterValve ? 1 : 0;
            ErsRes.Tsv.SumpPump.Value = options.GreenerHomes.SumpPump ? 1 : 0;
            ErsRes.Tsv.ProgSmartThermostat.Value = options.GreenerHomes.SmartThermostats ? 1 : 0;
            ErsRes.Tsv.EvaluationCost.Value = options.Main.EvaluationCostString;
            // The community name is stored only when the remote-communities option is on;
            // otherwise the field holds "N/A".
            ErsRes.Tsv.RemoteCommunities.Value = options.Main.RemoteCommunities ? options.Main.Community : "N/A";
            ErsRes.Tsv.EVCharger.Value = options.GreenerHomes.EVChargerString;
            ErsRes.Tsv.ElecPanelUpgraded.Value = options.GreenerHomes.ElecPanelUpgraded ? 1 : 0;

            // The reference-house fields reuse the same heat-loss and energy helpers, passing
            // refResultBase. The two design loss rates are taken directly from the result and
            // rounded to one decimal.
            ErsRes.Ers.RefHLAir.Value = AirHeatLoss(refResultBase);
            ErsRes.Ers.RefHLFound.Value = FoundationHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLCeiling.Value = CeilingHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLWalls.Value = WallsHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLWinDoor.Value = WindowDoorHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLExposedFlr.Value = ExposedFloorHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLWindow.Value = WindowHeatLoss(refResultBase); 
            ErsRes.Ers.RefHLDoor.Value = DoorHeatLoss(refResultBase); 
            ErsRes.Ers.RefDesHtLoss.Value = Math.Round(refResultBase.Other.DesignHeatLossRate, 1); 
            ErsRes.Ers.RefDesCoolLoss.Value = Math.Round(refResultBase.Other.DesignCoolLossRate, 1); 
            ErsRes.Ers.RefSpaceEnergy.Value = SpaceHeatingMJ(refResultBase); 
            ErsRes.Ers.RefSpaceCoolEnergy.Value = SpaceCoolingMJ(refResultBase); 
            ErsRes.Ers.RefWaterHeatingEnergy.Value = WaterHeatingMJ(refResultBase); 
            ErsRes.Ers.RefVentilationEnergy.Value = VentilationMJ(refResultBase);

            if (hocHouse != null)
            {
                hocHouse.House.Temperatures.MainFloors.DaytimeHeatingSetPoint.ToString(); //just for a breakpoint here
            }

            // Returns the ErsRes member that every step above wrote into, not a new object. A
            // second call on the same instance writes into, and overwrites, that same record.
            // Fields that a branch skips keep their earlier values.
            return ErsRes;
        }
    }
}

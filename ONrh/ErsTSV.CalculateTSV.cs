/*
 * Assembles one export record, with its Tsv and Ers field sets, from a house and its simulation
 * results. PopulateFromH2K loads the shared state: the house, the base, upgrade, reference and
 * per-category result sets, and the component lists. A fixed run of void helpers then works on
 * that state. After that, fields are either copied straight from the house's program information
 * or computed by helpers that return one value each. The later derived values (normalized leakage,
 * the reference ratio, the NBC metrics and the tier) read fields written earlier in the same call,
 * so the order of assignments matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.H2kResources;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.WindowComponents;
using ca.pelleria.gc.VELVARIX.HouseFileLibrary.Components.HotWaterComponents;

using ca.pelleria.gc.VELVARIX.ERS2020NBC.Resources;
using ca.pelleria.gc.VELVARIX.ERS2020NBC;

namespace ca.pelleria.gc.VELVARIX.ONrh
{
    public partial class ErsTSV
    {
        /// <summary>
        /// Builds the whole export record for one house from the simulated results. Every helper
        /// called here reads or writes fields shared across this partial class, so the call order
        /// matters. The returned ErsRes holds both the Tsv and the Ers field sets.
        /// </summary>
        public ErsResults CalculateTSV(List<HouseFile> resultHouses, bool useRocHouse, bool useRocUpgradeHouse)
        {

            // This must run first. It fills socHouse, the base, upgrade and reference result sets
            // and the component lists that every later helper and the field reads below depend on.
            PopulateFromH2K(resultHouses, useRocHouse, useRocUpgradeHouse);
            // These helpers return nothing, so they work only through the class's shared fields.
            // Each base-side step is followed by its upgrade-side counterpart. Keep the sequence
            // as it is, because later assignments read whatever these calls left behind.
            DomesticHotWater();
            EnergyConsumptionFuel();
            UGRDomesticHotWater();
            UGREnergyConsumptionFuel();
            HVIEQUIPandCenVentSysType();
            UGRHVIEQUIPandCenVentSysType();
            DrainWaterHeatRecovery();
            UGRDrainWaterHeatRecovery();
            // The type 1 heating helpers run before HeatingSysValues and the type 2 and
            // supplementary helpers. Only the call order is fixed here; the fields each helper
            // touches live elsewhere in the class.
            Type1HeatingSystem();
            UGRType1HeatingSystem();
            HeatingSysValues();
            Type2SysValues();
            UGRType2SysValues();
            SupplementarySys1Values();
            SupplementarySys2Values();
            UGRSupplementarySys1Values();
            UGRSupplementarySys2Values();
            // The window-code helpers run last in this group, just before the air-quality helpers.
            // None of these calls writes ErsRes.Tsv fields directly in this method.
            MostUsedWindowCode();
            UGRMostUsedWindowCode();
            AirQualityFields();
            UGRAirQualityFields();

            // GetInfo runs before the direct reads of socHouse below. Those reads assume the house
            // and its program information are already present.
            GetInfo();
            // From here the values are copied straight off the house's program information with
            // chained property reads. A null link anywhere in a chain, such as a missing street
            // address, throws a NullReferenceException. No value in this block is checked or
            // reformatted.
            ErsRes.Tsv.YearBuilt.Value = YearBuilt();
            ErsRes.Tsv.ClientCity.Value = ClientCity();
            ErsRes.Tsv.ClientAddr.Value = socHouse.ProgramInformation.Client.StreetAddress.Street;
            // Builder takes the file's identification value. The builder's name goes to the
            // separate BuilderName field further down.
            ErsRes.Tsv.Builder.Value = socHouse.ProgramInformation.File.Identification;
            ErsRes.Tsv.HouseRegion.Value = socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory;
            ErsRes.Tsv.WeatherLoc.Value = WeatherLoc();
            ErsRes.Tsv.EntryBy.Value = socHouse.ProgramInformation.File.EnteredBy;
            ErsRes.Tsv.ClientName.Value = ClientName();
            ErsRes.Tsv.Telephone.Value = socHouse.ProgramInformation.Client.Telephone;
            // Floor area and footprint come from their helpers. Heated floor area is a different
            // field, written later by HeatedFloorArea().
            ErsRes.Tsv.FloorArea.Value = FloorArea();
            ErsRes.Tsv.Footprint.Value = Footprint();
            // The English text of the house type is written, not the enum value. The NLR rule
            // below compares against the enum itself.
            ErsRes.Tsv.TypeOfHouse.Value = socHouse.House.Specifications.HouseType.English;
            ErsRes.Tsv.CeilIns.Value = CeilIns();
            ErsRes.Tsv.FndWallIns.Value = FndWallIns();
            ErsRes.Tsv.MainWallIns.Value = MainWallIns();
            ErsRes.Tsv.Storeys.Value = socHouse.House.Specifications.Storeys.English;
            ErsRes.Tsv.TotalOccupants.Value = TotalOccupants();
            ErsRes.Tsv.PlanShape.Value = socHouse.House.Specifications.PlanShape.English;

            // Index 0 of the temperature and infiltration lists is read without a check. Both
            // lists must hold at least one entry by this point.
            ErsRes.Tsv.TBSMNT.Value = TemperaturesBaseList[0].Basement.HeatingSetPoint;//Basement Temperature.
            // Only the daytime main-floor set point is exported here. The HOC and SOC night-time
            // thermostats are written later by their own helpers.
            ErsRes.Tsv.TMAIN.Value = TemperaturesBaseList[0].MainFloors.DaytimeHeatingSetPoint;
            // The house volume read here feeds the NLR formula below and chooses the threshold set
            // for the energy performance tier near the end.
            ErsRes.Tsv.HSEVOL.Value = NaturalAirInfiltrationBaseList[0].Specifications.House.Volume;
            // AIR50P has to be assigned before NLR, because the NLR formula reads
            // ErsRes.Tsv.AIR50P.Value rather than calling the helper again.
            ErsRes.Tsv.AIR50P.Value = AIR50P();
            // The leakage area is kept in the Tsv record so that NLA can later divide it by the
            // gross building surface area.
            ErsRes.Tsv.LEAKAR.Value = NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.LeakageArea;

            //Default value if nothing has been setup.
            if (socHouse.House.Specifications.BuildingType == building_types.DetachedHousing)
            {
                // For detached housing, the normalized leakage rate is only computed when a common
                // surface area is entered, or when the house type is not one of the attached or
                // apartment types. Otherwise NLR keeps whatever value it already had. Example:
                // AIR50P 3.0, volume 500, building surface 400, common area 0 gives 3.0 × 500 ×
                // 1000 / (3600 × 400) = 1.042.
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0
                    || (socHouse.House.Specifications.HouseType != HouseTypes.ApartmentNonMurb
                    && socHouse.House.Specifications.HouseType != HouseTypes.DoubleSemiDetached
                    && socHouse.House.Specifications.HouseType != HouseTypes.RowHouseEndUnit
                    && socHouse.House.Specifications.HouseType != HouseTypes.RowHouseMiddleUnit))
                {
                    // The divisor is the gross building surface from the first result set plus the
                    // common surface area. If both are zero, decimal division throws. Math.Round
                    // on a decimal with no mode given rounds half to even, so a raw 1.0425 becomes
                    // 1.042.
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 / (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea + NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }
            }
            else if (socHouse.House.Specifications.BuildingType == building_types.HighRise)
            {
                // High-rise buildings get NLR only when the common surface area is strictly
                // positive. Unlike the other two branches, the house type is not considered.
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea > 0)
                {
                    // The same formula as the detached branch. Because the common area is strictly
                    // positive here, the divisor is positive whenever the building surface is not
                    // negative.
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 / (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea + NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }
            }
            else if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // Multi-unit buildings follow the detached rule, but with the MURB attached types
                // (apartment row, duplex, triplex).
                if (NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea != 0
                    || (socHouse.House.Specifications.HouseType != HouseTypesMurb.ApartmentRow
                    && socHouse.House.Specifications.HouseType != HouseTypesMurb.AttachedDuplex
                    && socHouse.House.Specifications.HouseType != HouseTypesMurb.AttachedTriplex))
                {
                    // The same NLR formula again. Building types other than the three handled
                    // above skip NLR entirely and keep its previous value.
                    ErsRes.Tsv.NLR.Value = Math.Round(ErsRes.Tsv.AIR50P.Value * ErsRes.Tsv.HSEVOL.Value * 1000 / (3600 * (resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea + NaturalAirInfiltrationBaseList[0].Specifications.CommonSurfaceArea.SurfaceArea)), 3);
                }
            }

            // Registration is always written as this fixed string, whatever the house holds.
            ErsRes.Tsv.Registration.Value = "EXPERT_VERSN";
            ErsRes.Tsv.ProgramName.Value = ProgramName();
            ErsRes.Tsv.EGHSpaceEnergy.Value = EGHSpaceEnergy();
            // The five cost helpers take a result set as a parameter. That lets the same methods
            // fill the base costs here and the upgrade costs further down from socResultUpgrade.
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
            // The upgrade insulation descriptions come from helpers that read the upgrade side of
            // the shared state.
            ErsRes.Tsv.UGRCeilIns.Value = UGRCeilIns();
            ErsRes.Tsv.UGRFndIns.Value = UGRFndIns();
            ErsRes.Tsv.UGRWallIns.Value = UGRWallIns();
            // The same cost helpers as for the base, now fed the upgrade results. The total
            // therefore follows the same rule for both sides.
            ErsRes.Tsv.UGRFcostElec.Value = EGHFcostElec(socResultUpgrade);
            ErsRes.Tsv.UGRFcostNGas.Value = EGHFcostNGas(socResultUpgrade);
            ErsRes.Tsv.UGRFcostOil.Value = EGHFcostOil(socResultUpgrade);
            ErsRes.Tsv.UGRFcostProp.Value = EGHFcostProp(socResultUpgrade);
            ErsRes.Tsv.UGRFcostTotal.Value = EGHFcostTotal(socResultUpgrade);
            // The upgrade air-leakage value comes from its own helper. It is not derived from the
            // base AIR50P written above.
            ErsRes.Tsv.UGRAir50Pa.Value = UGRAir50Pa();
            ErsRes.Tsv.UGRHLAir.Value = UGRHLAir();
            ErsRes.Tsv.UGRHLFound.Value = UGRHLFound();
            ErsRes.Tsv.UGRHLCeiling.Value = UGRHLCeiling();
            ErsRes.Tsv.UGRHLWalls.Value = UGRHLWalls();
            ErsRes.Tsv.UGRHLWinDoor.Value = UGRHLWinDoor();
            // The client postal code goes through ValidatePostalCode together with the error
            // message for the client field. The mailing code below passes a different message, so
            // any problem is reported against the right field.
            ErsRes.Tsv.ClientPcode.Value = ValidatePostalCode(socHouse.ProgramInformation.Client.StreetAddress.PostalCode, ErrorMessages.InvalidClientPcode);
            ErsRes.Tsv.EntryDate.Value = EntryDate();
            // Furnace, design heat loss, seasonal efficiency and exposed-floor values are written
            // in base-then-upgrade pairs, each pair from two separate helpers.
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
            // File identifiers and ownership details are copied without change. Ownership and
            // owner-occupied export their English text.
            ErsRes.Tsv.PreviousFileID.Value = socHouse.ProgramInformation.File.PreviousFileId;
            ErsRes.Tsv.ApplicationNumber.Value = socHouse.ProgramInformation.File.ApplicationNumber;
            ErsRes.Tsv.HomeownerAuthorizationID.Value = socHouse.ProgramInformation.File.HomeownerAuthorizationId;
            ErsRes.Tsv.MailAddr.Value = socHouse.ProgramInformation.Client.MailingAddress.Street;
            ErsRes.Tsv.MailCity.Value = socHouse.ProgramInformation.Client.MailingAddress.City.Text;
            ErsRes.Tsv.MailRegion.Value = socHouse.ProgramInformation.Client.MailingAddress.ProvinceOrTerritory;
            // The mailing postal code is checked like the client code, but with InvalidMailPCode
            // as its error message.
            ErsRes.Tsv.MailPCode.Value = ValidatePostalCode(socHouse.ProgramInformation.Client.MailingAddress.PostalCode, ErrorMessages.InvalidMailPCode);
            ErsRes.Tsv.TaxNumber.Value = socHouse.ProgramInformation.File.TaxNumber;
            ErsRes.Tsv.Ownership.Value = socHouse.ProgramInformation.File.Ownership.English;
            ErsRes.Tsv.OwnerOccupied.Value = socHouse.ProgramInformation.File.Owneroccupied.English;
            // DepressExhaust is computed by its helper. The builder name below is a plain copy.
            ErsRes.Tsv.DepressExhaust.Value = DepressExhaust();
            ErsRes.Tsv.BuilderName.Value = socHouse.ProgramInformation.File.BuilderName;
            // The wood cost uses the same pattern as the other fuels, first with socResultBase and
            // then with socResultUpgrade.
            ErsRes.Tsv.EGHFcostWood.Value = EGHFcostWood(socResultBase);
            ErsRes.Tsv.UGRFcostWood.Value = EGHFcostWood(socResultUpgrade);
            // OTC is always exported as an empty string.
            ErsRes.Tsv.OTC.Value = "";
            // The vermiculite answer comes from the options as English text, not from the house's
            // components.
            ErsRes.Tsv.Vermiculite.Value = options.Main.Vermiculite.English;
            ErsRes.Tsv.Justify.Value = Justify();
            ErsRes.Tsv.PonyWallExists.Value = PonyWallExists();
            // The foundation floor areas are split by type (basement, walkout, crawl space, slab),
            // each from its own helper.
            ErsRes.Tsv.BasementFloorAr.Value = BasementFloorAr();
            ErsRes.Tsv.WalkoutFloorAr.Value = WalkoutFloorAr();
            ErsRes.Tsv.CrawlSpFloorAr.Value = CrawlSpFloorAr();
            ErsRes.Tsv.SlabFloorArea.Value = SlabFloorArea();
            // The blower-door result and the two fireplace damper values come from helpers. The
            // Guarded flag is read later straight from the first infiltration entry.
            ErsRes.Tsv.BlowerDoorTest.Value = BlowerDoorTest();
            ErsRes.Tsv.FireplaceDamp1.Value = FireplaceDamp1();
            ErsRes.Tsv.FireplaceDamp2.Value = FireplaceDamp2();
            // Ventilation supply and exhaust totals are written for the base, then for the
            // upgrade.
            ErsRes.Tsv.TotalVentSupply.Value = TotalVentSupply();
            ErsRes.Tsv.TotalVentExh.Value = TotalVentExh();
            ErsRes.Tsv.UGRTotalVentSup.Value = UGRTotalVentSup();
            ErsRes.Tsv.UGRTotalVentExh.Value = UGRTotalVentExh();
            // Only the PV and wind credits are calculated. The six credits that follow are fixed
            // at 0.0.
            ErsRes.Tsv.Credit_PV.Value = Credit_PV();
            ErsRes.Tsv.Credit_Wind.Value = Credit_Wind();
            ErsRes.Tsv.UGRCredit_PV.Value = UGRCredit_PV();
            ErsRes.Tsv.UGRCredit_Wind.Value = UGRCredit_Wind();
            ErsRes.Tsv.Credit_Thermost.Value = 0.0M;
            ErsRes.Tsv.Credit_Vent.Value = 0.0M;
            ErsRes.Tsv.Credit_Garage.Value = 0.0M;
            ErsRes.Tsv.Credit_Lighting.Value = 0.0M;
            ErsRes.Tsv.Credit_EGH.Value = 0.0M;
            ErsRes.Tsv.Credit_Oth1Oth2.Value = 0.0M;
            // PV capacity and battery storage are written for base and upgrade, each pair from two
            // helpers.
            ErsRes.Tsv.kWPV.Value = kW();
            ErsRes.Tsv.UGRkWPV.Value = UGRkW();
            ErsRes.Tsv.BatteryStorage.Value = batteryStorage();
            ErsRes.Tsv.UGRBatteryStorage.Value = UGRbatteryStorage();
            // HRVEFF0C has no upgrade counterpart in this record.
            ErsRes.Tsv.HRVEFF0C.Value = HRVEFF0C();
            // The MURB placeholders start at zero, empty or default. BaseloadsMURB gets its type's
            // default here, and the MURB and high-rise blocks further down overwrite it. Every
            // other building type keeps this default.
            ErsRes.Tsv.UnitsMURB.Value = 0;
            ErsRes.Tsv.AddressListMURB.Value = "";
            ErsRes.Tsv.VisitedUnits.Value = 0;
            ErsRes.Tsv.BaseloadsMURB.Value = default;
            ErsRes.Tsv.MURBHtSystemDis.Value = "";
            // The individual-furnace fields for both base and upgrade are always exported as empty
            // strings.
            ErsRes.Tsv.IndFurnaceType.Value = "";
            ErsRes.Tsv.IndFurSSEff.Value = "";
            ErsRes.Tsv.IndFurnaceFuel.Value = "";
            ErsRes.Tsv.UGRIndFurnaceTp.Value = "";
            ErsRes.Tsv.UGRIndFurSSEff.Value = "";
            ErsRes.Tsv.UGRIndFurnaceFu.Value = "";

            // "Performance" needs both reduced operating conditions to be applied and the Energy
            // Star flag to be set. Any other combination is written as "EGH".
            if (options.Main.ApplyReducedOperatingConditions && options.ReducedOperatingConditions.IsEnergyStar)
            {
                ErsRes.Tsv.ESTAR.Value = "Performance";
            }
            else
            {
                ErsRes.Tsv.ESTAR.Value = "EGH";
            } 

            // The heating fuel consumption fields come in five base helpers, one per fuel suffix,
            // followed by the matching five upgrade helpers.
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
            // Equipment flags (DC furnace motor, heat-pump Energy Star, electronic thermostats)
            // come in base and upgrade pairs.
            ErsRes.Tsv.FURDCMOTOR.Value = FURDCMOTOR();
            ErsRes.Tsv.UGRFURDCMOTOR.Value = UGRFURDCMOTOR();
            ErsRes.Tsv.HPESTAR.Value = HPESTAR();
            ErsRes.Tsv.UGRHPESTAR.Value = UGRHPESTAR();
            ErsRes.Tsv.nELECTHERMOS.Value = nELECTHERMOS();
            ErsRes.Tsv.UGRnELECTHERMOS.Value = UGRnELECTHERMOS();
            // The cold-climate heat-pump fields are written for the base side only, apart from the
            // UGRCCASHP flag.
            ErsRes.Tsv.AHRI.Value = AHRI();
            ErsRes.Tsv.CCASHP.Value = CCASHP();
            ErsRes.Tsv.UGRCCASHP.Value = UGRCCASHP();
            ErsRes.Tsv.CCASHPCOP.Value = CCASHPCOP();
            ErsRes.Tsv.CCASHPSEER.Value = CCASHPSEER();
            ErsRes.Tsv.CCASHPSEER2.Value = CCASHPSEER2();
            ErsRes.Tsv.CCASHPCap.Value = CCASHPCap();
            ErsRes.Tsv.CCASHPHSPF.Value = CCASHPHSPF();
            ErsRes.Tsv.CCASHPHSPF2.Value = CCASHPHSPF2();
            ErsRes.Tsv.CCASHPCapacityMaintenance.Value = CCASHPCapacityMaintenance();
            // The head counts are written for base and upgrade.
            ErsRes.Tsv.NumberOfHeads.Value = NumberOfHeads();
            ErsRes.Tsv.UGRNumberOfHeads.Value = UGRNumberOfHeads();
            // The window air-conditioner Energy Star counts are always 0 for both sides.
            ErsRes.Tsv.ACWINDESTAR.Value = 0;
            ErsRes.Tsv.UGRACWINDESTAR.Value = 0;
            // With no base house, the header description falls back to an empty string. The
            // upgrade field on the next line can then inherit that empty string.
            ErsRes.Tsv.FNDHDR.Value = socHouse == null ? string.Empty : socHouse.GetFoundationFloorHeaderNominalInsulations();
            // When there is no upgrade house, each upgrade-side description copies the base-side
            // value. That way an unchanged house reports identical base and upgrade text.
            ErsRes.Tsv.UGRFNDHDR.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDHDR.Value : socUpgradeHouse.GetFoundationFloorHeaderNominalInsulations();
            ErsRes.Tsv.CSHDR.Value = socHouse == null ? string.Empty : socHouse.GetCrawlspaceHeaderNominalInsulations();
            ErsRes.Tsv.UGRCSHDR.Value = socUpgradeHouse == null ? ErsRes.Tsv.CSHDR.Value : socUpgradeHouse.GetCrawlspaceHeaderNominalInsulations();
            // The window counts are split into total, Energy Star and U-value or energy-rating
            // bands. Each band has a base and an upgrade helper except the total.
            ErsRes.Tsv.NUMWINDOWS.Value = NUMWINDOWS();
            ErsRes.Tsv.NUMWINESTAR.Value = NUMWINESTAR();
            ErsRes.Tsv.NumWinU105.Value = NUMWIN105();
            ErsRes.Tsv.NumWinU122.Value = NUMWIN122();
            ErsRes.Tsv.NumER34to39.Value = NumER34to39();
            ErsRes.Tsv.NumER40plus.Value = NumER40plus();
            ErsRes.Tsv.UGRNumWinU105.Value = UGRNUMWIN105();
            ErsRes.Tsv.UGRNumWinU122.Value = UGRNUMWIN122();
            ErsRes.Tsv.UGRNumER34to39.Value = UGRNumER34to39();
            ErsRes.Tsv.UGRNumER40plus.Value = UGRNumER40plus();
            ErsRes.Tsv.UGRNUMWINESTAR.Value = UGRNUMWINESTAR();
            // The door total is simply the number of entries in the base door list, with no helper
            // and no filtering.
            ErsRes.Tsv.NUMDOORS.Value = DoorBaseList.Count();
            ErsRes.Tsv.NUMDOORESTAR.Value = NUMDOORESTAR();
            ErsRes.Tsv.UGRNUMDOORESTAR.Value = UGRNUMDOORESTAR();
            // The window air-conditioner counts are fixed at 0.
            ErsRes.Tsv.ACWINDNUM.Value = 0;
            ErsRes.Tsv.UGRACWINDNUM.Value = 0;
            // Ceiling types and the flat and non-flat ceiling insulation descriptions follow the
            // same rule: empty without a base house, and a copy of the base text without an
            // upgrade house.
            ErsRes.Tsv.CEILINGTYPE.Value = socHouse == null ? string.Empty : socHouse.GetCeilingTypes();
            ErsRes.Tsv.UGRCEILINGTYPE.Value = socUpgradeHouse == null ? ErsRes.Tsv.CEILINGTYPE.Value : socUpgradeHouse.GetCeilingTypes();
            ErsRes.Tsv.ATTICCEILINGDEF.Value = socHouse == null ? string.Empty : socHouse.GetCeilingNonFlatNominalInsulations();
            ErsRes.Tsv.UATTCEILINGDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.ATTICCEILINGDEF.Value : socUpgradeHouse.GetCeilingNonFlatNominalInsulations();
            ErsRes.Tsv.CAFLACEILINGDEF.Value = socHouse == null ? string.Empty : socHouse.GetCeilingFlatNominalInsulations();
            ErsRes.Tsv.UCAFLCEILINGDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.CAFLACEILINGDEF.Value : socUpgradeHouse.GetCeilingFlatNominalInsulations();
            // The foundation types, definitions and exterior insulation follow the same fallback
            // pattern as the ceiling fields above.
            ErsRes.Tsv.FNDTYPE.Value = socHouse == null ? string.Empty : socHouse.GetFoundationTypes();
            ErsRes.Tsv.UGRFNDTYPE.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDTYPE.Value : socUpgradeHouse.GetFoundationTypes();
            ErsRes.Tsv.FNDDEF.Value = socHouse == null ? string.Empty : socHouse.GetFoundationDefinitions();
            ErsRes.Tsv.UGRFNDDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.FNDDEF.Value : socUpgradeHouse.GetFoundationDefinitions();
            ErsRes.Tsv.EIDEF.Value = socHouse == null ? string.Empty : socHouse.GetExteriorFoundationInsulations();
            ErsRes.Tsv.UGREIDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.EIDEF.Value : socUpgradeHouse.GetExteriorFoundationInsulations();
            ErsRes.Tsv.WALLDEF.Value = socHouse == null ? string.Empty : socHouse.GetWallNominalInsulations();
            ErsRes.Tsv.UGRWALLDEF.Value = socUpgradeHouse == null ? ErsRes.Tsv.WALLDEF.Value : socUpgradeHouse.GetWallNominalInsulations();
            // EINCENTIVE is always 0.
            ErsRes.Tsv.EINCENTIVE.Value = 0;
            // The low-flow toilet counts come from helpers for base and upgrade.
            ErsRes.Tsv.LFTOILETS.Value = LFTOILETS();
            ErsRes.Tsv.ULFTOILETS.Value = ULFTOILETS();
            // These four drain-water heat recovery export fields are written as constant 0 in this
            // method.
            ErsRes.Tsv.DWHRhor.Value = 0;
            ErsRes.Tsv.DWHRvert.Value = 0;
            ErsRes.Tsv.UDWHRhor.Value = 0;
            ErsRes.Tsv.UDWHRvert.Value = 0;
            // The weather data value comes from its helper, which is separate from WeatherLoc
            // written near the top.
            ErsRes.Tsv.WthData.Value = WthData();
            // EXPOSEDFLOOR holds the nominal insulation text, while ExposedFloorDEF holds the
            // exposed floor area text. The two use different house methods.
            ErsRes.Tsv.EXPOSEDFLOOR.Value = socHouse == null ? string.Empty : socHouse.GetFloorNominalInsulations();
            ErsRes.Tsv.ExposedFloorDEF.Value = socHouse == null ? string.Empty : socHouse.GetExposedFloorArea();
            ErsRes.Tsv.UGEXPOSEDFLOOR.Value = socUpgradeHouse == null ? ErsRes.Tsv.EXPOSEDFLOOR.Value : socUpgradeHouse.GetFloorNominalInsulations();
            // Unlike the neighbouring upgrade fields, this one falls back to an empty string
            // rather than to the base exposed-floor area.
            ErsRes.Tsv.UGRExposedFloorDEF.Value = socUpgradeHouse == null ? string.Empty : socUpgradeHouse.GetExposedFloorArea();
            // The MURB equipment counts and furnace descriptions are fixed placeholders: 0 for the
            // counts and empty strings for the text.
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
            // UnitsConnectedDWHR is fixed at 0.
            ErsRes.Tsv.UnitsConnectedDWHR.Value = 0;
            // The primary and secondary hot-water Energy Star flags are written for base and
            // upgrade. The extra parentheses on the upgrade lines do not change anything.
            ErsRes.Tsv.pDHWESTAR.Value = pDHWESTAR();
            ErsRes.Tsv.sDHWESTAR.Value = sDHWESTAR();
            ErsRes.Tsv.UGRpDHWESTAR.Value = (UGRpDHWESTAR());
            ErsRes.Tsv.UGRsDHWESTAR.Value = (UGRsDHWESTAR());
            // These MURB instantaneous water-heater counts start at 0. For MURB files with a
            // hot-water upgrade, the block further down replaces the two upgrade ones.
            ErsRes.Tsv.MURBDHWINSES.Value = 0;
            ErsRes.Tsv.UMURBDHWINSES.Value = 0;
            ErsRes.Tsv.MURBDHWCONDINSES.Value = 0;
            ErsRes.Tsv.UMURBDHWCONDINES.Value = 0;
            // Heat-pump capacity, AC model, mixed use, primary DHW model and the solar collector
            // figures each come from a single helper.
            ErsRes.Tsv.HPCAP.Value = HPCAP();
            ErsRes.Tsv.ACModelNumber.Value = ACModelNumber();
            ErsRes.Tsv.MIXUSE.Value = MIXUSE();
            ErsRes.Tsv.priDHWModel.Value = priDHWModel();
            ErsRes.Tsv.NUMSOLSYS.Value = NUMSOLSYS();
            ErsRes.Tsv.TOTCSIA.Value = TOTCSIA();
            ErsRes.Tsv.LARGESTCSIA.Value = LARGESTCSIA();
            // The base, upgrade and reference ratings are written here. ERSRefHouseRating has to
            // be assigned before the reference-ratio check below reads it.
            ErsRes.Tsv.HOCERSRating.Value = HOCERSRating();
            ErsRes.Tsv.HOCUGRERSRating.Value = HOCUGRERSRating();
            ErsRes.Tsv.ERSRefHouseRating.Value = ERSRefHouseRating();
            // Major and minor are joined with a dot and parsed with the invariant culture, so the
            // dot is always read as the decimal separator. Example: version 1.2 gives "1.2" and
            // then 1.2M.
            ErsRes.Tsv.RulesetVer.Value = Convert.ToDecimal(string.Format("{0}.{1}", ersProgram.Version.Major, ersProgram.Version.Minor), System.Globalization.CultureInfo.InvariantCulture);
            ErsRes.Tsv.RulesetType.Value = ersProgram.EnglishName;
            // HeatedFloorArea is the divisor for the common-area percentage, MEUI, TEDI and GHGI
            // below, so it must be non-zero before those steps.
            ErsRes.Tsv.HeatedFloorArea.Value = HeatedFloorArea();
            // The ERS end-use energies (cooling, water heating, ventilation, lights and
            // appliances, other electrical) are written for the base and then for the upgrade.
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
            // The window and door heat losses are split here, while the combined EGHHLWinDoor
            // value was written earlier.
            ErsRes.Tsv.ERSHLWindow.Value = ERSHLWindow();
            ErsRes.Tsv.ERSHLDoor.Value = ERSHLDoor();
            ErsRes.Tsv.UGRERSHLWindow.Value = UGRERSHLWindow();
            ErsRes.Tsv.UGRERSHLDoor.Value = UGRERSHLDoor();
            // The upgrade space energy is written this late, even though the base EGHSpaceEnergy
            // was set near the top.
            ErsRes.Tsv.UGRSpaceEnergy.Value = UGRSpaceEnergy();
            // Qwarn is the last helper before the derived ratio and leakage values.
            ErsRes.Tsv.Qwarn.Value = Qwarn();

            // The ratio is only set when a reference rating exists. EGHFconTotal minus renewable
            // solar is divided by 1000 to match the reference consumption total, and the result is
            // expressed as a percentage. Example: (110000 − 10000) / 1000 = 100, and with a
            // reference of 80 that gives (100 − 80) / 80 × 100 = 25.0.
            if (ErsRes.Tsv.ERSRefHouseRating.Value != 0.0M)
            {
                ErsRes.Tsv.ROCToReferenceRatioEnergyStar.Value = Math.Round((((ErsRes.Tsv.EGHFconTotal.Value - ErsRes.Tsv.ERSRenewableSolar.Value) / 1000) - Reference.AllResults[0].Annual.Consumption.Total) / Reference.AllResults[0].Annual.Consumption.Total * 100, 1);
            }
            decimal grossArea = 0.0M;
            // The gross area stays at zero when there are no result houses or no results. The line
            // after this then writes NLA as 0 instead of dividing by zero.
            if (resultHouses != null && resultHouses[0].AllResults != null)
            {
                // Only the first result set of the first result house is read for the gross area.
                grossArea = resultHouses[0].AllResults[0].Other.GrossArea.BuildingSurfaceArea;
            }
            // Example: a leakage area of 800 over a gross area of 400 gives an NLA of 2.00.
            ErsRes.Tsv.NLA.Value = Math.Round(grossArea > 0 ? (ErsRes.Tsv.LEAKAR.Value / grossArea) : 0.0M, 2);

            // Auxiliary energy is rounded to a whole number, half to even, so 1234.5 becomes 1234.
            ErsRes.Tsv.AUXENERGY.Value = Math.Round(socResultBase.Annual.Load.AuxiliaryEnergy, 0);

            // The upgrade counts for Energy Star instantaneous water heaters are only copied for
            // MURB files that have at least one hot-water upgrade. Only the first upgrade is read.
            if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding && socHouse.GetUpgradesByType<HotWater>().Count > 0)
            {
                ErsRes.Tsv.UMURBDHWCONDINES.Value = socHouse.GetUpgradesByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.EnergyStarInstantaneousCondensing;
                // This count comes from the same first hot-water upgrade as the line above.
                ErsRes.Tsv.UMURBDHWINSES.Value = socHouse.GetUpgradesByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.EnergyStarInstantaneous;
            }

            // Only for MURB houses.
            if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding)
            {
                // ElementAt(0) requires at least one hot-water component on a MURB file, and
                // throws if there is none. The upgrade count on the next line instead falls back
                // to 0 when there is no upgrade.
                ErsRes.Tsv.numHPWHMurb.Value = socHouse.GetComponentsByType<HotWater>().ElementAt(0).NumberOfHotWaterSystems.HeatPumpWaterHeater;
                ErsRes.Tsv.UGRNumHPWHMurb.Value = socHouse.GetUpgradesByType<HotWater>().FirstOrDefault()?.NumberOfHotWaterSystems.HeatPumpWaterHeater ?? 0;
                // The baseload is scaled by 1000 and rounded to a whole number. For MURB files the
                // next block writes the same value again.
                ErsRes.Tsv.BaseloadsMURB.Value = Math.Round(socResultBase.Annual.Consumption.Electrical.Baseload * 1000, 0);
            }

            // Consumption
            if (socHouse.House.Specifications.BuildingType == building_types.MultiUnitResidentialBuilding || socHouse.House.Specifications.BuildingType == building_types.HighRise)
            {
                // For high-rise files this is the only place the baseload is written. For MURB
                // files it repeats the value from the block above.
                ErsRes.Tsv.BaseloadsMURB.Value = Math.Round(socResultBase.Annual.Consumption.Electrical.Baseload * 1000, 0);
            }

            // The NBC eligibility flag is copied straight from the house specifications.
            ErsRes.Tsv.ElgNbcCmp.Value = socHouse.House.Specifications.EligibleForNBC;
            // Guarded comes from the first infiltration entry, like HSEVOL and LEAKAR above.
            ErsRes.Tsv.Guarded.Value = NaturalAirInfiltrationBaseList[0].Specifications.BlowerTest.Guarded;
            ErsRes.Tsv.CommonHeatedFloorArea.Value = socHouse.House.Specifications.HeatedFloorArea.CommonSpace;

            // These accumulators stay at zero unless the loop below finds an "SOC" or a
            // "Reference" result house. If there is no Reference entry, EnergyTarget and
            // HeatLossTarget stay zero, and the improvement divisions throw.
            decimal EnergyHouse = 0.0M;
            decimal EnergyTarget = 0.0M;
            decimal HeatLossTarget = 0.0M;
            decimal HeatLossHouse = 0.0M;
            decimal PeakLoadReference = 0.0M;
            decimal PeakLoadHouse = 0.0M;
            // One GreenHouseGas instance supplies every emission factor used in the GHGI
            // calculation below.
            GreenHouseGas greenHouseGas = new GreenHouseGas();
            // The province is looked up by the street-address name, and its Code selects the
            // electricity and natural-gas factors. Propane and oil use factors keyed by fixed fuel
            // names instead.
            var provinceTerritory = ProvinceOrTerritory.GetByName(socHouse.ProgramInformation.Client.StreetAddress.ProvinceOrTerritory);//capture province or territory Code
            string provinceOrTerritoryCode = provinceTerritory.Code;// capture province or territory Code
            // Decimal division throws when HeatedFloorArea is zero, so a heated floor area must be
            // set before this point. Example: 30 of common area over 200 heated gives 0.15.
            var CommonHeatedFloorPercentage = ErsRes.Tsv.CommonHeatedFloorArea.Value / ErsRes.Tsv.HeatedFloorArea.Value;//capture common heated floor percentage
            // CalculateTSV never assigns NonResHeatedFloorArea. The value tested below is whatever
            // the record already held at this point.
            var NonResHeatedFloorArea = ErsRes.Tsv.NonResHeatedFloorArea.Value;//capture non-residential heated floor area

            
            // The NBC fields (MEUI, TEDI, improvements, peak cooling and tier) are only filled
            // when common space is at most 20% of the heated area and there is no non-residential
            // area. Otherwise they keep their earlier values, and InScopeOfNBC is not set here.
            if (CommonHeatedFloorPercentage <= 0.2M && NonResHeatedFloorArea == 0 )
            {
                // InScopeOfNBC is stored as the text "True", not as a boolean.
                ErsRes.Tsv.InScopeOfNBC.Value = "True";

                // The SOC branch reads socResultBase rather than hse, so several SOC entries all
                // produce the same values. The Reference branch reads hse, so the last Reference
                // entry wins.
                foreach (HouseFile hse in resultHouses)
                {
                    // Houses are matched by their result code. Only the "SOC" and "Reference"
                    // entries contribute, and any other result house in the list is ignored.
                    if (hse.AllResults[0].HouseCode == "SOC") {
                        
                        // MEUI covers space heating, hot water, cooling and ventilation only, and
                        // the factor 277.778 turns GJ into kWh. Example: 50 GJ × 277.778 / 200
                        // gives 69.44.
                        ErsRes.Tsv.MEUI.Value = (Math.Round(((socResultBase.Annual.Consumption.SpaceHeating.Total) + (socResultBase.Annual.Consumption.HotWater.Total) + (socResultBase.Annual.Consumption.Electrical.SpaceCooling) + (socResultBase.Annual.Consumption.Electrical.Ventilation)) * 277.778M / ErsRes.Tsv.HeatedFloorArea.Value, 2));
                        // TEDI uses auxiliary energy with a factor of 0.2778. Example: 36000 ×
                        // 0.2778 / 200 gives 50.00.
                        ErsRes.Tsv.TEDI.Value = (Math.Round((socResultBase.Annual.Load.AuxiliaryEnergy) * 0.2778M / ErsRes.Tsv.HeatedFloorArea.Value, 2));
                        // NBCAnnualEnegyConsumption is the same four-end-use sum as MEUI before
                        // the kWh conversion, rounded to two places. It is not divided by the
                        // floor area.
                        ErsRes.Tsv.NBCAnnualEnegyConsumption.Value = (Math.Round(((socResultBase.Annual.Consumption.SpaceHeating.Total) + (socResultBase.Annual.Consumption.HotWater.Total) + (socResultBase.Annual.Consumption.Electrical.SpaceCooling) + (socResultBase.Annual.Consumption.Electrical.Ventilation)), 2));
                        // EnergyHouse adds the annual solar hot-water contribution on top of the
                        // four end uses. This makes it larger than the NBC consumption written
                        // just above, and it is EnergyHouse that feeds OverallImprovement.
                        EnergyHouse = ((socResultBase.Annual.Consumption.SpaceHeating.Total) + (socResultBase.Annual.Consumption.HotWater.Total) + (socResultBase.Annual.Consumption.Electrical.SpaceCooling) + (socResultBase.Annual.Consumption.Electrical.Ventilation)) + (socResultBase.Monthly.SolarHotWaterEnergyContribution.Annual);
                        // The house's total heat loss and design cooling rate are kept for the
                        // envelope improvement and the peak cooling check after the loop.
                        HeatLossHouse = socResultBase.Annual.HeatLoss.Total;
                        PeakLoadHouse = socResultBase.Other.DesignCoolLossRate;


                        //GHGI Calculator
                        decimal GHGIEnergyElectricity= Conversions.GigaJoulesToKiloWattHours(socResultBase.Annual.Consumption.Electrical.SpaceHeating + socResultBase.Annual.Consumption.Electrical.SpaceCooling + socResultBase.Annual.Consumption.Electrical.Ventilation + socResultBase.Annual.Consumption.Electrical.HotWater.Dhw) * greenHouseGas.GetGHGFactorElectricity(provinceOrTerritoryCode);
                        // Natural gas passes through double for the conversion to cubic metres and
                        // is cast back to decimal, so it carries double precision rather than
                        // decimal precision.
                        decimal GHGIEnergyNaturalGas = (decimal)Conversions.GigaJoulesToCubicMetersOfNaturalGas((double)socResultBase.Annual.Consumption.NaturalGas.TotalInGigaJoules) * greenHouseGas.GetGHGFactorNaturalGas(provinceOrTerritoryCode);
                        // Propane and oil are converted to litres and use the fixed "propane" and
                        // "oil" factors, which do not depend on the province.
                        decimal GHGIEnergyPropane = (decimal)Conversions.GigaJoulesToLitresOfPropane((double)socResultBase.Annual.Consumption.Propane.TotalInGigaJoules) * greenHouseGas.GetGHGFactorOilPropaneWood("propane");
                        decimal GHGIEnergyOil = (decimal)Conversions.GigaJoulesToLitresOfOil((double)socResultBase.Annual.Consumption.Oil.TotalInGigaJoules) * greenHouseGas.GetGHGFactorOilPropaneWood("oil");
                        // This subtotal covers electricity and the three fossil fuels. Biomass is
                        // added separately below.
                        decimal GHGIEnergyi = GHGIEnergyElectricity + GHGIEnergyNaturalGas + GHGIEnergyPropane + GHGIEnergyOil;
                        // The wood tonnage is rounded to 0.1 t before it is converted to kg. The
                        // biomass emissions therefore move in steps of 100 kg of wood.
                        decimal EnergyBiomassTonnage = Math.Round(GetWoodTonnage(HotWaterReferenceList, socResultBase, Reference), 1);
                        // Example: a tonnage of 1.24 rounds to 1.2, which gives 1200 kg of wood.
                        decimal EnergyBiomassKg = EnergyBiomassTonnage * 1000;
                        // The wood kilograms are multiplied by the mixed-wood emission factor and
                        // rounded to one decimal place.
                        decimal EnergyBiomassGHGi = Math.Round(EnergyBiomassKg * Conversions.GreenHouseEmissionFactor(DhwEnergySources.MixedWood), 1);                        
                        decimal GHGIEnergy = EnergyBiomassGHGi + GHGIEnergyi;
                        // Example: a total of 2.5 gives 2.5 × 1000 / 200 = 12.50.
                        ErsRes.Tsv.GHGI.Value = Math.Round(GHGIEnergy * 1000 / ErsRes.Tsv.HeatedFloorArea.Value, 2);                        
                    }
                    else if (hse.AllResults[0].HouseCode == "Reference")
                    {
                        // The NBC energy target is the reference house's total consumption minus
                        // its electrical baseload.
                        ErsRes.Tsv.NBCHouseEnergyTarget.Value = (Math.Round(hse.AllResults[0].Annual.Consumption.Total - hse.AllResults[0].Annual.Consumption.Electrical.Baseload, 2));
                        // EnergyTarget keeps the unrounded difference, so the improvement below
                        // uses more precision than the exported NBCHouseEnergyTarget.
                        EnergyTarget = hse.AllResults[0].Annual.Consumption.Total - hse.AllResults[0].Annual.Consumption.Electrical.Baseload;
                        // The reference total heat loss and design cooling rate are the targets
                        // for the envelope improvement and the peak cooling check.
                        HeatLossTarget = hse.AllResults[0].Annual.HeatLoss.Total;
                        PeakLoadReference = hse.AllResults[0].Other.DesignCoolLossRate;
                    }
                }

                //Overall and Envelope Improvement
                ErsRes.Tsv.OverallImprovement.Value = Math.Round((EnergyTarget - EnergyHouse) * 100 / EnergyTarget, 2);
                // Example: a target heat loss of 50 and a house heat loss of 45 give 10.00. A zero
                // target heat loss makes this division throw.
                ErsRes.Tsv.EnvelopeImprovement.Value = Math.Round((HeatLossTarget - HeatLossHouse) * 100 / HeatLossTarget, 2);

                // A house peak cooling load equal to the reference load passes.
                if (PeakLoadHouse <= PeakLoadReference)
                {
                    ErsRes.Tsv.PeakCoolingValidation.Value = "True";
                }
                else
                {
                    ErsRes.Tsv.PeakCoolingValidation.Value = "False";
                }

                //Energy Performance Tier

                decimal envelopePointValue = 0.0M;
                // Both point values start at zero. Because the two volume branches cover every
                // possible volume, the tier is always written while the house is in NBC scope.
                decimal energyPointValue = 0.0M;
                // Houses over 300 in volume use the higher thresholds. The tier is the smaller of
                // the energy points and the envelope points. Example: overall 45 gives 4, envelope
                // 12 gives 3, so the tier is 3.
                if (ErsRes.Tsv.HSEVOL.Value > 300)
                {
                    // All thresholds are inclusive. Example: exactly 70 gives 5 points, and 69.99
                    // gives 4.
                    if (ErsRes.Tsv.OverallImprovement.Value >= 70)
                    {
                        energyPointValue = 5;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 40)
                    {
                        energyPointValue = 4;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 20)
                    {
                        energyPointValue = 3;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 10)
                    {
                        energyPointValue = 2;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 0)
                    {
                        energyPointValue = 1;
                    }
                    else
                    {
                        // A negative overall improvement gives 0 points, which makes the tier 0
                        // whatever the envelope score is.
                        energyPointValue = 0;
                    }

                    // On this branch the envelope points never drop below 1, even when the
                    // envelope improvement is negative.
                    if (ErsRes.Tsv.EnvelopeImprovement.Value >= 40)
                    {
                        // Example: an envelope improvement of 25 falls in the band from 20 up to
                        // 40 and gives 4 points.
                        envelopePointValue = 5;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 20)
                    {
                        envelopePointValue = 4;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 10)
                    {
                        envelopePointValue = 3;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 5)
                    {
                        envelopePointValue = 2;
                    }
                    else
                    {
                        envelopePointValue = 1;
                    }
                    // The tier is limited by the weaker of the two scores.
                    ErsRes.Tsv.EnergyPerformanceTier.Value = Math.Min(energyPointValue, envelopePointValue);
                }
                else if (ErsRes.Tsv.HSEVOL.Value <= 300)
                {
                    // Houses of 300 or less use lower thresholds. Any overall improvement of 0 or
                    // more earns at least 2 points, and a negative one gives 0, which forces the
                    // tier to 0.
                    if (ErsRes.Tsv.OverallImprovement.Value >= 60)
                    {
                        energyPointValue = 5;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 30)
                    {
                        energyPointValue = 4;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 10)
                    {
                        energyPointValue = 3;
                    }
                    else if (ErsRes.Tsv.OverallImprovement.Value >= 0)
                    {
                        energyPointValue = 2;
                    }
                    else
                    {
                        energyPointValue = 0;
                    }

                    // Example: an envelope improvement of 4.99 gives 2 points and exactly 5 gives
                    // 3. A negative value still gives 1, so on this branch only the energy score
                    // can push the tier to 0.
                    if (ErsRes.Tsv.EnvelopeImprovement.Value >= 25)
                    {
                        envelopePointValue = 5;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 15)
                    {
                        envelopePointValue = 4;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 5)
                    {
                        envelopePointValue = 3;
                    }
                    else if (ErsRes.Tsv.EnvelopeImprovement.Value >= 0)
                    {
                        envelopePointValue = 2;
                    }
                    else
                    {
                        envelopePointValue = 1;
                    }
                    // The same minimum rule as the larger-house branch, applied to the lower
                    // thresholds.
                    ErsRes.Tsv.EnergyPerformanceTier.Value = Math.Min(energyPointValue, envelopePointValue);
                }
            }

            // Each category rating comes from its own single-upgrade result set. The first group
            // is built from the upgrade results and the second from the house-operating-condition
            // results.
            ErsRes.Ers.UGRCeilingsERSRating.Value = getRatingByCategory(socResultCeilings);
            ErsRes.Ers.UGRCeilingCathFlatERSRating.Value = getRatingByCategory(socResultCeilingsCathedralFlat);
            ErsRes.Ers.UGRWallsERSRating.Value = getRatingByCategory(socResultWalls);
            ErsRes.Ers.UGRFoundationERSRating.Value = getRatingByCategory(socResultFoundation);
            ErsRes.Ers.UGRWindowsERSRating.Value = getRatingByCategory(socResultWindows);
            ErsRes.Ers.UGRDoorsERSRating.Value = getRatingByCategory(socResultDoors);
            ErsRes.Ers.UGRExposedFloorERSRating.Value = getRatingByCategory(socResultExposedFloors);
            ErsRes.Ers.UGRAirTightnessERSRating.Value = getRatingByCategory(socResultAirTightness);
            ErsRes.Ers.UGRHeatingERSRating.Value = getRatingByCategory(socResultHeating);
            ErsRes.Ers.UGRCoolingERSRating.Value = getRatingByCategory(socResultCooling);
            ErsRes.Ers.UGRHotWaterERSRating.Value = getRatingByCategory(socResultHotWater);
            ErsRes.Ers.UGRVentilationERSRating.Value = getRatingByCategory(socResultVentilation);
            ErsRes.Ers.UGRGenerationERSRating.Value = getRatingByCategory(socResultGeneration);

            // These are the same thirteen categories, drawn from the house-operating-condition
            // result sets.
            ErsRes.Ers.HOCUGRCeilingsERSRating.Value = getRatingByCategory(hocResultCeilings);
            ErsRes.Ers.HOCUGRCeilingCathFlatERSRating.Value = getRatingByCategory(hocResultCeilingsCathedralFlat);
            ErsRes.Ers.HOCUGRWallsERSRating.Value = getRatingByCategory(hocResultWalls);
            ErsRes.Ers.HOCUGRFoundationERSRating.Value = getRatingByCategory(hocResultFoundation);
            ErsRes.Ers.HOCUGRWindowsERSRating.Value = getRatingByCategory(hocResultWindows);
            ErsRes.Ers.HOCUGRDoorsERSRating.Value = getRatingByCategory(hocResultDoors);
            ErsRes.Ers.HOCUGRExposedFloorERSRating.Value = getRatingByCategory(hocResultExposedFloors);
            ErsRes.Ers.HOCUGRAirTightnessERSRating.Value = getRatingByCategory(hocResultAirTightness);
            ErsRes.Ers.HOCUGRHeatingERSRating.Value = getRatingByCategory(hocResultHeating);
            ErsRes.Ers.HOCUGRCoolingERSRating.Value = getRatingByCategory(hocResultCooling);
            ErsRes.Ers.HOCUGRHotWaterERSRating.Value = getRatingByCategory(hocResultHotWater);
            ErsRes.Ers.HOCUGRVentilationERSRating.Value = getRatingByCategory(hocResultVentilation);
            ErsRes.Ers.HOCUGRGenerationERSRating.Value = getRatingByCategory(hocResultGeneration); 

            // The HOC heat losses are broken down by component, first for the base and then for
            // the upgrade. The window and door losses are also given separately next to the
            // combined window-and-door value.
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
            // The HOC end-use energies follow the same base-then-upgrade order as the ERS energies
            // in the Tsv record.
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
            // DataSet goes into the Tsv record, even though it is written among the Ers
            // assignments.
            ErsRes.Tsv.DataSet.Value = DataSet();
            // HOCEnergyConsumptionFuel returns nothing and works through shared state. It runs
            // after the HOC energy values and before the HOC occupancy and thermostat values.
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
            // The design cooling loss and the hot-water loads for SOC and ROC are written here.
            // The SOC load comes from HotWaterLoad(), which has no prefix.
            ErsRes.Ers.ERSDesCoolLoss.Value = ERSDesCoolLoss();
            ErsRes.Ers.SOCHotWaterLoad.Value = HotWaterLoad();
            ErsRes.Ers.ROCHotWaterLoad.Value = ROCHotWaterLoad();
            ErsRes.Ers.HOCApplianceLoad.Value = HOCApplianceLoad();
            ErsRes.Ers.HOCLightingLoad.Value = HOCLightingLoad();
            ErsRes.Ers.HOCOtherElectricalLoad.Value = HOCOtherElectricalLoad();
            // These SOC-side thermostat and cooling-season values have no prefix, unlike the HOC
            // ones above.
            ErsRes.Ers.ThermostatHeatingNighttime.Value = ThermostatHeatingNighttime();
            ErsRes.Ers.CoolingSeasonMonths.Value = CoolingSeasonMonths();
            ErsRes.Ers.ThermostatCooling.Value = ThermostatCooling();
            // The SOC, HOC and ROC appliance, lighting and other electrical loads each come from
            // their own helper.
            ErsRes.Ers.SOCApplianceLoad.Value = SOCApplianceLoad();
            ErsRes.Ers.SOCLightingLoad.Value = SOCLightingLoad();
            ErsRes.Ers.SOCOtherElectricalLoad.Value = SOCOtherElectricalLoad();
            ErsRes.Ers.HotWaterTemperature.Value = HotWaterTemperature();
            ErsRes.Ers.HOCHotWaterLoad.Value = HOCHotWaterLoad();
            ErsRes.Ers.ROCApplianceLoad.Value = ROCApplianceLoad();
            ErsRes.Ers.ROCLightingLoad.Value = ROCLightingLoad();
            ErsRes.Ers.ROCOtherElectricalLoad.Value = ROCOtherElectricalLoad();
            // Utilized solar gains are the last computed Ers value before the phone fields.
            ErsRes.Ers.UtilizedSolarGains.Value = UtilizedSolarGains();
            // The evaluator and service-organization phone numbers and extensions are copied from
            // the file information without change.
            ErsRes.Ers.EAphone.Value = socHouse.ProgramInformation.File.UserTelephone;
            ErsRes.Ers.SOphone.Value = socHouse.ProgramInformation.File.CompanyTelephone;
            ErsRes.Ers.EAextension.Value = socHouse.ProgramInformation.File.UserExtension;
            ErsRes.Ers.SOextension.Value = socHouse.ProgramInformation.File.CompanyExtension;

            //Reference House Values
            ErsRes.Tsv.RefHseHDD.Value = options.ReferenceHouse.userHDD;
            // Both tank volumes are reset to 0 first, so files without hot water, or without a
            // secondary system, export 0 instead of a stale value.
            ErsRes.Tsv.PrimaryDHWTankVolume.Value = 0;
            ErsRes.Tsv.SecondaryDHWTankVolume.Value = 0;
            // The tank volumes are read only from the first hot-water component. Any further
            // components are ignored.
            List<HotWater> hotWaters = socHouse.GetComponentsByType<HotWater>();

            if (hotWaters.Count > 0)
            {
                HotWater hw = hotWaters[0];
                // The tank volume is rounded to four decimal places, half to even. Example:
                // 189.27654 gives 189.2765.
                ErsRes.Tsv.PrimaryDHWTankVolume.Value = Math.Round(hw.Primary.TankVolume.Value, 4);
                if (hw.Secondary != null)
                {
                    // With no secondary system, the secondary volume keeps the 0 set above.
                    ErsRes.Tsv.SecondaryDHWTankVolume.Value = Math.Round(hw.Secondary.TankVolume.Value, 4);
                }
            }

            // The owner's upgrade choices are only written when upgrades exist. Otherwise these
            // fields keep whatever values they already held.
            if (socHouse.EnergyUpgrades != null)
            {
                // Each upgrade choice is exported as 1 for true and 0 for false. A null
                // GreenerHomes inside EnergyUpgrades would throw on the first read.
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

            // The base-side Greener Homes answers come from the options rather than the house's
            // upgrades, and are written on every call.
            ErsRes.Tsv.GreenerHomes.Value = options.Main.GreenerHomesTab ? 1 : 0;
            ErsRes.Tsv.SlabInsul.Value = options.GreenerHomes.BasementSlabInsulated ? 1 : 0;
            ErsRes.Tsv.MoistureProofCS.Value = options.GreenerHomes.MoistureProofCrawlSpace ? 1 : 0;
            ErsRes.Tsv.Waterproof.Value = options.GreenerHomes.Waterproofing ? 1 : 0;
            ErsRes.Tsv.RoofingMembrane.Value = options.GreenerHomes.RoofingMembrane ? 1 : 0;
            ErsRes.Tsv.MinR10ExpFloor.Value = options.GreenerHomes.MinR10ContinuousExposedFloors ? 1 : 0;
            ErsRes.Tsv.BackwaterValve.Value = options.GreenerHomes.BackwaterValve ? 1 : 0;
            ErsRes.Tsv.SumpPump.Value = options.GreenerHomes.SumpPump ? 1 : 0;
            ErsRes.Tsv.ProgSmartThermostat.Value = options.GreenerHomes.SmartThermostats ? 1 : 0;
            // The evaluation cost is written as the options' string value, without any numeric
            // conversion.
            ErsRes.Tsv.EvaluationCost.Value = options.Main.EvaluationCostString;
            // The community name is exported only when the remote-communities option is set.
            // Otherwise "N/A" is written.
            ErsRes.Tsv.RemoteCommunities.Value = options.Main.RemoteCommunities ? options.Main.Community : "N/A";
            // The base EV charger is exported as the options' string, while the upgrade EVCharger
            // above is a 1 or 0 flag.
            ErsRes.Tsv.EVCharger.Value = options.GreenerHomes.EVChargerString;
            ErsRes.Tsv.ElecPanelUpgraded.Value = options.GreenerHomes.ElecPanelUpgraded ? 1 : 0;
            // The reference heat losses reuse the same component helpers, fed refResultBase.
            // Reference and house figures therefore follow one rule.
            ErsRes.Ers.RefHLAir.Value = AirHeatLoss(refResultBase);
            ErsRes.Ers.RefHLFound.Value = FoundationHeatLoss(refResultBase);
            ErsRes.Ers.RefHLCeiling.Value = CeilingHeatLoss(refResultBase);
            ErsRes.Ers.RefHLWalls.Value = WallsHeatLoss(refResultBase);
            ErsRes.Ers.RefHLWinDoor.Value = WindowDoorHeatLoss(refResultBase);
            ErsRes.Ers.RefHLExposedFlr.Value = ExposedFloorHeatLoss(refResultBase);
            ErsRes.Ers.RefHLWindow.Value = WindowHeatLoss(refResultBase);
            ErsRes.Ers.RefHLDoor.Value = DoorHeatLoss(refResultBase);
            // The reference design heat and cooling loss rates are rounded to one decimal place,
            // half to even.
            ErsRes.Ers.RefDesHtLoss.Value = Math.Round(refResultBase.Other.DesignHeatLossRate, 1);
            ErsRes.Ers.RefDesCoolLoss.Value = Math.Round(refResultBase.Other.DesignCoolLossRate, 1);
            // The reference end-use energies use the same four helpers, each given the reference
            // results.
            ErsRes.Ers.RefSpaceEnergy.Value = SpaceHeatingMJ(refResultBase);
            ErsRes.Ers.RefSpaceCoolEnergy.Value = SpaceCoolingMJ(refResultBase);
            ErsRes.Ers.RefWaterHeatingEnergy.Value = WaterHeatingMJ(refResultBase);
            ErsRes.Ers.RefVentilationEnergy.Value = VentilationMJ(refResultBase);

            // Returns the ErsRes field, with every value assigned in this call.
            return ErsRes;
        }
    }
}

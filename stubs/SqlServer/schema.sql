-- Stand-in for the accounting database on SQL Server: the host tables and views that the
-- project's SQL reads, as plain SQLite tables with just the columns that SQL names (Hamrah.X is
-- Hamrah_X). Schema only: the rows come from the tests or from whoever runs the service. The Hamrah
-- views are not here: ServiceSettingsService.RunUpdateQuery installs them.

-- Visitors, devices and their settings
CREATE TABLE IF NOT EXISTS visitors (vis_rdf, vis_name, vis_cell, supervisor_rdf, active, rdf_device, Username, Password, UserID);
CREATE TABLE IF NOT EXISTS sys_vis (SysID, shvis);
CREATE TABLE IF NOT EXISTS GetVisitorLocations (DeviceID, DateAndTime, Longitude, Latitude, PersianTime);
CREATE TABLE IF NOT EXISTS Programversions (ProgramVersionID, VersionName);
CREATE TABLE IF NOT EXISTS Hamrah_Device (DeviceID, CPUID, ExpirationDate, ProductKey, Status);
CREATE TABLE IF NOT EXISTS Hamrah_DeviceSettings (ID, VisitorId, OwnersList, LinesList, DefaultServer, DefaultPriceGrp, VisitRangeLimit,
    MojoodiType, PrintCount, ActsLimit, TrackingTimeDiff, TrackingDisplacementDiff, NewVis4NoLoc, VisitHasLocation, DiscountApply,
    JozChange, SendLoc, VisitorSeeIP, HasAccessPishDaryaft, HasAccessPishFactor, HasAccessRahyab, ServerNamesList, ServersList,
    PriceGrpType, InventoryList, RoozMasir, MaxAllowedSyncDays, SelectByMasir, VisitSendTimeLimit, canChangeLoc, OutOfStockOrder,
    ShowAllInventoriesSum, ShowAllPrice, Roll, PriceCusGroup, DeliveryGuy, AccessManager, MamorPakhshList, MamorMotalebatList,
    DriverList, TRHS, checkCreditCustomer);
CREATE TABLE IF NOT EXISTS Hamrah_DeviceLocation (ID, DeviceID, DateAndTime, Latitude, Longitude, Angle, Speed, Accuracy);
CREATE TABLE IF NOT EXISTS overal_setting (id, dis, value);
CREATE TABLE IF NOT EXISTS osystems (rdf_system, name_System, Active);

-- Customers and places
CREATE TABLE IF NOT EXISTS CUSTOMERS (shmo, moname, tell1, tell2, cell, addre, c_mel, c_egh, c_pos, man, sharh, vis_rdf, RDF_masir,
    rdf_region, rdf_city, group_rdf);
CREATE TABLE IF NOT EXISTS sys_cus (Shmo, SysID);
CREATE TABLE IF NOT EXISTS CITYS (RDF, ProvinceID);
CREATE TABLE IF NOT EXISTS Province (ProvinceID);
CREATE TABLE IF NOT EXISTS regions (rdf_region, rdf_city);
CREATE TABLE IF NOT EXISTS masir (rdf_masir, rdf_region, name);
CREATE TABLE IF NOT EXISTS custgroup (group_rdf, group_name);

-- Goods
CREATE TABLE IF NOT EXISTS inventory (shka, naka);
CREATE TABLE IF NOT EXISTS kagroup (group_rdf, ParentGroupRdf, group_name);

-- Host report views
CREATE TABLE IF NOT EXISTS VW_BedehkaranGhadimi_Rewrite (shmo, special, tell1, moname, addre, dd, mm, man, vis_rdf, rdf_masir,
    rdf_region, rdf_city, ProvinceID, group_rdf);
CREATE TABLE IF NOT EXISTS VW_BestankaranGhadimi (shmo, special, tell1, moname, addre, dd, mm, man, vis_rdf, rdf_masir, rdf_region,
    rdf_city, ProvinceID, group_rdf);
CREATE TABLE IF NOT EXISTS VWForushKhales (act_date, vis_rdf, vis_name, kol_price, kol_price_tafif, Vis_sahm, SysID, Status, shmo,
    custGroupRdf, UserID, rdf_mamorp, rdf_driver, RDFMasir, RDFRegion, RDFCity, RDFProvince, group_rdf, SHKA, rdf_anbar, shfac,
    moname, coka, naka, mohvah, tedvah_fel, tedjoz_fel, JOZPRICE, VAHPRICE, Tafif_khales, TafifHajmi, pertaf, PerPromotion, pervis,
    ptax, pavarez, code, CusAddre, CityName, CustomerCell, CusTell1, CusTell2, [user]);
CREATE TABLE IF NOT EXISTS VWKharidKhalese (taeed, shmo, cusgrouprdf, RDF_masir, RDFRegion, RDFCity, RDFProvince, group_rdf, SHKA,
    rdf_anbar, shfac, act_date, moname, naka, mohvah, Ted_vah_fel, Ted_joz_fel, JOZPRICE, VAHPRICE, kol_price, kol_price_tafif,
    pertafif, pPromotion, ptax, pavarez, CityName, sysid, [user]);
CREATE TABLE IF NOT EXISTS VW_FORUSH_RizAghlam_Nakhales (shfac, act_date, shmo, MONAME, RdfGroupCust, vis_rdf, active, naka,
    price_kol, priceKol_tafif, tedvah, tedjoz, JozPrice, sysid);
CREATE TABLE IF NOT EXISTS VW_Forush_DarBazeZamani (act_date, facfo, vis_rdf, vis_name, shmo, moname, STATUS, [user], rdf_mamorp,
    rdf_driver, RDF_masir, RegionID, CityRDF, ProvinceID, group_rdf, group_name, shka, coka, naka, mohvah, rdf_anbar, RdfGroupCust,
    NPricekol, Ntafif, NPricekol_Taf, BPricekol, Btafif, BPricekol_Taf, KHPricekol, KHtafif, KHPricekol_Taf, NCountFactor,
    KHCountFactor, BCountFactor, Ntedvah, Ntedjoz, Btedvah, Btedjoz, KHtedvah, KHtedjoz, vazn, Bvazn, KHvazn, KHvis_sahm, CountKala,
    KindKala, countcustomer, ShmoKhales, KHshfacfo, JOZPRICE, sysid);
CREATE TABLE IF NOT EXISTS VW_AllBargashti (rdf_anbar, rdf_kh, sysid, vahprice, litakhma, rdf, group_rdf, kol_price, kol_price_tafif,
    shfac, sh_back_sanad, act_id, act_date, [user], UserID, shka, coka, naka, active, barbari, mohvah, tedvah, tedjoz, jozprice,
    vis_rdf, ptax, pertaf, pervis, vis_sahm, pavarez, HAct_id, sh_sanad, sh_factor, shmo, sh_taraz, Type_bargashti, date_forosh,
    PerFine, act_dis, MONAME, CustGroupRDF, RDF_masir, CityID, RegionID, ProvinceID, rdf_driver, rdf_mamorp, done_date, VisName,
    VisNamePerfine, VisIDPerfine, RevocationID, RevocationName, visitorGarima, c_mel, c_egh, c_pos, Official);

-- Receipts, payments and cheques
CREATE TABLE IF NOT EXISTS sailfact_pish (shfacfo, date, [all], shmo, vis_rdf, TaedForush, sysid);
CREATE TABLE IF NOT EXISTS ghabz_e_pardakht (date, ghno, moa, mab, naghd, pos, mabhavaleh, mabchk, ted_chk, d_p_dis, shmo, group_rdf,
    UserID, rdf_mamorp, rdf_driver, vis_rdf, rdf_vis, RDF_masir, sysid, user_id);
CREATE TABLE IF NOT EXISTS ghabz_e_daryaft (date, done_date, ghno, moa, mab, naghd, pos, mabhavaleh, mabchk, Countmabhavaleh,
    Countpos, ted_chk, TafifRiali, d_p_dis, shmo, group_rdf, UserID, rdf_mamorp, rdf_mamorm, rdf_driver, vis_rdf, rdf_vis,
    RDF_masir, sysid, user_id);
CREATE TABLE IF NOT EXISTS VW_Putchk (rdf, mod, putchk_status, shmo, group_rdf, UserID, bankrdf, RDF_masir, putdate, sardate, girande,
    BANKNAME, SHHE, shputchk, putchkdis, putchkmab, Status_text, user_, DisPutCheck);
CREATE TABLE IF NOT EXISTS VW_getchk (rdf, mod, chk_satus, back, shahrestan, shmo, group_rdf, UserID, rdf_mamorp, rdf_driver, vis_cust,
    vis_rdf, RDF_masir, getdate, sardate, vagozarande, getchbank, getchkshobe, getchkshhes, shgetchk, getchkdis, getchkmab, state,
    backstate, sysid, [user], DisGetCheck);
CREATE TABLE IF NOT EXISTS dar (ghno, p, Rdf_, date, shmo, UserID, naghd, tafif, Active);
CREATE TABLE IF NOT EXISTS sys_users (user_id, user_name);
CREATE TABLE IF NOT EXISTS getchk (ghno, Rdf_, chk_satus, mod, getchkmab, shgetchk, getchbank, getchkshhes, sardate);
CREATE TABLE IF NOT EXISTS PosDetails (ghno, p, Rdf_, MabPos, PosBankRdf, ShPeigiri);
CREATE TABLE IF NOT EXISTS BANK (RDF, BANKNAME, SHHE);

-- Goals of the supervisor reports
CREATE TABLE IF NOT EXISTS baze (rdf, name, sta, end_);
CREATE TABLE IF NOT EXISTS SimpleStepGoal (SimpleStepGoalID, VisitorID, BazeID);
CREATE TABLE IF NOT EXISTS SubSimpleStepGoal (SimpleStepGoalID, RowID, VisitorPoorSant, FromCount, FromPrice, ToCount, ToPrice,
    MustChangeToThis, IncreaseToThis, IsUsed);
CREATE TABLE IF NOT EXISTS vis_goals (rdf, vis_rdf, baze_rdf, CityID, CustomerGroupRdf, InventoryID, KalaGroupRdf, PathID, ProvinceID,
    RegionID, PriceTarget, CountTarget);
CREATE TABLE IF NOT EXISTS ProfessionalStepGoal (ProfessionalStepGoalID, VisGoalsID);
CREATE TABLE IF NOT EXISTS SubProfessionalStepGoal (ProfessionalStepGoalID, RowID, VisitorPoorSant, FromCount, FromPrice, ToCount,
    ToPrice, FromCountCustomer, FromCountFactor, ToCountCustomer, ToCountFactor, MustChangeToThis, IncreaseToThis, IsUsed);

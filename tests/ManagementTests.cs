/*
 * Checks the management reports end to end: the constructor seeds shared visitors, customers and
 * places, each test inserts rows into the view or table its report reads, runs the report through
 * Report, and compares the DTO fields with the inserted values or values derived from them. The
 * later Filters tests vary ManagementFilters to pin down how visitor and customer lists, dates,
 * line and page narrow the results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Xunit;
using ZenneVan.Controllers.Tablet;
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;

namespace ZenneVan.Tests
{
    /// <summary>
    /// The management reports through ManagementController, behind the licence check, on the
    /// views that RunUpdateQuery installs.
    /// </summary>
    public class ManagementTests
    {
        readonly StandIn Db = new StandIn();
        /// <summary>
        /// No filter set; shared by every test, so no test may change it.
        /// </summary>
        static readonly ManagementFilters All = new ManagementFilters();

        public ManagementTests()
        {
            StandIn.Insert("visitors", new { vis_rdf = 1, vis_name = "Sara", supervisor_rdf = 9, active = "t", rdf_device = 7, UserID = 11 });
            StandIn.Insert("visitors", new { vis_rdf = 2, vis_name = "Reza", supervisor_rdf = 9, active = "t", rdf_device = 8, UserID = 12 });
            StandIn.Insert("sys_cus", new { Shmo = 100, SysID = 2 });
            StandIn.Insert("masir", new { rdf_masir = 5, rdf_region = 6 });
            StandIn.Insert("regions", new { rdf_region = 6, rdf_city = 7 });
            StandIn.Insert("CITYS", new { RDF = 7, ProvinceID = 8 });
            StandIn.Insert("Province", new { ProvinceID = 8 });
        }

        /// <summary>
        /// Runs one report action on a ManagementController made with StandIn's users, blocks on
        /// its task, and fails with the envelope's error message when Status is false, else returns
        /// the unwrapped result.
        /// </summary>
        static T Report<T>(Func<ManagementController, Task<IActionResult>> Action) where T : new()
        {
            var model = StandIn.Envelope<T>(Action(StandIn.As(new ManagementController(StandIn.Users), 1)).Result);
            Assert.True(model.Status, model.Error.message);
            return model.Result;
        }

        [Fact]
        public void BedehkaranGhadimi_ListsOldDebtorsWithTheirVisitorAndLine()
        {
            StandIn.Insert("VW_BedehkaranGhadimi_Rewrite", new { shmo = 100, special = "t", moname = "Cust A", dd = "1402/01/05", mm = 500, man = 700, vis_rdf = 1 });

            var row = Assert.Single(Report<ManagementBedehkaranGhadimiDTO>(c => c.GetBedehkaranGhadimi(All)).ManagementBedehkaranGhadimi);

            Assert.Equal((true, "Cust A", 500m, 700m, 9, 2), (row.IsSpecial, row.CustomerName, row.StartBedPrice, row.BedPrice, row.SupervisorId, row.LineId));
        }

        [Fact]
        public void BestankaranGhadimi_ListsOldCreditors()
        {
            StandIn.Insert("VW_BestankaranGhadimi", new { shmo = 100, special = "f", moname = "Cust A", dd = "1402/01/05", mm = 300, man = 400, vis_rdf = 1 });

            var row = Assert.Single(Report<ManagementBestankaranGhadimiDTO>(c => c.GetBestankaranGhadimi(All)).ManagementBestankaranGhadimi);

            // special "f" reads as false.
            Assert.Equal((false, 300m, 400m), (row.IsSpecial, row.StartBesPrice, row.BesPrice));
        }

        [Fact]
        public void Comission_GivesTheVisitorsShareOfEachSale()
        {
            StandIn.Insert("VWForushKhales", new { act_date = "1402/01/10", vis_rdf = 2, kol_price = 1000, kol_price_tafif = 900, Vis_sahm = 45, SysID = 2 });

            var row = Assert.Single(Report<ManagementComissionDTO>(c => c.GetComission(All)).ManagementComission);

            // Visitor 2 names Reza; kol_price is the sum, kol_price_tafif the total after discount
            // and Vis_sahm the visitor's share.
            Assert.Equal(("Reza", 1000m, 900m, 45m), (row.VisitorName, row.Sum, row.TotalSum, row.VisitorShare));
        }

        [Fact]
        public void CustomerList_TagsEachCustomersBalance()
        {
            StandIn.Insert("sys_cus", new { Shmo = 101, SysID = 2 });
            StandIn.Insert("CUSTOMERS", new { shmo = 100, moname = "Debtor", man = 50, vis_rdf = 1, rdf_city = 7 });
            StandIn.Insert("CUSTOMERS", new { shmo = 101, moname = "Creditor", man = -50, vis_rdf = 1, rdf_city = 7 });

            var result = Report<ManagementCustomersListDTO>(c => c.GetCustomerList(0, All));

            // A positive man (50) tags the customer بدهکار with status 1 and a negative one (-50)
            // بستانکار with -1, listed as customer 100 then 101.
            Assert.Equal(new[] { (1, "بدهکار"), (-1, "بستانکار") }, result.ManagementCustomersList.Select(r => (r.BalanceStatus, r.CustomerBalanceTag)));
            // Page 0 reports as page 1; two customers fit on one page.
            Assert.Equal((1, 2, 1), (result.MetadataInfo.CurrentPage, result.MetadataInfo.TotalCount, result.MetadataInfo.TotalPages));
        }

        [Fact]
        public void FactorsListSeeder_TotalsEachFactor()
        {
            StandIn.Insert("VW_FORUSH_RizAghlam_Nakhales", new { shfac = 70, act_date = "1402/01/10", shmo = 100, MONAME = "Cust A", vis_rdf = 1, active = "t", price_kol = 300, sysid = 2 });
            StandIn.Insert("VW_FORUSH_RizAghlam_Nakhales", new { shfac = 70, act_date = "1402/01/10", shmo = 100, MONAME = "Cust A", vis_rdf = 1, active = "t", price_kol = 200, sysid = 2 });

            // The two lines of factor 70 fold into one row whose total is 300 + 200 = 500.
            var row = Assert.Single(Report<ManagementFactorsListSeederDTO>(c => c.GetFactorsListSeeder(All)).ManagementFactorsListSeeder);

            Assert.Equal((70, 500m, "Sara", 9), (row.FactorId, row.FactorTotal, row.VisitorName, row.SupervisorId));
        }

        [Fact]
        public void CustActReturnDetail_GivesEachReturnsDiscount()
        {
            StandIn.Insert("VW_AllBargashti", new { sh_sanad = 31, naka = "Tea", kol_price = 800, kol_price_tafif = 700, sysid = 2 });

            var row = Assert.Single(Report<ManagementCustActReturnDetailDTO>(c => c.GetCustActReturnDetail(All)).ManagementCustActReturnDetail);

            // The discount is kol_price minus kol_price_tafif: 800 - 700 = 100.
            Assert.Equal((31, "Tea", 100m), (row.CustActNumber, row.CustActDescription, row.CustActDiscountPrice));
        }

        [Fact]
        public void CustActSellDetail_GivesEachSalesDiscount()
        {
            StandIn.Insert("VW_FORUSH_RizAghlam_Nakhales", new { shfac = 70, naka = "Tea", price_kol = 800, priceKol_tafif = 750, sysid = 2 });

            var row = Assert.Single(Report<ManagementCustActSellDetailDTO>(c => c.GetCustActSellDetail(All)).ManagementCustActSellDetail);

            // The discount is price_kol minus priceKol_tafif: 800 - 750 = 50.
            Assert.Equal((70, 50m), (row.CustActNumber, row.CustActDiscountPrice));
        }

        [Fact]
        public void NetBuyItemsDetail_ListsTheNetPurchaseLines()
        {
            StandIn.Insert("VWKharidKhalese", new { shfac = 80, act_date = "1402/01/10", naka = "Tea", Ted_vah_fel = 3, kol_price_tafif = 600, sysid = 2, user = "admin" });

            var row = Assert.Single(Report<ManagementNetBuyItemsDetailDTO>(c => c.GetNetBuyItemsDetail(All)).ManagementNetBuyItemsDetail);

            // Ted_vah_fel gives the unit count and user the user name.
            Assert.Equal((80, "Tea", 3m, 600m, "admin"), (row.FactorId, row.ProductName, row.UnitsNumber, row.TotalSum, row.UserName));
        }

        [Fact]
        public void NetSaleItemsDetail_ListsTheNetSaleLinesWithTheirVisitor()
        {
            StandIn.Insert("VWForushKhales", new { shfac = 90, act_date = "1402/01/10", vis_rdf = 2, naka = "Tea", kol_price_tafif = 900, SysID = 2 });

            var row = Assert.Single(Report<ManagementNetSaleItemsDetailDTO>(c => c.GetNetSaleItemsDetail(All)).ManagementNetSaleItemsDetail);

            Assert.Equal((90, "Reza", 9, 900m), (row.FactorId, row.VisitorName, row.SupervisorId, row.TotalSum));
        }

        [Fact]
        public void PaymentCheque_ListsPaidChequesWithTheirCustomerAndPlace()
        {
            StandIn.Insert("VW_Putchk", new { rdf = 3, shmo = 100, RDF_masir = 5, putdate = "1402/01/10", sardate = "1402/03/10", putchkmab = 5000, Status_text = "passed" });

            var row = Assert.Single(Report<ManagementPaymentChequeDTO>(c => c.GetPaymentCheque(All)).ManagementPaymentCheque);

            Assert.Equal((100, 1, 8, 2, 5000m), (row.CustomerId, row.ChequeType, row.ProvinceId, row.LineId, row.ChequePrice));
        }

        [Fact]
        public void PaymentList_FlagsTheWaysEachPaymentWasMade()
        {
            StandIn.Insert("ghabz_e_pardakht", new { ghno = 12, date = "1402/01/10", mab = 300, naghd = 100, mabchk = 200, RDF_masir = 5, sysid = 2 });

            var row = Assert.Single(Report<ManagementPaymentListDTO>(c => c.GetPaymentList(All)).ManagementPaymentList);

            // Only naghd and mabchk are set, so only cash and cheque are flagged; route 5 gives
            // city 7.
            Assert.Equal((true, false, false, true, 7), (row.HasCash, row.HasPOS, row.HasRemittance, row.HasCheque, row.CityId));
        }

        [Fact]
        public void PreInvoiceList_TellsWhichPreInvoicesCanBeAccepted()
        {
            StandIn.Insert("CUSTOMERS", new { shmo = 100, moname = "Cust A", man = 50 });
            StandIn.Insert("sailfact_pish", new { shfacfo = 40, date = "1402/01/10", all = 1200, shmo = 100, vis_rdf = 1, TaedForush = 0, sysid = 2 });

            var row = Assert.Single(Report<ManagementPreInvoiceListDTO>(c => c.GetPreInvoiceList(All)).ManagementPreInvoiceList);

            // With TaedForush 0 the pre-invoice is expected to be acceptable and not rejectable.
            Assert.Equal((40L, true, false, "Cust A", 1200m), (row.PreInvoiceId, row.PreInvoiceCanAccept, row.PreInvoiceCanReject, row.CustomerName, row.PreInvoiceTotal));
        }

        [Fact]
        public void ReceivedCheque_GivesEachChequesStatus()
        {
            StandIn.Insert("VW_getchk", new { rdf = 4, chk_satus = 2, back = "f", shmo = 100, vis_cust = 1, RDF_masir = 5, getchkmab = 7000, sysid = 2 });

            var row = Assert.Single(Report<ManagementReceivedChequeDTO>(c => c.GetReceivedCheque(All)).ManagementReceivedCheque);

            // chk_satus 2 is expected to read as at the bank and back "f" as not returned;
            // vis_cust 1 gives supervisor 9.
            Assert.Equal((true, false, false, 9, 7000m), (row.StatusAtBank, row.StatusBox, row.StatusReturned, row.SupervisorId, row.ChequePrice));
        }

        [Fact]
        public void ReceivedList_FlagsTheWaysEachReceiptWasMade()
        {
            StandIn.Insert("ghabz_e_daryaft", new { ghno = 13, date = "1402/01/10", mab = 400, pos = 400, vis_rdf = 2, RDF_masir = 5, sysid = 2 });

            var row = Assert.Single(Report<ManagementReceivedListDTO>(c => c.GetReceivedList(All)).ManagementReceivedList);

            // Only pos is set, so only POS is flagged, with its 400; visitor 2 gives supervisor 9.
            Assert.Equal((false, true, 400m, 9), (row.HasCash, row.HasPOS, row.POSPrice, row.SupervisorId));
        }

        [Fact]
        public void VisitorsSale_GivesEachVisitorsSalesReturnsAndNet()
        {
            StandIn.Insert("VW_Forush_DarBazeZamani", new { act_date = "1402/01/10", vis_rdf = 1, vis_name = "Sara", NPricekol_Taf = 1000, BPricekol_Taf = 100, KHPricekol_Taf = 900, sysid = 2 });

            var row = Assert.Single(Report<ManagementVisitorsSaleDTO>(c => c.GetVisitorsSale(All)).ManagementVisitorsSale);

            // The three columns give the gross, returned and net prices, here consistent as 1000 -
            // 100 = 900.
            Assert.Equal(("Sara", 1000m, 100m, 900m), (row.VisitorName, row.FinalGrossPrice, row.FinalReturnPrice, row.FinalNetPrice));
        }

        [Fact]
        public void TahlilForooshKhales_ListsTheNetSaleLines()
        {
            StandIn.Insert("VWForushKhales", new { shfac = 91, act_date = "1402/01/10", vis_name = "Sara", naka = "Tea", kol_price_tafif = 450, SysID = 2 });

            var row = Assert.Single(Report<ManagementTahlilForooshKhalesDTO>(c => c.GetTahlilForooshKhales(All)).ManagementTahlilForooshKhales);

            Assert.Equal((91L, "Sara", "Tea", 450m), (row.FactorNumber, row.VisitorName, row.GoodsName, row.KolPriceAfterTakhfif));
        }

        [Fact]
        public void TahlilKharidKhales_ListsTheNetPurchaseLines()
        {
            StandIn.Insert("VWKharidKhalese", new { shfac = 81, act_date = "1402/01/10", naka = "Sugar", kol_price_tafif = 650, sysid = 2 });

            var row = Assert.Single(Report<ManagementTahlilKharidKhalesDTO>(c => c.GetTahlilKharidKhales(All)).ManagementTahlilKharidKhales);

            Assert.Equal((81, "Sugar", 650m), (row.FactorId, row.ProductName, row.TotalSum));
        }

        [Fact]
        public void TFBAE_ListsTheReturnedGoods()
        {
            StandIn.Insert("VW_AllBargashti", new { shfac = 60, sh_back_sanad = 6, act_date = "1402/02/01", date_forosh = "1402/01/10", naka = "Tea", MONAME = "Cust A", VisName = "Sara", kol_price_tafif = 250, active = "t", sysid = 2 });

            var row = Assert.Single(Report<ManagementTFBAEDTO>(c => c.GetTFBAE(All)).ManagementTFBAE);

            // FactorDate comes from date_forosh, the sale's date, not from act_date.
            Assert.Equal((60L, "1402/01/10", "Cust A", "Sara", 250m), (row.FactorId, row.FactorDate, row.CustomerName, row.VisitorName, row.TotalSum));
        }

        [Fact]
        public void Filters_ListsNarrowByEachValueAndAnEmptyListLeavesTheColumnFree()
        {
            // Factors 1, 2 and 3 belong to visitors 1, 2, 2 and customers 101, 102, 103.
            foreach (var (factor, visitor) in new[] { (1, 1), (2, 2), (3, 2) })
                StandIn.Insert("VWForushKhales", new { shfac = factor, vis_rdf = visitor, shmo = 100 + factor, SysID = 2 });
            int[] Factors(ManagementFilters mf) => Report<ManagementNetSaleItemsDetailDTO>(c => c.GetNetSaleItemsDetail(mf)).ManagementNetSaleItemsDetail.Select(r => r.FactorId).OrderBy(f => f).ToArray();

            // Each list keeps rows whose value is in it: visitor 2 gives factors 2 and 3,
            // customers 101 and 103 give 1 and 3, both lists together keep only their overlap, 3,
            // and an empty or null list filters nothing.
            Assert.Equal(new[] { 2, 3 }, Factors(new ManagementFilters() { VisitorList = new List<int>() { 2 } }));
            Assert.Equal(new[] { 1, 3 }, Factors(new ManagementFilters() { CustomerList = new List<int>() { 101, 103 } }));
            Assert.Equal(new[] { 3 }, Factors(new ManagementFilters() { VisitorList = new List<int>() { 2 }, CustomerList = new List<int>() { 101, 103 } }));
            Assert.Equal(new[] { 1, 2, 3 }, Factors(new ManagementFilters() { VisitorList = new List<int>(), CustomerList = null }));
        }

        [Fact]
        public void Filters_DatesBoundTheReportsDateAndFactorDateTheSalesDate()
        {
            // Report dates fall in months 1, 2 and 3; the sale dates are 1402/01/01, 1402/01/02
            // and 1402/02/03.
            foreach (var (date, sale) in new[] { ("1402/01/10", "1402/01/01"), ("1402/02/10", "1402/01/02"), ("1402/03/10", "1402/02/03") })
                StandIn.Insert("VW_AllBargashti", new { act_date = date, date_forosh = sale, sysid = 2 });
            // The zero-padded dates sort as text in calendar order, so this ordering is
            // chronological.
            string[] Dates(ManagementFilters mf) => Report<ManagementTFBAEDTO>(c => c.GetTFBAE(mf)).ManagementTFBAE.Select(r => r.Date).OrderBy(d => d).ToArray();

            // Without FactorDate the range bounds act_date, keeping the month-2 row; an empty
            // ToDate leaves the upper end open, adding month 3; with FactorDate the lower bound
            // applies to date_forosh, which only 1402/02/03 passes, so its report date 1402/03/10
            // comes back.
            Assert.Equal(new[] { "1402/02/10" }, Dates(new ManagementFilters() { FromDate = "1402/02/01", ToDate = "1402/02/31" }));
            Assert.Equal(new[] { "1402/02/10", "1402/03/10" }, Dates(new ManagementFilters() { FromDate = "1402/02/01", ToDate = "" }));
            Assert.Equal(new[] { "1402/03/10" }, Dates(new ManagementFilters() { FromDate = "1402/02/01", FactorDate = true }));
        }

        [Fact]
        public void Filters_ALineIdOfOneOrLessMeansEveryLine()
        {
            // The two rows differ only in line (SysID) and share, so the share shows which line a
            // row came from.
            StandIn.Insert("VWForushKhales", new { act_date = "1402/01/10", vis_rdf = 1, Vis_sahm = 10, SysID = 2 });
            StandIn.Insert("VWForushKhales", new { act_date = "1402/01/10", vis_rdf = 1, Vis_sahm = 20, SysID = 3 });
            decimal[] Shares(int LineID) => Report<ManagementComissionDTO>(c => c.GetComission(new ManagementFilters() { LineID = LineID })).ManagementComission.Select(r => r.VisitorShare).OrderBy(v => v).ToArray();

            Assert.Equal(new[] { 20m }, Shares(3));
            Assert.Equal(new[] { 10m, 20m }, Shares(1));
        }

        [Fact]
        public void Filters_CustomerListPagesByPageSizeAndPageZeroIsTheFirstPage()
        {
            StandIn.Run(@"with recursive n(i) as (select 1 union all select i + 1 from n where i < 201)
insert into CUSTOMERS (shmo, moname, man, vis_rdf, rdf_city, RDF_masir, rdf_region, group_rdf) select 1000 + i, 'Cust', 0, 1, 7, 0, 0, 0 from n");
            StandIn.Run("with recursive n(i) as (select 1 union all select i + 1 from n where i < 201) insert into sys_cus select 1000 + i, 2 from n");
            ManagementCustomersListDTO Page(int Page) => Report<ManagementCustomersListDTO>(c => c.GetCustomerList(Page, All));

            var first = Page(0);
            // A page holds 200 rows, so 201 customers make 2 pages.
            Assert.Equal(200, first.ManagementCustomersList.Count);
            Assert.Equal((201, 2), (first.MetadataInfo.TotalCount, first.MetadataInfo.TotalPages));
            // Page 0 is read as page 1, and page 2 holds only the remainder, customer 1201.
            Assert.Equal(first.ManagementCustomersList.Select(r => r.CustomerId), Page(1).ManagementCustomersList.Select(r => r.CustomerId));
            Assert.Equal(1201, Assert.Single(Page(2).ManagementCustomersList).CustomerId);
        }
    }
}

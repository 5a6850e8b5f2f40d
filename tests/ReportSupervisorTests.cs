/*
 * Tests the supervisor report methods of ReportSupervisorService by calling them directly on a
 * fresh database for each test. The constructor seeds one active visitor and one period. Each test
 * then inserts target, goods-group, sales or return rows through Insert, Sale and Return, awaits
 * the task's Result and compares tuples of the returned fields. Sale and Return always write
 * visitor 1 and build the display names from the ids, so the assertions can name the expected
 * rows. Target builds the filter shared by the GetVisitorTarget tests: visitor 1, target 50 and
 * the seeded period's dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using ZenneVan.Services;

namespace ZenneVan.Tests
{
    /// <summary>
    /// The supervisor reports: a public call that no route reaches, called on the service.
    /// </summary>
    public class ReportSupervisorTests
    {
        /// <summary>
        /// Field initializers run before the constructor body, so StandIn has already pointed
        /// Startup at a new temporary database and run the update query before the constructor's
        /// inserts.
        /// </summary>
        readonly StandIn Db = new StandIn();
        readonly ReportSupervisorService Service = new ReportSupervisorService();

        /// <summary>
        /// xUnit makes a new instance per test, so every test starts with only these two rows.
        /// Period 1's start and end match the Baze dates in Target, and the vis_goals rows below
        /// refer to it through baze_rdf = 1.
        /// </summary>
        public ReportSupervisorTests()
        {
            StandIn.Insert("visitors", new { vis_rdf = 1, vis_name = "Sara", active = "t" });
            StandIn.Insert("baze", new { rdf = 1, name = "Farvardin", sta = "1402/01/01", end_ = "1402/01/31" });
        }

        /// <summary>
        /// NPricekol repeats NPricekol_Taf and Ntedvah repeats KHtedvah, so a single amount or
        /// count feeds both column pairs. Names are built from the ids; for example, shka 10 gives
        /// "Good 10". Insert writes 0 into any column that is not named here.
        /// </summary>
        static void Sale(string act_date, int shka, int group_rdf, int NPricekol_Taf, int KHPricekol_Taf, int KHtedvah = 0, int facfo = 0, int shmo = 0)
            => StandIn.Insert("VW_Forush_DarBazeZamani", new { act_date, vis_rdf = 1, vis_name = "Sara", facfo, shmo, moname = "Cust " + shmo, shka, naka = "Good " + shka, mohvah = 1,
                group_rdf, group_name = "Group " + group_rdf, NPricekol_Taf, NPricekol = NPricekol_Taf, Ntedvah = KHtedvah, KHPricekol_Taf, KHtedvah, sysid = 2 });

        /// <summary>
        /// date_forosh is fixed in the month before the seeded period, while act_date is the
        /// return's own date. The GetTahliliBargashtiha test relies on the gap between them.
        /// </summary>
        static void Return(string act_date, int shka, int group_rdf, int kol_price_tafif, int tedvah = 0)
            => StandIn.Insert("VW_AllBargashti", new { act_date, date_forosh = "1401/12/01", vis_rdf = 1, shka, naka = "Good " + shka, mohvah = 1, group_rdf, kol_price_tafif, tedvah, shfac = 5, MONAME = "Cust", sysid = 2 });

        /// <summary>
        /// AllBargashti defaults to false, so returns are subtracted only in the tests that pass
        /// true. IntervalID 50 matches the rdf of the vis_goals rows that the tests insert.
        /// </summary>
        static VisitorTargetFilter Target(bool AllBargashti = false) => new VisitorTargetFilter()
        {
            VisitorID = new List<int>() { 1 },
            IntervalID = new List<int>() { 50 },
            Baze = new BazeDTO() { StartDate = "1402/01/01", EndDate = "1402/01/31" },
            AllBargashti = AllBargashti
        };

        [Fact]
        public void GetVisitorTarget_PairsEachTargetWithTheVisitorsSales()
        {
            // The goal links visitor 1, period 1 and path 5, so the row's path name comes from the
            // masir row with rdf_masir 5.
            StandIn.Insert("vis_goals", new { rdf = 50, vis_rdf = 1, baze_rdf = 1, PriceTarget = 5000, CountTarget = 10, PathID = 5 });
            StandIn.Insert("masir", new { rdf_masir = 5, name = "North" });
            // Only this sale falls inside the period. The next one lies a month later, so NForsh
            // must be 1000 and not 1000 + 7000 = 8000.
            Sale("1402/01/10", 10, 2, 1000, 900, 4);
            Sale("1402/02/10", 10, 2, 7000, 7000, 9);

            var row = Assert.Single(Service.GetVisitorTarget(1, Target(), new ResultModel<List<VisitorTargetDTO>>()).Result);

            Assert.Equal(("Farvardin", "Sara", "North", 5000m, 10m), (row.IntervalName, row.VisitorName, row.PathName, row.PriceTarget, row.CountTarget));
            // NForsh comes from NPricekol_Taf, KHForsh_Forosh from KHPricekol_Taf and
            // KHtedVah_Forosh from KHtedvah of the in-period sale.
            Assert.Equal((1000m, 900m, 4m), (row.NForsh, row.KHForsh_Forosh, row.KHtedVah_Forosh));
        }

        [Fact]
        public void GetVisitorTarget_AGroupTargetCountsItsWholeGoodsGroupTree()
        {
            StandIn.Insert("vis_goals", new { rdf = 50, vis_rdf = 1, baze_rdf = 1, KalaGroupRdf = 1 });
            // Group 2 hangs under 1 and group 3 under 2, while 4 is a separate root. A target on
            // group 1 should count 1000 + 500 = 1500 and leave out group 4's 700.
            foreach (var (group, parent) in new[] { (1, 0), (2, 1), (3, 2), (4, 0) })
                StandIn.Insert("kagroup", new { group_rdf = group, ParentGroupRdf = parent, group_name = "Group " + group });
            Sale("1402/01/10", 10, 2, 1000, 1000);
            Sale("1402/01/10", 11, 3, 500, 500);
            Sale("1402/01/10", 12, 4, 700, 700);

            var row = Assert.Single(Service.GetVisitorTarget(1, Target(), new ResultModel<List<VisitorTargetDTO>>()).Result);

            Assert.Equal(("Group 1", 1500m), (row.KaGroupName, row.NForsh));
        }

        [Fact]
        public void GetVisitorTarget_SubtractsCustomersReturnsOnlyWithAllBargashti()
        {
            StandIn.Insert("vis_goals", new { rdf = 50, vis_rdf = 1, baze_rdf = 1 });
            Sale("1402/01/10", 10, 2, 1000, 1000);
            // A return of 300 for the same good and group, two days after the sale and still
            // inside the period.
            Return("1402/01/12", 10, 2, 300);

            var without = Assert.Single(Service.GetVisitorTarget(1, Target(), new ResultModel<List<VisitorTargetDTO>>()).Result);
            var with = Assert.Single(Service.GetVisitorTarget(1, Target(AllBargashti: true), new ResultModel<List<VisitorTargetDTO>>()).Result);

            // Without AllBargashti the return is ignored: BForsh_Cus stays 0 and KHForsh_Cus is
            // the full 1000. With it, BForsh_Cus is 300 and KHForsh_Cus is 1000 − 300 = 700.
            Assert.Equal((0m, 1000m), (without.BForsh_Cus, without.KHForsh_Cus));
            Assert.Equal((300m, 700m), (with.BForsh_Cus, with.KHForsh_Cus));
        }

        [Fact]
        public void GetVisitorTarget_WithNoVisitorChosenCountsTheTargetsVisitor()
        {
            StandIn.Insert("vis_goals", new { rdf = 50, vis_rdf = 1, baze_rdf = 1 });
            Sale("1402/01/10", 10, 2, 1000, 900);

            // Both null and an empty list mean no visitor is chosen. In each case the sale of the
            // goal's own visitor (vis_rdf 1) is still counted.
            foreach (var VisitorID in new[] { null, new List<int>() })
            {
                var filter = Target();
                filter.VisitorID = VisitorID;
                var row = Assert.Single(Service.GetVisitorTarget(1, filter, new ResultModel<List<VisitorTargetDTO>>()).Result);
                Assert.Equal(1000m, row.NForsh);
            }
        }

        [Fact]
        public void GetVisitorTarget_WithNoPeriodChosenFailsWithItsMessage()
        {
            var filter = Target();
            filter.IntervalID = new List<int>();
            var result = new ResultModel<List<VisitorTargetDTO>>();

            // The returned task faults, and Wait wraps the exception in an AggregateException. The
            // service's own message is therefore read from InnerException. By then, result.Message
            // already holds the fixed error text checked below.
            var error = Assert.ThrowsAny<Exception>(() => Service.GetVisitorTarget(1, filter, result).Wait());

            Assert.Contains("هدف مسیر", error.InnerException.Message);
            Assert.Equal("خطا در بازيابي اطلاعات از سرور", result.Message);
        }

        [Fact]
        public void GetForoshVisitor_GivesOneRowPerFactor()
        {
            // Factor 70 has two lines for customer 100 (300 + 200 = 500). Factor 71 belongs to
            // customer 101, which the CustomerID filter excludes, so exactly one row remains.
            Sale("1402/01/10", 10, 2, 300, 300, facfo: 70, shmo: 100);
            Sale("1402/01/10", 11, 2, 200, 200, facfo: 70, shmo: 100);
            Sale("1402/01/11", 10, 2, 400, 400, facfo: 71, shmo: 101);
            var filter = new ForoshVisitorFilter() { FromDate = "1402/01/01", ToDate = "1402/01/31", VisitorID = new List<int>() { 1 }, CustomerID = new List<long>() { 100 } };

            var row = Assert.Single(Service.GetForoshVisitor(1, filter, new ResultModel<List<ForoshVisitorDTO>>()).Result);

            Assert.Equal((70L, "Sara", "Cust 100", 500m), (row.FactorID, row.VisName, row.CustomerName, row.Pricekol_Taf));
        }

        [Fact]
        public void GetTahliliKhalesRizAghlamForush_GivesTheNetOfEachSalesLine()
        {
            Sale("1402/01/10", 10, 2, 1000, 800, 3, facfo: 70);
            Sale("1402/01/10", 11, 2, 600, 600, 2, facfo: 70);
            // ProductID 10 keeps only the first line of factor 70. KolPriceTafif is therefore its
            // KHPricekol_Taf of 800, not its NPricekol_Taf of 1000, and TedVah is its count of 3.
            var filter = new TahliliKhalesRizAghlamForushFilter() { ProductID = new List<long>() { 10 } };

            var row = Assert.Single(Service.GetTahliliKhalesRizAghlamForush(1, filter, new ResultModel<List<TahliliKhalesRizAghlamForushDTO>>()).Result);

            Assert.Equal((70L, "Good 10", 3m, 800m), (row.FactorID, row.ProductName, row.TedVah, row.KolPriceTafif));
        }

        [Fact]
        public void GetTahliliBargashtiha_BoundsTheReturnsDateOrWithDateForoshTheSalesDate()
        {
            Return("1402/01/12", 10, 2, 300, 2);
            // The return's own date lies inside this range, but its sale date lies before it. The
            // row appears while DateForosh is off and is expected to vanish once DateForosh bounds
            // the sale date instead.
            var filter = new TahliliBargashtihaFilter() { FromDate = "1402/01/01", ToDate = "1402/01/31" };

            var row = Assert.Single(Service.GetTahliliBargashtiha(1, filter, new ResultModel<List<TahliliBargashtihaDTO>>()).Result);
            // Set only after the first call. The same filter object is reused by the last
            // assertion.
            filter.DateForosh = true;

            // BackDate comes from act_date and FactorDate from date_forosh of the return row.
            Assert.Equal(("1402/01/12", "1401/12/01", 2m, 300m), (row.BackDate, row.FactorDate, row.TedVah, row.KolPrice));
            Assert.Empty(Service.GetTahliliBargashtiha(1, filter, new ResultModel<List<TahliliBargashtihaDTO>>()).Result);
        }

        [Fact]
        public void GetReportCompareForushVisitorsDay_SumsEachDaysNetSalesByGoodsGroup()
        {
            // Only KHPricekol_Taf is non-zero, so Price is summed from it: the first day's two
            // lines give 300 + 200 = 500 and the next day gives 400.
            Sale("1402/01/10", 10, 2, 0, 300);
            Sale("1402/01/10", 11, 2, 0, 200);
            Sale("1402/01/11", 10, 2, 0, 400);

            var rows = Service.GetReportCompareForushVisitorsDay(1, new DateAndLineFilter(), new ResultModel<List<ForushVisitorAndGroupKalaDayDTO>>()).Result;

            Assert.Equal(new[] { ("1402/01/10", 500m), ("1402/01/11", 400m) }, rows.Select(r => (r.Date, r.Price)));
            Assert.Equal(("Sara", "Group 2"), (rows[0].VisName, rows[0].GroupKalaName));
        }

        [Fact]
        public void GetReportCompareForushVisitorsMonth_SumsEachWeekOfTheMonth()
        {
            // Days 3 and 7 fall in week 1 (300 + 100 = 400) and day 10 falls in week 2 (400). The
            // test also expects five weeks for the month, with week 2 spanning days 8 to 14.
            Sale("1402/01/03", 10, 2, 0, 300);
            Sale("1402/01/07", 10, 2, 0, 100);
            Sale("1402/01/10", 10, 2, 0, 400);

            var result = Service.GetReportCompareForushVisitorsMonth(1, new DateAndLineFilter(), new ResultModel<ResForushVisitorAndGroupKalaMonthDTO>()).Result;

            Assert.Equal(new[] { ("1402/01", "هفته 1", 400m), ("1402/01", "هفته 2", 400m) }, result.Month.Select(r => (r.Month, r.Week, r.Price)));
            Assert.Equal(5, result.weeks.Count);
            Assert.Equal(("هفته 2", "1402/01/08", "1402/01/14"), (result.weeks[1].Name, result.weeks[1].StartDate, result.weeks[1].EndDate));
        }

        [Fact]
        public void GetReportCompareForushVisitorsYear_SumsEachYearsNetSales()
        {
            Sale("1401/12/29", 10, 2, 0, 300);
            Sale("1402/01/10", 10, 2, 0, 400);
            Sale("1402/05/10", 10, 2, 0, 100);

            // FromDate reaches back a full year, so the previous year's last-day sale of 300 is
            // included. The current year's two sales add up to 400 + 100 = 500.
            var rows = Service.GetReportCompareForushVisitorsYear(1, new DateAndLineFilter() { FromDate = "1401/01/01" }, new ResultModel<List<ForushVisitorAndGroupKalaYearDTO>>()).Result;

            Assert.Equal(new[] { ("1401", 300m), ("1402", 500m) }, rows.Select(r => (r.Year, r.Price)));
        }

        [Fact]
        public void GetSimpleAndProfessionalStepGoals_MarksAGoalChangeableWhenEachUsedMeasureReachesItsLowerBound()
        {
            StandIn.Insert("SimpleStepGoal", new { SimpleStepGoalID = 1, VisitorID = 1, BazeID = 1 });
            // Three steps of one goal with count ranges 10–20, 15–20 and 15–0, all priced
            // 1000–2000.
            foreach (var (row, fromCount, toCount) in new[] { (1, 10, 20), (2, 15, 20), (3, 15, 0) })
                StandIn.Insert("SubSimpleStepGoal", new { SimpleStepGoalID = 1, RowID = row, FromCount = fromCount, ToCount = toCount, FromPrice = 1000, ToPrice = 2000 });
            // The sale gives 12 units and a price of 1200, which is inside every price range. 12
            // reaches 10 for step 1 but not 15 for steps 2 and 3. Step 3 is still expected to be
            // changeable, because its ToCount of 0 makes the count not a used measure.
            Sale("1402/01/10", 10, 2, 1500, 1200, 12);

            var goals = Service.GetSimpleAndProfessionalStepGoals(1, new SimpleAndProfessionalStepGoalsFilter() { VisitorID = new List<int>() { 1 } }, new ResultModel<List<SimpleAndProfessionalStepGoalsDTO>>()).Result;

            Assert.Equal(new[] { (1, true), (2, false), (3, true) }, goals.Select(g => (g.RowID, g.CanChangePoorSant)).OrderBy(g => g.RowID));
            // Every step reports the same actual figures, taken from KHtedvah (12) and
            // KHPricekol_Taf (1200).
            Assert.All(goals, g => Assert.Equal((12m, 1200m), (g.TedVahed, g.Price)));
        }

        [Fact]
        public void GetSimpleAndProfessionalStepGoals_SubtractsReturnsOnlyWithAllBargashti()
        {
            StandIn.Insert("SimpleStepGoal", new { SimpleStepGoalID = 1, VisitorID = 1, BazeID = 1 });
            // Only the price range is given; Insert leaves FromCount and ToCount at 0.
            StandIn.Insert("SubSimpleStepGoal", new { SimpleStepGoalID = 1, RowID = 1, FromPrice = 1000, ToPrice = 2000 });
            Sale("1402/01/10", 10, 2, 1500, 1100, 12);
            Return("1402/01/12", 10, 2, 300, 2);
            // Runs the report for visitor 1 with or without AllBargashti and returns the Price of
            // the single goal row.
            decimal Price(bool AllBargashti) => Assert.Single(Service.GetSimpleAndProfessionalStepGoals(1,
                new SimpleAndProfessionalStepGoalsFilter() { VisitorID = new List<int>() { 1 }, AllBargashti = AllBargashti },
                new ResultModel<List<SimpleAndProfessionalStepGoalsDTO>>()).Result).Price;

            Assert.Equal(1100m, Price(false));
            Assert.Equal(1200m, Price(true));
        }
    }
}

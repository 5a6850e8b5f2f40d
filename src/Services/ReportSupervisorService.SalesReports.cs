/*
 * Builds the supervisor's sales reports: per-invoice totals, net sales lines, returns, and sales
 * compared by day, by week of the month and by year. Every query gets its filter text from
 * ReportWhere. ToolBox.InQuery and ToolBox.AddParameter add their values to one shared
 * SqlParameter list, which then goes to ToolBox.RunTask along with the SQL. The three comparison
 * reports load the same net sales rows through GetForushVisitorAndGroupKala and sum them in memory
 * with GroupForush. Each comparison report only supplies the function that turns act_date into its
 * period key. When a report fails, it sets resultModel.Message and throws the exception again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Entities;
using ZenneVan.Models.Filter;
using ZenneVan.Utilities;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        /// <summary>
        /// Keeps no state, so each call builds its own parameter list and query text.
        /// </summary>
        public ReportSupervisorService()
        {
        }

        public async Task<List<ForoshVisitorDTO>> GetForoshVisitor(int VisitorID, ForoshVisitorFilter filter, ResultModel<List<ForoshVisitorDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // One row per sales invoice with its gross total after discount.
                var Parameters = new List<SqlParameter>();
                // The visitor and customer conditions are built first, and ReportWhere then adds
                // the date and line bounds. All of them write into Parameters, the same list
                // passed at the call below, so every parameter the where text names has its value
                // sent with it.
                var Where = ReportWhere(filter, filter.LineID, "act_date", Parameters,
                    ToolBox.InQuery("vis_rdf", filter.VisitorID, Parameters),
                    ToolBox.InQuery("shmo", filter.CustomerID, Parameters));
                // Grouping on the invoice and its date, visitor and customer columns adds up
                // NPricekol_Taf over all lines of one invoice. A null line price counts as 0, so
                // an invoice whose line prices are all null still appears, with a total of 0.
                return await ToolBox.RunTask<ForoshVisitorDTO>(@"
select 
  facfo                           as 'FactorID'
, act_date                        as 'FactorDate'
, vis_rdf                         as 'VisID'
, vis_name                        as 'VisName'
, shmo                            as 'CustomerID'
, moname                          as 'CustomerName'
, SUM(ISNULL(NPricekol_Taf,0))    as 'Pricekol_Taf'
from VW_Forush_DarBazeZamani" + Where + @"
group by facfo, act_date, vis_rdf, vis_name, shmo, moname
order by act_date, facfo", Parameters);
            }
            catch (Exception x)
            {
                // BaseMessage is never changed, so the message is just the fixed text, which reads
                // as an error retrieving data from the server.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        public async Task<List<TahliliKhalesRizAghlamForushDTO>> GetTahliliKhalesRizAghlamForush(int VisitorID, TahliliKhalesRizAghlamForushFilter filter, ResultModel<List<TahliliKhalesRizAghlamForushDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // The net (KH) quantities and price of every sales line.
                var Parameters = new List<SqlParameter>();
                // Adds a product condition to the ones the invoice report uses.
                var Where = ReportWhere(filter, filter.LineID, "act_date", Parameters,
                    ToolBox.InQuery("vis_rdf", filter.VisitorID, Parameters),
                    ToolBox.InQuery("shmo", filter.CustomerID, Parameters),
                    ToolBox.InQuery("shka", filter.ProductID, Parameters));
                // Has no group by, so the view's rows come back one by one, ordered by date and
                // then by invoice. Null net quantities and prices become 0.
                return await ToolBox.RunTask<TahliliKhalesRizAghlamForushDTO>(@"
select 
  act_date                        as 'Date'
, shmo                            as 'CustomerID'
, moname                          as 'CustomerName'
, shka                            as 'ProductID'
, naka                            as 'ProductName'
, ISNULL(KHtedvah,0)              as 'TedVah'
, ISNULL(KHtedjoz,0)              as 'TedJoz'
, ISNULL(JOZPRICE,0)              as 'JOZPRICE'
, facfo                           as 'FactorID'
, ISNULL(KHPricekol_Taf,0)        as 'KolPriceTafif'
from VW_Forush_DarBazeZamani" + Where + @"
order by act_date, facfo", Parameters);
            }
            catch (Exception x)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        public async Task<List<TahliliBargashtihaDTO>> GetTahliliBargashtiha(int VisitorID, TahliliBargashtihaFilter filter, ResultModel<List<TahliliBargashtihaDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // Returned lines; DateForosh bounds the sale's date instead of the return's.
                var Parameters = new List<SqlParameter>();
                // With DateForosh set, FromDate and ToDate bound date_forosh, the date of the
                // original sale. For example, FromDate 1402/01/01 then gives "date_forosh >= "
                // plus its parameter instead of a bound on the return's act_date.
                var Where = ReportWhere(filter, filter.LineID, filter.DateForosh ? "date_forosh" : "act_date", Parameters,
                    ToolBox.InQuery("vis_rdf", filter.VisitorID, Parameters),
                    ToolBox.InQuery("shmo", filter.CustomerID, Parameters),
                    ToolBox.InQuery("CustGroupRDF", filter.CustomerGroupID, Parameters),
                    ToolBox.InQuery("shka", filter.ProductID, Parameters),
                    ToolBox.InQuery("group_rdf", filter.ProductGroupID, Parameters));
                // Reads from VW_AllBargashti, not from the sales view, and sorts by return date
                // and then by shfac.
                return await ToolBox.RunTask<TahliliBargashtihaDTO>(@"
select 
  shfac                           as 'FactorID'
, ISNULL(sh_back_sanad,0)         as 'BsckSanad'
, act_date                        as 'BackDate'
, date_forosh                     as 'FactorDate'
, Type_bargashti                  as 'Type'
, ISNULL(tedvah,0)                as 'TedVah'
, ISNULL(tedjoz,0)                as 'TedJoz'
, mohvah                          as 'InUnit'
, ISNULL(jozprice,0)              as 'JozPrice'
, ISNULL(kol_price_tafif,0)       as 'KolPrice'
, naka                            as 'ProductName'
, shka                            as 'ProductID'
, Moname                          as 'CustomerName'
, shmo                            as 'CustomerID'
from VW_AllBargashti" + Where + @"
order by act_date, shfac", Parameters);
            }
            catch (Exception x)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        public async Task<List<ForushVisitorAndGroupKalaDayDTO>> GetReportCompareForushVisitorsDay(int VisitorID, DateAndLineFilter filter, ResultModel<List<ForushVisitorAndGroupKalaDayDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // The key function passes the date through unchanged, so each row is one day, one
                // visitor and one goods group.
                return GroupForush(await GetForushVisitorAndGroupKala(filter), Date => Date, Day => new ForushVisitorAndGroupKalaDayDTO() { Date = Day });
            }
            catch (Exception x)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        /// <summary>
        /// Each month is cut into five weeks: days 1-7, 8-14, 15-21, 22-28 and 29 to the month's end.
        /// </summary>
        public async Task<ResForushVisitorAndGroupKalaMonthDTO> GetReportCompareForushVisitorsMonth(int VisitorID, DateAndLineFilter filter, ResultModel<ResForushVisitorAndGroupKalaMonthDTO> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // The key is the month and the week's number, e.g. "1402/05/3".
                var Month = GroupForush(await GetForushVisitorAndGroupKala(filter),
                    Date => Date.Substring(0, 8) + ((int.Parse(Date.Substring(8, 2)) - 1) / 7 + 1),
                    Key => new ForushVisitorAndGroupKalaMonthDTO() { Month = Key.Substring(0, 7), Week = "هفته " + Key.Substring(8) });
                // For every distinct month in the grouped rows, five Week entries are built. Week
                // n starts on day n * 7 - 6, so week 1 is 01 to 07 and week 4 is 22 to 28. Week 5
                // runs from 29 to "31" whatever the month's real length. A month with no sales
                // gets no weeks.
                return new ResForushVisitorAndGroupKalaMonthDTO()
                {
                    Month = Month,
                    weeks = Month.Select(a => a.Month).Distinct().SelectMany(m => Enumerable.Range(1, 5).Select(n => new Week()
                    {
                        Name = "هفته " + n,
                        StartDate = m + "/" + ToolBox.DoubleDigitizer(n * 7 - 6),
                        EndDate = m + "/" + (n < 5 ? ToolBox.DoubleDigitizer(n * 7) : "31")
                    })).ToList()
                };
            }
            catch (Exception x)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        public async Task<List<ForushVisitorAndGroupKalaYearDTO>> GetReportCompareForushVisitorsYear(int VisitorID, DateAndLineFilter filter, ResultModel<List<ForushVisitorAndGroupKalaYearDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // The key is the first four characters of act_date, the year.
                return GroupForush(await GetForushVisitorAndGroupKala(filter), Date => Date.Substring(0, 4), Year => new ForushVisitorAndGroupKalaYearDTO() { Year = Year });
            }
            catch (Exception x)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        /// <summary>
        /// The net sales lines of the period and line, for the comparison reports.
        /// </summary>
        Task<List<ForushDarBazeZamani>> GetForushVisitorAndGroupKala(DateAndLineFilter filter)
        {
            var Parameters = new List<SqlParameter>();
            // Only the date bounds and the line filter apply here; no visitor or customer
            // conditions are used. Null group_rdf is read as 0, so sales with no goods group are
            // summed together under group 0.
            return ToolBox.RunTask<ForushDarBazeZamani>(@"
select 
  act_date
, vis_rdf
, vis_name
, ISNULL(group_rdf,0)             as 'group_rdf'
, group_name
, ISNULL(KHPricekol_Taf,0)        as 'KHPricekol_Taf'
from VW_Forush_DarBazeZamani" + ReportWhere(filter, filter.LineID, "act_date", Parameters), Parameters);
        }

        /// <summary>
        /// Sums the net sales per period (the key Period makes of act_date, a Persian yyyy/mm/dd
        /// date), visitor and goods group, in period and visitor order.
        /// </summary>
        static List<T> GroupForush<T>(List<ForushDarBazeZamani> Rows, Func<string, string> Period, Func<string, T> Create) where T : ForushVisitorAndGroupKalaDTO
        {
            // Rows fall together when their period key, visitor and goods group are all the same.
            // The groups are then sorted in that order.
            return Rows
                .GroupBy(a => new { Period = Period(a.act_date), a.vis_rdf, a.group_rdf })
                .OrderBy(g => g.Key.Period).ThenBy(g => g.Key.vis_rdf).ThenBy(g => g.Key.group_rdf)
                .Select(g =>
                {
                    var Row = Create(g.Key.Period);
                    Row.VisID = g.Key.vis_rdf;
                    // The names come from the group's first row, because the names are not part of
                    // the key. The visitor's and group's names are taken as they appear on that
                    // row.
                    Row.VisName = g.First().vis_name;
                    Row.GroupKalaRdf = g.Key.group_rdf;
                    Row.GroupKalaName = g.First().group_name;
                    // A null net price counts as 0 in the sum.
                    Row.Price = g.Sum(a => a.KHPricekol_Taf.GetValueOrDefault());
                    return Row;
                })
                .ToList();
        }

        /// <summary>
        /// " where ..." of the given conditions (null ones dropped), the date bounds and the line; a
        /// LineID of 1 or less means every line.
        /// </summary>
        static string ReportWhere(DateFilter filter, int LineID, string DateColumn, List<SqlParameter> Parameters, params string[] Conditions)
        {
            // A null condition is left out, so callers can pass the result of InQuery straight in.
            var Where = Conditions.Where(c => c != null).ToList();
            // A null or empty FromDate or ToDate adds no bound on that side.
            if (!string.IsNullOrEmpty(filter.FromDate))
                Where.Add(DateColumn + " >= " + ToolBox.AddParameter(filter.FromDate, Parameters));
            if (!string.IsNullOrEmpty(filter.ToDate))
                Where.Add(DateColumn + " <= " + ToolBox.AddParameter(filter.ToDate, Parameters));
            // For example, LineID 3 adds "sysid = " plus its parameter.
            if (LineID > 1)
                Where.Add("sysid = " + ToolBox.AddParameter(LineID, Parameters));
            // The text starts with a space so it can follow the view's name directly. Conditions A
            // and B give " where A and B". With no conditions the result is empty and the query
            // reads the whole view.
            return Where.Count == 0 ? "" : " where " + string.Join(" and ", Where);
        }
    }
}

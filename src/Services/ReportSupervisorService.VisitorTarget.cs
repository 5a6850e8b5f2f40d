/*
 * Builds a per-goal report that compares each salesperson's actual sales (and, optionally,
 * customer returns) with target figures. Sales and return lines for a date range and line come
 * from two database views. Each goal row loaded by the repository then narrows those lines by its
 * own customer group, product group (subgroups included) and product, plus the filter's lists. The
 * surviving lines are merged through ReturnList and summed into a VisitorTargetDTO.
 * GetVisitorTarget is the asynchronous entry point around ReportVisitorTarget.
 */
using ZenneVan.Utilities;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Entities;
using ZenneVan.Models.Filter;
using ZenneVan.Models.Repositories;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Threading.Tasks;
using ZenneVan.Helper;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        public async Task<List<VisitorTargetDTO>> GetVisitorTarget(int VisitorID, VisitorTargetFilter filter, ResultModel<List<VisitorTargetDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // Runs the synchronous report on a thread-pool task; only the filter decides what
                // is loaded.
                return await Task.Run(() => ReportVisitorTarget(filter));
            }
            catch (Exception x)
            {
                // Before the exception is rethrown, resultModel gets a fixed error message with
                // BaseMessage appended, so the caller still sees a message even though the call
                // fails.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }

        /// <summary>
        /// The sales lines of the chosen visitors inside the goal period (Baze) and line.
        /// </summary>
        List<ForushDarBazeZamani> GetForushDarBazeZamani(VisitorTargetFilter filter)
        {
            var Parameters = new List<SqlParameter>();
            // The string concatenation calls TargetWhere before RunTask starts, so Parameters is
            // already filled when it is passed. ISNULL turns missing quantities and prices into 0
            // before they reach the row objects. Result blocks until the query finishes.
            return ToolBox.RunTask<ForushDarBazeZamani>(@"
select 
  vis_rdf
, shka
, naka
, coka
, mohvah
, ISNULL(group_rdf,0)         as 'group_rdf'
, ISNULL(RdfGroupCust,0)      as 'RdfGroupCust'
, act_date
, ISNULL(Ntedvah,0)           as 'Ntedvah'
, ISNULL(Ntedjoz,0)           as 'Ntedjoz'
, ISNULL(NPricekol_Taf,0)     as 'NPricekol_Taf'
, ISNULL(Btedvah,0)           as 'Btedvah'
, ISNULL(Btedjoz,0)           as 'Btedjoz'
, ISNULL(BPricekol_Taf,0)     as 'BPricekol_Taf'
, ISNULL(KHtedvah,0)          as 'KHtedvah'
, ISNULL(KHtedjoz,0)          as 'KHtedjoz'
, ISNULL(KHPricekol_Taf,0)    as 'KHPricekol_Taf'
from VW_Forush_DarBazeZamani" + TargetWhere(filter, Parameters), Parameters).Result;
        }

        /// <summary>
        /// The customers' returns of the chosen visitors inside the goal period and line; none
        /// unless the filter asks for returns to be subtracted (AllBargashti).
        /// </summary>
        List<AllBargashti> GetAllBargashti(VisitorTargetFilter filter)
        {
            // When returns are not wanted, the view is not queried at all. The empty list makes
            // every return filter and sum below a no-op.
            if (!filter.AllBargashti)
                return new List<AllBargashti>();

            var Parameters = new List<SqlParameter>();
            return ToolBox.RunTask<AllBargashti>(@"
select 
  vis_rdf
, shka
, naka
, coka
, mohvah
, ISNULL(group_rdf,0)         as 'group_rdf'
, ISNULL(CustGroupRDF,0)      as 'CustGroupRDF'
, act_date
, kol_price_tafif
, tedvah
, tedjoz
, vis_sahm
from VW_AllBargashti" + TargetWhere(filter, Parameters), Parameters).Result;
        }

        /// <summary>
        /// Shared by both queries so sales and returns are cut by the same period (Baze start and
        /// end, null when Baze is null), the same LineID on act_date, and the same vis_rdf IN list.
        /// InQuery adds its parameters to the same list that ReportWhere uses.
        /// </summary>
        static string TargetWhere(VisitorTargetFilter filter, List<SqlParameter> Parameters)
            => ReportWhere(new DateFilter() { FromDate = filter.Baze?.StartDate, ToDate = filter.Baze?.EndDate }, filter.LineID, "act_date", Parameters,
                ToolBox.InQuery("vis_rdf", filter.VisitorID, Parameters));

        public List<VisitorTargetDTO> ReportVisitorTarget(VisitorTargetFilter filter)
        {
            // A goal must be chosen, because the report has one output row per goal row and
            // nothing to report without them.
            if (filter.IntervalID == null || filter.IntervalID.Count == 0)
            {
                throw new Exception(ApiResources.NullVaulue_MSG + "هدف مسیر");
            }
            List<ForushDarBazeZamani> DarBazeZamani = GetForushDarBazeZamani(filter);
            // Only salespeople in filter.VisitorID (all when it names none) that also have sales
            // rows are kept, so a salesperson with returns but no sales drops out of the report
            // entirely.
            List<int> VisIDs = DarBazeZamani.Where(a => filter.VisitorID == null || filter.VisitorID.Count == 0 || filter.VisitorID.Contains(a.vis_rdf)).Select(a => a.vis_rdf).ToList();
            // VisIDs comes from the sales rows themselves, so this only drops sales of salespeople
            // outside filter.VisitorID.
            DarBazeZamani = DarBazeZamani.Where(a => VisIDs.Contains(a.vis_rdf)).ToList();
            // A return whose vis_rdf is null is compared as 0, so it is kept only if 0 is in
            // VisIDs.
            List<AllBargashti> Bargashti = Util.CreateData(GetAllBargashti(filter)).Where(a => VisIDs.Contains(a.vis_rdf.GetValueOrDefault())).ToList();

            List<IntervalDTO> ResultInterval = new List<IntervalDTO>();
            List<kagroup> ResultKaGroup = new List<kagroup>();

            // Goals and the full product-group table are both loaded before the loop. Recur walks
            // ResultKaGroup after the repository is disposed.
            using (RepKonectaConfig repKonectaConfig = new RepKonectaConfig())
            {
                ResultInterval = repKonectaConfig.ReportInterval(filter.IntervalID);
                ResultKaGroup = repKonectaConfig.KaGroup();
            }
            List<VisitorTargetDTO> ResTarget = new List<VisitorTargetDTO>();
            // One DTO is produced per goal row, in repository order. The sales window is always
            // filter.Baze; StartInterval and EndInterval are only copied into the output and do
            // not limit the rows.
            foreach (IntervalDTO item in ResultInterval)
            {
                // These are deferred LINQ queries. Each Where below stacks on the previous one,
                // and nothing runs until the ToList calls.
                IEnumerable<ForushDarBazeZamani> DarBazeZamaniHere = DarBazeZamani.Where(a => a.vis_rdf == item.VisID);
                IEnumerable<AllBargashti> BargashtiHere = Bargashti.Where(a => a.vis_rdf == item.VisID);
                // A null or empty filter list means no restriction on that field.
                if (filter.CustomerGroupID != null && filter.CustomerGroupID.Count > 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(i => filter.CustomerGroupID.Contains(i.RdfGroupCust));
                    BargashtiHere = BargashtiHere.Where(i => filter.CustomerGroupID.Contains(i.CustGroupRDF));
                }
                if (filter.ProductID != null && filter.ProductID.Count > 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(i => filter.ProductID.Contains(i.shka));
                    BargashtiHere = BargashtiHere.Where(i => filter.ProductID.Contains(i.shka));
                }
                if (filter.ProductGroupID != null && filter.ProductGroupID.Count > 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(i => filter.ProductGroupID.Contains(i.group_rdf));
                    BargashtiHere = BargashtiHere.Where(i => filter.ProductGroupID.Contains(i.group_rdf));
                }
                if (filter.VisitorID != null && filter.VisitorID.Count > 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(a => filter.VisitorID.Contains(a.vis_rdf));
                    BargashtiHere = BargashtiHere.Where(a => filter.VisitorID.Contains(a.vis_rdf.GetValueOrDefault()));
                }
                // A 0 on the goal row means "any" for that field. For example, CusGroupRdf 0 with
                // KalaGroupRdf 5 counts every customer group but only group 5 and its subgroups.
                if (item.CusGroupRdf != 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(a => a.RdfGroupCust == item.CusGroupRdf);
                    BargashtiHere = BargashtiHere.Where(a => a.CustGroupRDF == item.CusGroupRdf);
                }
                if (item.KalaGroupRdf != 0)
                {
                    // A goal on a product group also counts every descendant group. If group 5 has
                    // children 7 and 8, and 8 has child 9, the list is [5, 7, 8, 9].
                    List<int> GroupRdfHere = Recur(new List<int>(), item.KalaGroupRdf).Distinct().ToList();
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(a => GroupRdfHere.Contains(a.group_rdf));
                    BargashtiHere = BargashtiHere.Where(a => GroupRdfHere.Contains(a.group_rdf));
                }
                if (item.InventoryID != 0)
                {
                    DarBazeZamaniHere = DarBazeZamaniHere.Where(a => a.shka == item.InventoryID);
                    BargashtiHere = BargashtiHere.Where(a => a.shka == item.InventoryID);
                }
                // Materialised once here, so the stacked filters run a single time per goal.
                List<ForushDarBazeZamani> ForushDarBazeZamanis = DarBazeZamaniHere.ToList();
                List<AllBargashti> Barghashties = BargashtiHere.ToList();
                // ReturnList turns the sales and the returns into ForushDarBazeZamani rows. The
                // combined list then goes through ReturnList again with 0 before summing.
                List<ForushDarBazeZamani> StartReport = ReturnList(ForushDarBazeZamanis);
                StartReport.AddRange(ReturnList(Barghashties));
                StartReport = ReturnList(StartReport, 0);
                // LINQ Sum over nullable values skips nulls and returns 0 for an empty list. A
                // goal with no matching lines therefore reports zeros rather than failing. The
                // goal's own fields are copied unchanged next to the sums.
                ResTarget.Add(new VisitorTargetDTO()
                {
                    NtedVah = StartReport.Sum(a => a.Ntedvah),
                    NtedJoz = StartReport.Sum(a => a.Ntedjoz).GetValueOrDefault(),
                    NForsh = StartReport.Sum(a => a.NPricekol_Taf).GetValueOrDefault(),

                    BtedVah_Forosh = StartReport.Sum(a => a.Btedvah).GetValueOrDefault(),
                    BtedJoz_Forosh = StartReport.Sum(a => a.Btedjoz).Value,
                    BForsh_Forosh = StartReport.Sum(a => a.BPricekol_Taf).Value,

                    BtedVah_Cus = StartReport.Sum(a => a.Btedvah_mosh),
                    BtedJoz_Cus = StartReport.Sum(a => a.Btedjoz_mosh),
                    BForsh_Cus = StartReport.Sum(a => a.BPricekol_Taf_mosh),

                    KHtedVah_Forosh = StartReport.Sum(a => a.KHtedvah).GetValueOrDefault(),
                    KHtedJoz_Forosh = StartReport.Sum(a => a.KHtedjoz).GetValueOrDefault(),
                    KHForsh_Forosh = StartReport.Sum(a => a.KHPricekol_Taf).GetValueOrDefault(),

                    KHtedVah_Cus = StartReport.Sum(a => a.KHtedvah_mosh),
                    KHtedJoz_Cus = StartReport.Sum(a => a.KHtedjoz_mosh),
                    KHForsh_Cus = StartReport.Sum(a => a.KHPricekol_Taf_mosh),

                    CountTarget = item.CountTarget,
                    CusGroupName = item.CusGroupName,
                    CusGroupRdf = item.CusGroupRdf,
                    EndInterval = item.EndInterval,
                    IntervalName = item.IntervalName,
                    InventoryID = item.InventoryID,
                    KaGroupName = item.KaGroupName,
                    KalaGroupRdf = item.KalaGroupRdf,
                    ProductName = item.ProductName,
                    PathName = item.PathName,
                    PriceTarget = item.PriceTarget,
                    ProvinceName = item.ProvinceName,
                    CityName = item.CityName,
                    RegionName = item.RegionName,
                    StartInterval = item.StartInterval,
                    VisID = item.VisID,
                    VisitorName = item.VisitorName,
                });
            }
            return ResTarget;

            // A local function placed after the return; it captures ResultKaGroup from the
            // enclosing method. It walks the tree depth first and adds each group to the single
            // list passed in, so the caller gets the root followed by all its descendants.
            List<int> Recur(List<int> GroupRdfMain, int Rdf)
            {
                GroupRdfMain.Add(Rdf);
                // A group with no children ends the recursion after adding only itself.
                if (ResultKaGroup.Any(a => a.ParentGroupRdf == Rdf))
                {
                    foreach (kagroup child in ResultKaGroup.Where(a => a.ParentGroupRdf == Rdf).ToList())
                    {
                        Recur(GroupRdfMain, child.group_rdf);
                    }
                }
                return GroupRdfMain;
            }
        }
    }
}

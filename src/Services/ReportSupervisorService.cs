/*
 * Works out, for each simple and professional step goal of the chosen visitors, how much that
 * visitor sold in the goal's period, and whether the goal's thresholds are met. The method first
 * loads the goal rows, then fetches sales once for the date range spanning all of those goals.
 * When AllBargashti is set, it also fetches returns for the same range. Each goal row's totals are
 * then summed in memory from those lists, with returns subtracted, and CanChangePoorSant is set
 * when the thresholds hold. The rows are returned sorted, and on failure a message is put on
 * resultModel before the exception is rethrown.
 */
using ZenneVan.Models.DTO;
using ZenneVan.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenneVan.Helper;
using ZenneVan.Models.Filter;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        /// <summary>
        /// Builds its SQL by joining the filter's ID lists into IN clauses, runs three queries at
        /// most, and returns the goal rows after changing them in place. The VisitorID argument
        /// plays no part in the query; filter.VisitorID decides which visitors are read, and
        /// resultModel is touched only in the catch block.
        /// </summary>
        public async Task<List<SimpleAndProfessionalStepGoalsDTO>> GetSimpleAndProfessionalStepGoals(int VisitorID, SimpleAndProfessionalStepGoalsFilter filter, ResultModel<List<SimpleAndProfessionalStepGoalsDTO>> resultModel)
        {
            string BaseMessage = string.Empty;
            try
            {
                // The CTE merges two goal sources into one row shape. Simple goals get HadafKind 1
                // and zeros for all dimension columns and customer/factor thresholds. Professional
                // goals get HadafKind 2 and take their dimensions from vis_goals, where ISNULL
                // turns a missing customer group, inventory or kala group into 0. TedVahed, Price,
                // Shfac, Shmo and CanChangePoorSant are zero placeholders that the loop below
                // fills. The BazeID filter is added to both parts only when the list is non-empty,
                // and IntervalID limits only the professional part, through ps.VisGoalsID.
                string Query = @"
WITH BaseResult (AskedPoorSant,FromCount,FromPrice,HadafKind,HadafKindName,MustChange,MustIncrease,ToCount,ToPrice,VisitorID,VisitorName,BazeID,BazeName,StartDate,EndDate,TedVahed,Price,Shfac,Shmo,CanChangePoorSant,RowID,IsUsed,CityID,CustomerGroupRdf,InventoryID,KalaGroupRdf,PathID,ProvinceID,RegionID,FromCountCustomer,FromCountFactor,ToCountCustomer,ToCountFactor)
AS (
    SELECT 
	  SubSim.VisitorPoorSant  as 'AskedPoorSant'
	, SubSim.FromCount        as 'FromCount'
	, SubSim.FromPrice        as 'FromPrice'
	, 1                       as 'HadafKind'
	, 'ساده'                  as 'HadafKindName'
	, SubSim.MustChangeToThis as 'MustChange'
	, SubSim.IncreaseToThis   as 'MustIncrease'
	, SubSim.ToCount          as 'ToCount'
	, SubSim.ToPrice          as 'ToPrice'
	, ss.VisitorID            as 'VisitorID'
	, v.vis_name              as 'VisitorName'
	, ss.BazeID               as 'BazeID'
	, b.[name]                as 'BazeName'
	, b.sta                   as 'StartDate'
	, b.end_                  as 'EndDate'
	, 0						  as 'TedVahed'
	, 0						  as 'Price'
	, 0						  as 'Shfac'
	, 0 					  as 'Shmo'
	, 0						  as 'CanChangePoorSant'
	, SubSim.RowID            as 'RowID'
	, SubSim.IsUsed           as 'IsUsed'
	, 0                       as 'CityID'
    , 0                       as 'CustomerGroupRdf'
    , 0                       as 'InventoryID'
    , 0                       as 'KalaGroupRdf'
	, 0                       as 'PathID'
	, 0                       as 'ProvinceID'
	, 0                       as 'RegionID'
	, 0                       as 'FromCountCustomer'
	, 0                       as 'FromCountFactor'
	, 0                       as 'ToCountCustomer'
	, 0                       as 'ToCountFactor'

    FROM SubSimpleStepGoal  SubSim
	inner join SimpleStepGoal ss on SubSim.SimpleStepGoalID = ss.SimpleStepGoalID
	inner join visitors v on ss.VisitorID = v.vis_rdf
	inner join baze b on ss.BazeID = b.rdf
	where ss.VisitorID in (" + string.Join(",", filter.VisitorID) + @")
" + ((filter.BazeID != null && filter.BazeID.Any()) ? "and ss.BazeID in (" + string.Join(",", filter.BazeID) + ")" : "") + @"
UNION ALL
    SELECT 
	  SubPro.VisitorPoorSant          as 'AskedPoorSant'
	, SubPro.FromCount                as 'FromCount'
	, SubPro.FromPrice                as 'FromPrice'
	, 2                               as 'HadafKind'
	, 'پيشرفته'                       as 'HadafKindName'
	, SubPro.MustChangeToThis         as 'MustChange'
	, SubPro.IncreaseToThis           as 'MustIncrease'
	, SubPro.ToCount                  as 'ToCount'
	, SubPro.ToPrice                  as 'ToPrice'
	, vg.vis_rdf                      as 'VisitorID'
	, v.vis_name                      as 'VisitorName'
	, vg.baze_rdf                     as 'BazeID'
	, b.[name]                        as 'BazeName'
	, b.sta                           as 'StartDate'
	, b.end_                          as 'EndDate'
	, 0						          as 'TedVahed'
	, 0						          as 'Price'
	, 0						          as 'Shfac'
	, 0 					          as 'Shmo'
	, 0						          as 'CanChangePoorSant'
	, SubPro.RowID                    as 'RowID'
	, SubPro.IsUsed                   as 'IsUsed'
	, vg.CityID                       as 'CityID'
    , isnull(vg.CustomerGroupRdf,0)   as 'CustomerGroupRdf'
    , isnull(vg.InventoryID,0)		  as 'InventoryID'
    , isnull(vg.KalaGroupRdf,0)		  as 'KalaGroupRdf'
	, vg.PathID						  as 'PathID'
	, vg.ProvinceID					  as 'ProvinceID'
	, vg.RegionID					  as 'RegionID'
	, SubPro.FromCountCustomer        as 'FromCountCustomer'
	, SubPro.FromCountFactor          as 'FromCountFactor'
	, SubPro.ToCountCustomer          as 'ToCountCustomer'
	, SubPro.ToCountFactor            as 'ToCountFactor'
    FROM SubProfessionalStepGoal  SubPro
	inner join ProfessionalStepGoal ps on SubPro.ProfessionalStepGoalID = ps.ProfessionalStepGoalID
	inner join vis_goals vg on ps.VisGoalsID = vg.rdf
	inner join visitors v on vg.vis_rdf = v.vis_rdf
	inner join baze b on vg.baze_rdf = b.rdf
	where vg.vis_rdf in (" + string.Join(",", filter.VisitorID) + @")
	" + ((filter.BazeID != null && filter.BazeID.Any()) ? "and vg.baze_rdf in (" + string.Join(",", filter.BazeID) + ")" : "") + @"
	" + ((filter.IntervalID != null && filter.IntervalID.Any()) ? "and ps.VisGoalsID in (" + string.Join(",", filter.IntervalID) + ")" : "") + @"
)

select * from BaseResult


";

                // Kept as a list because the loop below writes its computed totals into these same
                // objects, which are then returned.
                var BaseResult = (await ToolBox.RunTask<SimpleAndProfessionalStepGoalsDTO>(Query)).ToList();

                // Only visitors that actually have goal rows are used to narrow the sales and
                // returns queries.
                List<int> VisitorIDs = BaseResult.Select(a => a.VisitorID).Distinct().ToList();

                // Taking the earliest start and the latest end gives one range that covers every
                // goal's period, so sales are read once and split per goal in memory. On an empty
                // BaseResult these string Min and Max calls give null, and the ?. below then puts
                // empty text into the date bounds.
                string MinDate = BaseResult.Min(a => a.StartDate);
                string MaxDate = BaseResult.Max(a => a.EndDate);

                // AllBargashti picks the N-prefixed sales columns over the KH-prefixed ones for
                // both the amount and the unit count. TedVahed adds whole units to the part count
                // divided by mohvah. PriceBargashti is fixed at 0 here, so sales rows never add to
                // a returns total. Single quotes in the date bounds are doubled to keep the SQL
                // literal intact. The vis_rdf filter is dropped when VisitorIDs is empty.
                var ResultForosh = (await ToolBox.RunTask<ForoshVisitor>(@"
select 
  act_date													as 'ActDate'
" + (filter.AllBargashti ? ", ISNULL(NPricekol_Taf,0)                                 as 'ForoshNakhales'" : ", ISNULL(KHPricekol_Taf,0)                                as 'ForoshNakhales'") + @"
, 0                                                       as 'PriceBargashti'
" + (filter.AllBargashti ? ", (ISNULL(Ntedvah,0) + (ISNULL(Ntedjoz, 0) / mohvah))     as 'TedVahed'" : ", (ISNULL(KHtedvah,0) + (ISNULL(KHtedjoz,0) / mohvah))    as 'TedVahed'") + @"
, vis_rdf                                                 as 'VisitorID'
, RdfGroupCust                                            as 'CustomerGroupRdf'
, ISNULL(CityRDF,0)                                       as 'CityID'
, ISNULL(RegionID,0)                                      as 'RegionID'
, ISNULL(ProvinceID,0)                                    as 'ProvinceID'
, convert(int ,shka)                                      as 'InventoryID'
, group_rdf                                               as 'KalaGroupRdf'
, ISNULL(RDF_masir,0)                                     as 'PathID'
, ShmoKhales                                              as 'Shmo'
, convert(int ,KHshfacfo)                                 as 'Shfac'
from VW_Forush_DarBazeZamani	
where act_date between '" + MinDate?.Replace("'", "''") + "' and '" + MaxDate?.Replace("'", "''") + @"' " + 
(VisitorIDs != null && VisitorIDs.Any() ? " and vis_rdf in (" + string.Join(",", VisitorIDs) + ")" : "" ))).ToList();



                // Starts empty so the subtraction step later finds nothing when returns are not
                // loaded.
                List<ForoshVisitor> ResultBargashti = new();

                // Returns are read only when AllBargashti is set and at least one visitor has
                // goals; otherwise the IN list would have no entries.
                if (filter.AllBargashti && VisitorIDs.Any())
                {
                    // Return rows use the same ForoshVisitor shape as sales, but only
                    // PriceBargashti and TedVahed carry amounts. ForoshNakhales, Shmo and Shfac
                    // are 0, so these rows change units and price only.
                    var CBargashti = await ToolBox.RunTask<ForoshVisitor>(@"
select 
  act_date													as 'ActDate'
, 0                                                       as 'ForoshNakhales'
, ISNULL(kol_price_tafif,0)								  as 'PriceBargashti'
, (ISNULL(tedvah,0) + (ISNULL(tedjoz, 0) / mohvah))       as 'TedVahed'
, ISNULL(vis_rdf,0)                                       as 'VisitorID'
, CustGroupRDF                                            as 'CustomerGroupRdf'
, CityID                                                  as 'CityID'
, RegionID                                                as 'RegionID'
, ProvinceID                                              as 'ProvinceID'
, shka                                                    as 'InventoryID'
, group_rdf                                               as 'KalaGroupRdf'
, ISNULL(RDF_masir,0)                                     as 'PathID'
, 0                                                       as 'Shmo'
, 0                                                       as 'Shfac'
from VW_AllBargashti 
where vis_rdf in (" + string.Join(",", VisitorIDs) + ") and act_date between '" + MinDate?.Replace("'", "''") + @"' and '" + MaxDate?.Replace("'", "''") + @"'");
                    ResultBargashti = CBargashti.ToList();
                }

                // Each goal row scans the full sales and returns lists, so the cost grows with the
                // goal row count times the sales row count. Date bounds are compared with
                // String.Compare, which relies on the stored date strings sorting in date order.
                foreach (var item in BaseResult)
                {
                    // Professional goals filter sales by their dimensions as well as by visitor
                    // and period. Simple goals filter by visitor and period only.
                    if (item.HadafKind == 2)
                    {
                        // A dimension on the goal that is 0 or less places no restriction; a
                        // positive one must match exactly. For example, a goal with CityID 5 and
                        // every other dimension 0 sums TedVahed over that visitor's sales in the
                        // period made in city 5 only.
                        item.TedVahed = (ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Sum(a => a.TedVahed));
                        // Same filter as the unit total, but it sums the sales amount
                        // ForoshNakhales into Price.
                        item.Price = (ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                             String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Sum(a => a.ForoshNakhales));
                        // Shmo becomes a count of distinct Shmo values, not a sum. Only sales rows
                        // where both Shfac and Shmo are non-zero take part, so three matching rows
                        // with Shmo values 7, 7 and 9 give 2.
                        item.Shmo = ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                            String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (a.Shfac != 0 && a.Shmo != 0) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Select(a => a.Shmo).Distinct().Count();
                        // Counts distinct Shfac values with the same filter as Shmo, including the
                        // rule that both Shfac and Shmo must be non-zero.
                        item.Shfac = ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                         String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (a.Shfac != 0 && a.Shmo != 0) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Select(a => a.Shfac).Distinct().Count();

                    }
                    else
                    {
                        // Simple goals total every sale of the visitor within the goal's period.
                        // Their Shmo and Shfac stay at the 0 the query gave them.
                        item.TedVahed = (ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0).Sum(a => a.TedVahed));
                        item.Price =   (ResultForosh.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 ).Sum(a => a.ForoshNakhales));

                    }

                    // This gate checks only visitor and period, not dimensions. A professional row
                    // can therefore enter the block and subtract 0 when none of its returns match
                    // its dimensions. Returns reduce units and price but never Shmo or Shfac.
                    if (filter.AllBargashti && ResultBargashti.Any(a => a.VisitorID == item.VisitorID && String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0))
                    {
                        if (item.HadafKind == 2)
                        {

                            // Subtracts returned units using exactly the dimension filter that
                            // built the sales total, so both sides cover the same slice of sales.
                            item.TedVahed = item.TedVahed - ResultBargashti.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Sum(a => a.TedVahed);
                            // Subtracts the returned amount, PriceBargashti, from Price using the
                            // same dimension filter.
                            item.Price = item.Price - ResultBargashti.Where(a => a.VisitorID == item.VisitorID &&
                                                             String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0 &&
                                                                 (item.CustomerGroupRdf <= 0 || a.CustomerGroupRdf == item.CustomerGroupRdf) &&
                                                                 (item.CityID <= 0 || a.CityID == item.CityID) &&
                                                                 (item.RegionID <= 0 || a.RegionID == item.RegionID) &&
                                                                 (item.ProvinceID <= 0 || a.ProvinceID == item.ProvinceID) &&
                                                                 (item.InventoryID <= 0 || a.InventoryID == item.InventoryID) &&
                                                                 (item.KalaGroupRdf <= 0 || a.KalaGroupRdf == item.KalaGroupRdf) &&
                                                                 (item.PathID <= 0 || a.PathID == item.PathID)).Sum(a => a.PriceBargashti);
                        }
                        else
                        {
                            // Simple goals subtract every return of the visitor in the period,
                            // which mirrors how their sales totals were built.
                            item.TedVahed = item.TedVahed - ResultBargashti.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0).Sum(a => a.TedVahed);
                            item.Price = item.Price - ResultBargashti.Where(a => a.VisitorID == item.VisitorID &&
                                                                 String.Compare(a.ActDate, item.StartDate) >= 0 && String.Compare(a.ActDate, item.EndDate) <= 0).Sum(a => a.PriceBargashti);
                        }
                    }

                    // In each pair the To value acts only as a switch: when it is 0 that check is
                    // skipped, and otherwise only the From value is compared. For example, with
                    // FromCount 100, ToCount 200 and TedVahed 120 the unit check passes; with
                    // ToPrice 0 the price check is skipped whatever Price is. CanChangePoorSant is
                    // set only to true here; otherwise it keeps its query value of 0.
                    if ((item.ToCount == 0 ||  item.TedVahed >= item.FromCount) &&
                       (item.ToPrice == 0 || item.Price >= item.FromPrice) &&
                       (item.ToCountCustomer == 0 || item.Shmo >= item.FromCountCustomer) &&
                       (item.ToCountFactor == 0 || item.Shfac >= item.FromCountFactor))
                        item.CanChangePoorSant = true;
                }
                // Sorts by visitor name, then puts simple goals (1) before professional goals (2),
                // then sorts by BazeName.
                return BaseResult.OrderBy(a => a.VisitorName).ThenBy(a => a.HadafKind).ThenBy(a => a.BazeName).ToList();
            }
            catch (Exception x)
            {
                // The caller gets the message on resultModel and also the rethrown exception.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + BaseMessage;
                throw x;
            }
        }
    }
}

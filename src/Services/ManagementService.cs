/*
 * Serves the management reports. Each public method hands Return a delegate that builds its DTO.
 * Most reports go through ReturnView, which asks MakeWhere to build a where clause from the
 * filters whose columns exist as members of the row class, then selects every column of a Hamrah
 * view or subquery. The customer and product lists go through ReturnPage instead, which runs a
 * count query and a page query with the same conditions. The dashboard, profit and liquidity
 * reports call table functions with fixed arguments.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    /// <summary>
    /// The management reports. Each one reads what ServiceSettingsService.RunUpdateQuery installs
    /// under the Hamrah schema and maps its columns onto the Models/Data class of the same name.
    /// </summary>
    public class ManagementService : IManagementService
    {
        /// <summary>
        /// Runs the four chart functions one after another, each with its own list from
        /// LineParameter, because a parameter belongs to one command; a null LineID is sent as a
        /// database null.
        /// </summary>
        public Task<ManagementDashboardDTO> ReturnManagementDashboard(int? LineID, ResultModel<ManagementDashboardDTO> resultModel)
            => Return(resultModel, async () => new ManagementDashboardDTO()
            {
                ManagementDashboardGain = await ToolBox.RunTask<ManagementDashboardGain>("select * from Hamrah.Udf_Chart_Sale(@LineId)", LineParameter(LineID)),
                ManagementDashboardBank = await ToolBox.RunTask<ManagementDashboardBank>("select * from Hamrah.Udf_Chart_Bank(@LineId)", LineParameter(LineID)),
                ManagementDashboardBedehkaran = await ToolBox.RunTask<ManagementDashboardBedehkaran>("select * from Hamrah.Udf_Chart_TopBeds(@LineId)", LineParameter(LineID)),
                ManagementDashboardKalaMostSail = await ToolBox.RunTask<ManagementDashboardKalaMostSail>("select * from Hamrah.Udf_Chart_TopKala(@LineId)", LineParameter(LineID))
            });

        /// <summary>
        /// ReturnView bounds the default Date column and applies each other filter whose column
        /// ManagementBedehkaranGhadimi has; a filter whose column is absent goes unused.
        /// </summary>
        public Task<ManagementBedehkaranGhadimiDTO> ReturnBedehkaranGhadimi(ResultModel<ManagementBedehkaranGhadimiDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementBedehkaranGhadimiDTO() { ManagementBedehkaranGhadimi = await ReturnView<ManagementBedehkaranGhadimi>("Hamrah.View_BedehkaranGhadimi", mf) });

        public Task<ManagementBestankaranGhadimiDTO> ReturnBestankaranGhadimi(ResultModel<ManagementBestankaranGhadimiDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementBestankaranGhadimiDTO() { ManagementBestankaranGhadimi = await ReturnView<ManagementBestankaranGhadimi>("Hamrah.View_BestankaranGhadimi", mf) });

        public Task<ManagementComissionDTO> ReturnComission(ResultModel<ManagementComissionDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementComissionDTO() { ManagementComission = await ReturnView<ManagementComission>("Hamrah.View_Comission", mf) });

        public Task<ManagementCustomersListDTO> ReturnCustomerList(ResultModel<ManagementCustomersListDTO> resultModel, ManagementFilters mf, int Page)
            => Return(resultModel, async () =>
            {
                // ReturnPage adds the Hamrah schema to the view name itself. The rows are ordered
                // by CustomerId because the OFFSET and FETCH paging of SQL Server needs an ORDER
                // BY.
                var (Rows, MetadataInfo) = await ReturnPage<ManagementCustomersList>("View_CustomersList", mf, Page, "CustomerId");
                return new ManagementCustomersListDTO() { ManagementCustomersList = Rows, MetadataInfo = MetadataInfo };
            });

        public Task<ManagementFactorsListSeederDTO> ReturnFactorsListSeeder(ResultModel<ManagementFactorsListSeederDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementFactorsListSeederDTO() { ManagementFactorsListSeeder = await ReturnView<ManagementFactorsListSeeder>("Hamrah.View_FactorsListSeeder", mf) });

        /// <summary>
        /// Uses the default Date column, unlike the online report.
        /// </summary>
        public Task<ManagementLocationOfflineDTO> ReturnLocationOffline(ResultModel<ManagementLocationOfflineDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementLocationOfflineDTO() { ManagementLocationOffline = await ReturnView<ManagementLocationOffline>("Hamrah.View_Location_Offline", mf) });

        /// <summary>
        /// The view already keeps only today's last point of each device; its Date column holds
        /// that point's time in milliseconds, so the date filters do not apply.
        /// </summary>
        public Task<ManagementLocationOnlineDTO> ReturnLocationOnline(ResultModel<ManagementLocationOnlineDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementLocationOnlineDTO() { ManagementLocationOnline = await ReturnView<ManagementLocationOnline>("Hamrah.View_Location_Online", mf, null) });

        public Task<ManagementCustActReturnDetailDTO> ReturnCustActReturnDetail(ResultModel<ManagementCustActReturnDetailDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementCustActReturnDetailDTO() { ManagementCustActReturnDetail = await ReturnView<ManagementCustActReturnDetail>("Hamrah.View_CustActReturnDetail", mf) });

        public Task<ManagementCustActSellDetailDTO> ReturnCustActSellDetail(ResultModel<ManagementCustActSellDetailDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementCustActSellDetailDTO() { ManagementCustActSellDetail = await ReturnView<ManagementCustActSellDetail>("Hamrah.View_CustActSellDetail", mf) });

        /// <summary>
        /// ReturnTahlilKharidKhales below reads this same view into a subclass of this row type.
        /// </summary>
        public Task<ManagementNetBuyItemsDetailDTO> ReturnNetBuyItemsDetail(ResultModel<ManagementNetBuyItemsDetailDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementNetBuyItemsDetailDTO() { ManagementNetBuyItemsDetail = await ReturnView<ManagementNetBuyItemsDetail>("Hamrah.View_NetBuyItemsDetail", mf) });

        public Task<ManagementNetSaleItemsDetailDTO> ReturnNetSaleItemsDetail(ResultModel<ManagementNetSaleItemsDetailDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementNetSaleItemsDetailDTO() { ManagementNetSaleItemsDetail = await ReturnView<ManagementNetSaleItemsDetail>("Hamrah.View_NetSaleItemsDetail", mf) });

        public Task<ManagementPaymentChequeDTO> ReturnPaymentCheque(ResultModel<ManagementPaymentChequeDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementPaymentChequeDTO() { ManagementPaymentCheque = await ReturnView<ManagementPaymentCheque>("Hamrah.View_PaymentCheque", mf) });

        public Task<ManagementPaymentListDTO> ReturnPaymentList(ResultModel<ManagementPaymentListDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementPaymentListDTO() { ManagementPaymentList = await ReturnView<ManagementPaymentList>("Hamrah.View_PaymentList", mf) });

        public Task<ManagementPreInvoiceListDTO> ReturnPreInvoiceList(ResultModel<ManagementPreInvoiceListDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementPreInvoiceListDTO() { ManagementPreInvoiceList = await ReturnView<ManagementPreInvoiceList>("Hamrah.View_PreInvoiceList", mf) });

        /// <summary>
        /// LineID here is the good's list of lines, so the line is matched through sys_kal; the
        /// good's id is the Row column.
        /// </summary>
        public Task<ManagementProductListDTO> ReturnProductList(ResultModel<ManagementProductListDTO> resultModel, ManagementFilters mf, int Page)
            => Return(resultModel, async () =>
            {
                // The line condition is added only when LineID is above 1, because the view's
                // LineID is a string that MakeWhere skips; goods filters match Row. With LineID 4
                // and no other filters, the where clause is just Row in (select shka from sys_kal
                // where sysid = @LineId), with @LineId set to 4.
                var (Rows, MetadataInfo) = await ReturnPage<ManagementProductList>("View_ProductList", mf, Page, "Row, StockId", "Row in (select shka from sys_kal where sysid = @LineId)", "Row");
                return new ManagementProductListDTO() { ManagementProductList = Rows, MetadataInfo = MetadataInfo };
            });

        /// <summary>
        /// ManagementReceivedCheque has no Date member, so FromDate and ToDate do not narrow this
        /// report; its cheque date filters do.
        /// </summary>
        public Task<ManagementReceivedChequeDTO> ReturnReceivedCheque(ResultModel<ManagementReceivedChequeDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementReceivedChequeDTO() { ManagementReceivedCheque = await ReturnView<ManagementReceivedCheque>("Hamrah.View_ReceivedCheque", mf) });

        public Task<ManagementReceivedListDTO> ReturnReceivedList(ResultModel<ManagementReceivedListDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementReceivedListDTO() { ManagementReceivedList = await ReturnView<ManagementReceivedList>("Hamrah.View_ReceivedList", mf) });

        public Task<ManagementVisitorsSaleDTO> ReturnVisitorsSale(ResultModel<ManagementVisitorsSaleDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementVisitorsSaleDTO() { ManagementVisitorsSale = await ReturnView<ManagementVisitorsSale>("Hamrah.View_VisitorsSale", mf) });

        /// <summary>
        /// Where the usual columns are absent, the filters fall through to this row class's Mamoor,
        /// Goods and Inventory column names.
        /// </summary>
        public Task<ManagementTahlilForooshKhalesDTO> ReturnTahlilForooshKhales(ResultModel<ManagementTahlilForooshKhalesDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementTahlilForooshKhalesDTO() { ManagementTahlilForooshKhales = await ReturnView<ManagementTahlilForooshKhales>("Hamrah.View_TahlilForooshKhales", mf) });

        /// <summary>
        /// Net purchases are the counterpart of the net sales: they read the net purchase view.
        /// </summary>
        public Task<ManagementTahlilKharidKhalesDTO> ReturnTahlilKharidKhales(ResultModel<ManagementTahlilKharidKhalesDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementTahlilKharidKhalesDTO() { ManagementTahlilKharidKhales = await ReturnView<ManagementTahlilKharidKhales>("Hamrah.View_NetBuyItemsDetail", mf) });

        /// <summary>
        /// Calls the function directly rather than through MakeWhere. A null filter set sends
        /// LineId 0 and null dates, and no list, price or flag filter applies.
        /// </summary>
        public Task<ManagementSoodDTO> ReturnSood(ResultModel<ManagementSoodDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementSoodDTO()
            {
                ManagementSood = await ToolBox.RunTask<ManagementSood>("select * from Hamrah.Udf_Report_Profit(@LineId, @FromDate, @ToDate)", new List<SqlParameter>()
                {
                    new SqlParameter("@LineId", mf?.LineID ?? 0),
                    new SqlParameter("@FromDate", (object)mf?.FromDate ?? DBNull.Value),
                    new SqlParameter("@ToDate", (object)mf?.ToDate ?? DBNull.Value)
                })
            });

        public Task<ManagementNaghdinegiDTO> ReturnNaghdinegi(ResultModel<ManagementNaghdinegiDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementNaghdinegiDTO()
            {
                ManagementNaghdinegi = await ToolBox.RunTask<ManagementNaghdinegi>(@"select
  LiquidityChestRemain        as 'Sandogh'
, LiquidityReceivedChequesSum as 'CheckDaryafti'
, LiquidityPaymentChequesSum  as 'CheckPardakhti'
, LiquidityBanksRemain        as 'Bank'
, LiquidityBedMoeensSum       as 'Bedehkar'
, LiquidityBesMoeensSum       as 'Bestankar'
, LiquidityBedVisitorsSum     as 'VisitorsBedehkar'
, LiquidityBesVisitorsSum     as 'VisitorsBestankar'
, LiquidityBedWorkersSum      as 'WorkBedehkar'
, LiquidityBesWorkersSum      as 'WorkBestankar'
, LiquidityStoresSum          as 'Anbar'
, LiquidityDarayi             as 'Darai'
, LiquidityTotal              as 'SumAll'
from Hamrah.Udf_Report_Liquidity(@BlackList)", new List<SqlParameter>() { new SqlParameter("@BlackList", false) })
            });

        /// <summary>
        /// Returned goods, read from the returns view that RunUpdateQuery rewrites; FactorDate
        /// bounds the sale's date instead of the return's.
        /// </summary>
        public Task<ManagementTFBAEDTO> ReturnTFBAE(ResultModel<ManagementTFBAEDTO> resultModel, ManagementFilters mf)
            => Return(resultModel, async () => new ManagementTFBAEDTO()
            {
                ManagementTFBAE = await ReturnView<ManagementTFBAE>(@"(select
  shfac            as 'FactorId'
, sh_back_sanad    as 'ReturnId'
, act_date         as 'Date'
, date_forosh      as 'FactorDate'
, Type_bargashti   as 'ReturnType'
, shmo             as 'CustomerId'
, moshtari         as 'CustomerName'
, CusGroupRDF      as 'CustomerGroupId'
, vis_rdf          as 'VisitorId'
, VisName          as 'VisitorName'
, shka             as 'ProductId'
, naka             as 'ProductName'
, group_rdf        as 'ProductGroupId'
, mohvah           as 'ContentNumber'
, tedvah           as 'UnitsNumber'
, tedjoz           as 'ItemsNumber'
, vahprice         as 'UnitsPrice'
, jozprice         as 'ItemsPrice'
, kol_price        as 'Sum'
, kol_price_tafif  as 'TotalSum'
, rdf_anbar        as 'StoreId'
, RDF_masir        as 'RouteId'
, rdf_driver       as 'DriverId'
, rdf_mamorp       as 'DistributorId'
, UserID           as 'UserId'
, [user]           as 'UserName'
, sysid            as 'LineId'
from dbo.VWRizAghlamBargashti) as Bargashti", mf, mf?.FactorDate == true ? "FactorDate" : "Date")
            });

        /// <summary>
        /// Runs one report; on error the message is set and the exception goes on to the
        /// controller.
        /// </summary>
        private static async Task<T> Return<T>(ResultModel<T> resultModel, Func<Task<T>> Report) where T : new()
        {
            // The report runs inside the try, so a failure in any of its queries, or while its DTO
            // is being built, sets the message before the caller sees the exception.
            try
            {
                return await Report();
            }
            catch (Exception ex)
            {
                // A fixed Persian message for the client. BaseController.DetailedException, when
                // given this envelope, adds the exception's details and keeps this message.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                throw ex;
            }
        }

        private static List<SqlParameter> LineParameter(int? LineID)
            => new List<SqlParameter>() { new SqlParameter("@LineId", (object)LineID ?? DBNull.Value) };

        /// <summary>
        /// View may be a view name or a parenthesised subquery with an alias, as ReturnTFBAE
        /// passes. DateColumn names the column that FromDate and ToDate compare, and null turns
        /// those filters off.
        /// </summary>
        private static Task<List<T>> ReturnView<T>(string View, ManagementFilters mf, string DateColumn = "Date")
        {
            var Parameters = new List<SqlParameter>();
            // The where clause is built first so that its parameters fill the list that goes with
            // the query.
            var Where = MakeWhere<T>(mf, Parameters, DateColumn);
            return ToolBox.RunTask<T>("select * from " + View + Where, Parameters);
        }

        /// <summary>
        /// Narrows a report by each filter whose column the report's row class has (its members are
        /// the view's columns). A null or empty list, an empty date and a zero number leave their
        /// column free; a LineID of 1 or less means every line. Every value is a parameter.
        /// </summary>
        private static string MakeWhere<T>(ManagementFilters mf, List<SqlParameter> Parameters, string DateColumn = "Date", string GoodsColumn = "ProductId")
        {
            // A null filter set becomes a new one, so the checks below read its default values.
            mf ??= new ManagementFilters();
            // Maps each public property name to its type. The names are compared case-sensitively,
            // so a member named LineID does not match LineId.
            var Columns = typeof(T).GetProperties().ToDictionary(p => p.Name, p => p.PropertyType);
            var Where = new List<string>();

            // Returns the first of the given names that the row class has, or null, so an earlier
            // name wins; for example, the distributor filter falls through DistributorId to
            // MamoorPakhshId.
            string Column(string[] Names) => Names.FirstOrDefault(Columns.ContainsKey);
            // ToolBox.InQuery builds the IN condition over the column and adds its values to
            // Parameters.
            void In(List<int> Values, params string[] Names)
            {
                var column = Column(Names);
                if (column != null && Values != null && Values.Count > 0)
                    Where.Add(ToolBox.InQuery(column, Values, Parameters));
            }
            // IsSet is worked out by the caller from the filter's value, so each call decides what
            // counts as unset.
            void Compare(bool IsSet, object Value, string Operator, params string[] Names)
            {
                var column = Column(Names);
                if (column != null && IsSet)
                    Where.Add(column + " " + Operator + " " + ToolBox.AddParameter(Value, Parameters));
            }

            // The line check runs only for an int member named LineId. A LineID of 0 or 1 adds
            // nothing; a LineID of 5 adds LineId = the parameter holding 5.
            if (Columns.TryGetValue("LineId", out var LineType) && LineType == typeof(int))
                Compare(mf.LineID > 1, mf.LineID, "=", "LineId");
            // Skipped when the caller passes a null date column; otherwise FromDate and ToDate
            // bound that column, which may be Date or FactorDate.
            if (DateColumn != null)
            {
                // Persian dates as yyyy/mm/dd strings compare in date order.
                Compare(!string.IsNullOrEmpty(mf.FromDate), mf.FromDate, ">=", DateColumn);
                Compare(!string.IsNullOrEmpty(mf.ToDate), mf.ToDate, "<=", DateColumn);
            }
            // Cheque payment or receipt dates bound PayDate, or ReceiveDate when the row class has
            // no PayDate.
            Compare(!string.IsNullOrEmpty(mf.ChequePayRecFromDate), mf.ChequePayRecFromDate, ">=", "PayDate", "ReceiveDate");
            Compare(!string.IsNullOrEmpty(mf.ChequePayRecToDate), mf.ChequePayRecToDate, "<=", "PayDate", "ReceiveDate");
            Compare(!string.IsNullOrEmpty(mf.ChequeSarFromDate), mf.ChequeSarFromDate, ">=", "DueDate");
            Compare(!string.IsNullOrEmpty(mf.ChequeSarToDate), mf.ChequeSarToDate, "<=", "DueDate");

            // Only the first of these that the row class has is compared. ManagementPaymentList
            // has both TotalPrice and ChequePrice, so FromPrice 1000 and ToPrice 5000 give
            // TotalPrice >= 1000 and TotalPrice <= 5000.
            var PriceColumns = new[] { "FactorTotal", "PreInvoiceTotal", "TotalPrice", "ChequePrice", "BedPrice", "BesPrice", "TotalSum", "FinalNetPrice", "KolPriceAfterTakhfif", "CustActTotalPrice" };
            // A zero bound counts as unset, so FromPrice 0 with ToPrice 5000 sets only the upper
            // limit.
            Compare(mf.FromPrice != 0, mf.FromPrice, ">=", PriceColumns);
            Compare(mf.ToPrice != 0, mf.ToPrice, "<=", PriceColumns);
            Compare(mf.Status != 0, mf.Status, "=", "FactorStatus");
            // 1 asks for receipts with that part, any other non-zero value for those without it.
            Compare(mf.IsPos != 0, mf.IsPos == 1, "=", "HasPOS");
            Compare(mf.IsCheque != 0, mf.IsCheque == 1, "=", "HasCheque");
            Compare(mf.IsHavale != 0, mf.IsHavale == 1, "=", "HasRemittance");
            Compare(mf.IsNaghd != 0, mf.IsNaghd == 1, "=", "HasCash");
            // The stock report's reorder point: true keeps the rows whose point is reached.
            Compare(mf.ReOPoint, true, "=", "OrderPointReached");

            // Each list filter names its column, sometimes followed by other names in order of
            // preference; a row class with none of them is not narrowed by that list.
            In(mf.VisitorList, "VisitorId");
            In(mf.DriverList, "DriverId");
            In(mf.MamoorPakhshList, "DistributorId", "MamoorPakhshId");
            In(mf.MamoorMotalebatList, "MamoorMotalebatId");
            In(mf.UserList, "UserId");
            In(mf.CustomerGroupList, "CustomerGroupId");
            In(mf.CustomerList, "CustomerId");
            In(mf.GoodsGroupList, "ProductGroupId", "GoodsGroupId");
            // GoodsColumn is ProductId unless ReturnPage passes another name, as the product list
            // does with Row.
            In(mf.GoodsList, GoodsColumn, "GoodsId");
            In(mf.ProvinceList, "ProvinceId");
            In(mf.CityList, "CityId");
            In(mf.RegionList, "RegionId");
            In(mf.MasirList, "RouteId");
            // The store list takes StoreId, then InventoryId, then StockId, whichever the row
            // class has first.
            In(mf.InventoryList, "StoreId", "InventoryId", "StockId");
            In(mf.BankHesabList, "AccountId");

            // The conditions are joined with and; with no conditions the empty string leaves the
            // view unfiltered.
            return Where.Count == 0 ? "" : " where " + string.Join(" and ", Where);
        }

        /// <summary>
        /// One page of a view and its paging data. Page 0 is read as the first page; pages hold
        /// ServiceSettingsService.PageSize rows. LineCondition replaces the LineId column for a
        /// view that has none, GoodsColumn the ProductId column.
        /// </summary>
        private static async Task<(List<T> Rows, Metadata MetadataInfo)> ReturnPage<T>(string View, ManagementFilters mf, int Page, string OrderBy, string LineCondition = null, string GoodsColumn = "ProductId")
        {
            // Each query gets its own parameters, as a parameter belongs to one command.
            string Where(List<SqlParameter> Parameters)
            {
                // Both queries rebuild the same where clause from the same filters, so the count
                // and the page agree.
                var where = MakeWhere<T>(mf, Parameters, "Date", GoodsColumn);
                // mf?.LineID > 1 is false when mf is null, so no line condition is added in that
                // case; as in MakeWhere, a LineID of 1 or less means every line.
                if (LineCondition == null || !(mf?.LineID > 1))
                    return where;
                // The condition text refers to @LineId by that fixed name, so the parameter is
                // added under it.
                Parameters.Add(new SqlParameter("@LineId", mf.LineID));
                return where + (where == "" ? " where " : " and ") + LineCondition;
            }

            var CountParameters = new List<SqlParameter>();
            // count(*) always returns one row, which is read through keyID's ID property.
            var TotalCount = (await ToolBox.RunTask<ToolBox.keyID<int>>("select count(*) as ID from Hamrah." + View + Where(CountParameters), CountParameters)).First().ID;
            // TotalPages rounds up: 45 rows at a page size of 20 give (45 + 19) / 20 = 3 pages,
            // and 0 rows give 0 pages.
            var MetadataInfo = new Metadata()
            {
                CurrentPage = Math.Max(Page, 1),
                PageSize = ServiceSettingsService.PageSize,
                TotalCount = TotalCount,
                TotalPages = (TotalCount + ServiceSettingsService.PageSize - 1) / ServiceSettingsService.PageSize
            };

            var Parameters = new List<SqlParameter>();
            // @Skip and @Take are added after the where clause's parameters. OFFSET and FETCH need
            // the ORDER BY, which the caller supplies.
            var Query = "select * from Hamrah." + View + Where(Parameters) + " order by " + OrderBy + " offset @Skip rows fetch next @Take rows only";
            // Page 3 at a page size of 20 skips 40 rows and takes the next 20; through
            // CurrentPage, a Page of 0 or less is treated as page 1.
            Parameters.Add(new SqlParameter("@Skip", (MetadataInfo.CurrentPage - 1) * MetadataInfo.PageSize));
            Parameters.Add(new SqlParameter("@Take", MetadataInfo.PageSize));
            var Rows = await ToolBox.RunTask<T>(Query, Parameters);
            return (Rows, MetadataInfo);
        }
    }
}

/*
 * Declares the reporting reads behind a management dashboard and its detail views. Apart from the
 * dashboard itself, which takes only an optional LineID, every member takes a shared
 * ManagementFilters object, so adding a field there widens what all those reports can receive.
 * Each call fills the passed ResultModel and returns its DTO asynchronously. ReturnCustomerList
 * and ReturnProductList also take a Page to select one slice of rows.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IManagementService
    {
        /// <summary>
        /// LineID is nullable, so callers may omit a line; what a null value selects is decided by
        /// the implementation.
        /// </summary>
        Task<ManagementDashboardDTO> ReturnManagementDashboard(int? LineID, ResultModel<ManagementDashboardDTO> resultModel);
        Task<ManagementBedehkaranGhadimiDTO> ReturnBedehkaranGhadimi(ResultModel<ManagementBedehkaranGhadimiDTO> resultModel, ManagementFilters mf);
        Task<ManagementBestankaranGhadimiDTO> ReturnBestankaranGhadimi(ResultModel<ManagementBestankaranGhadimiDTO> resultModel, ManagementFilters mf);
        Task<ManagementComissionDTO> ReturnComission(ResultModel<ManagementComissionDTO> resultModel, ManagementFilters mf);
        /// <summary>
        /// Parameter order differs from ICustomerService: the ResultModel comes first and Page
        /// comes last.
        /// </summary>
        Task<ManagementCustomersListDTO> ReturnCustomerList(ResultModel<ManagementCustomersListDTO> resultModel, ManagementFilters mf, int Page);
        Task<ManagementFactorsListSeederDTO> ReturnFactorsListSeeder(ResultModel<ManagementFactorsListSeederDTO> resultModel, ManagementFilters mf);
        /// <summary>
        /// Offline and online locations are separate calls with distinct DTOs, matching the two
        /// location endpoints of the tablet visitor controller.
        /// </summary>
        Task<ManagementLocationOfflineDTO> ReturnLocationOffline(ResultModel<ManagementLocationOfflineDTO> resultModel, ManagementFilters mf);
        Task<ManagementLocationOnlineDTO> ReturnLocationOnline(ResultModel<ManagementLocationOnlineDTO> resultModel, ManagementFilters mf);
        Task<ManagementCustActReturnDetailDTO> ReturnCustActReturnDetail(ResultModel<ManagementCustActReturnDetailDTO> resultModel, ManagementFilters mf);
        Task<ManagementCustActSellDetailDTO> ReturnCustActSellDetail(ResultModel<ManagementCustActSellDetailDTO> resultModel, ManagementFilters mf);
        Task<ManagementNetBuyItemsDetailDTO> ReturnNetBuyItemsDetail(ResultModel<ManagementNetBuyItemsDetailDTO> resultModel, ManagementFilters mf);
        Task<ManagementNetSaleItemsDetailDTO> ReturnNetSaleItemsDetail(ResultModel<ManagementNetSaleItemsDetailDTO> resultModel, ManagementFilters mf);
        Task<ManagementPaymentChequeDTO> ReturnPaymentCheque(ResultModel<ManagementPaymentChequeDTO> resultModel, ManagementFilters mf);
        Task<ManagementPaymentListDTO> ReturnPaymentList(ResultModel<ManagementPaymentListDTO> resultModel, ManagementFilters mf);
        Task<ManagementPreInvoiceListDTO> ReturnPreInvoiceList(ResultModel<ManagementPreInvoiceListDTO> resultModel, ManagementFilters mf);
        Task<ManagementProductListDTO> ReturnProductList(ResultModel<ManagementProductListDTO> resultModel, ManagementFilters mf, int Page);
        Task<ManagementReceivedChequeDTO> ReturnReceivedCheque(ResultModel<ManagementReceivedChequeDTO> resultModel, ManagementFilters mf);
        Task<ManagementReceivedListDTO> ReturnReceivedList(ResultModel<ManagementReceivedListDTO> resultModel, ManagementFilters mf);
        Task<ManagementVisitorsSaleDTO> ReturnVisitorsSale(ResultModel<ManagementVisitorsSaleDTO> resultModel, ManagementFilters mf);
        Task<ManagementTahlilForooshKhalesDTO> ReturnTahlilForooshKhales(ResultModel<ManagementTahlilForooshKhalesDTO> resultModel, ManagementFilters mf);
        Task<ManagementTahlilKharidKhalesDTO> ReturnTahlilKharidKhales(ResultModel<ManagementTahlilKharidKhalesDTO> resultModel, ManagementFilters mf);
        Task<ManagementSoodDTO> ReturnSood(ResultModel<ManagementSoodDTO> resultModel, ManagementFilters mf);
        Task<ManagementNaghdinegiDTO> ReturnNaghdinegi(ResultModel<ManagementNaghdinegiDTO> resultModel, ManagementFilters mf);
        Task<ManagementTFBAEDTO> ReturnTFBAE(ResultModel<ManagementTFBAEDTO> resultModel, ManagementFilters mf);
    }
}

/*
 * Declares factor operations for a visitor: adding, reading single factors, listing unpaid ones
 * and filtering by date and line or by product and customer. Every member takes a visitor ID and a
 * ResultModel that the implementation fills alongside the returned payload.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IFactorService
    {
        /// <summary>
        /// Returns a list of FactorDTO rather than one item, so callers should not assume a single
        /// record comes back.
        /// </summary>
        Task<List<FactorDTO>> AddFactor(int VisitorID, ResultModel<List<FactorDTO>> resultModel, FactorDetails FactorDetails, string VisitorName, string VisitGUID);
        Task<visitDetails> GetFactor(int VisitorID, ResultModel<visitDetails> resultModel);
        Task<SailFactInfoDTO> GetFactorInfo(int VisitorID, long FactorId, ResultModel<SailFactInfoDTO> resultModel);
        Task<SailFactInfoDTO> GetFactorInfoMojavezKhoroj(int VisitorID, long FactorId, ResultModel<SailFactInfoDTO> resultModel);
        Task<List<NotPaidSailFactsDTO>> GetNotPaidFactors(int VisitorID, long CustomerID, int LineID, ResultModel<List<NotPaidSailFactsDTO>> resultModel);
        Task<ListFactorsDTO> GetFactorInfoForDriver(int VisitorID, DateAndLineFilter filter, ResultModel<ListFactorsDTO> resultModel);
        Task<ListFactorsDTO> GetFactorInfoByKalaAndCustomer(int VisitorID, ProductAndCustomerFilter filter, ResultModel<ListFactorsDTO> resultModel);
    }
}

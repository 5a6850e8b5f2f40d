/*
 * Declares customer lookups and updates, most of them keyed by a visitor ID. Most members are
 * asynchronous, fill the ResultModel they receive and also return the payload. AddTabletCustomer
 * and EditCustomerLocation instead run synchronously and return a ResultModel<bool>.
 */
using ZenneVan.Helper;
using ZenneVan.Models;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface ICustomerService
    {
        Task<CustomerGroupsDTO> ReturnCustomerGroupInformations(int VisitorID, ResultModel<CustomerGroupsDTO> resultModel);
        /// <summary>
        /// Page selects one slice of the customer list; its starting value is set by the
        /// implementation.
        /// </summary>
        Task<CustomerDTO> ReturnCustomerInformations(int VisitorID, ResultModel<CustomerDTO> resultModel, int Page);
        Task<CustomerOneDTO> ReturnOneCustomerInformations(int VisitorID, ResultModel<CustomerOneDTO> resultModel,int Shmo);
        Task<LineCustomerDTO> ReturnLineCustomerInformations(int VisitorID, ResultModel<LineCustomerDTO> resultModel);
        Task<CustomerActDTO> ReturnCustomerActsInformations(int VisitorID, ResultModel<CustomerActDTO> resultModel, CustomerOperationsFilter filter);
        Task<CustomerActDetailDTO> ReturnCustomerActDetailsInformations(int VisitorID, ResultModel<CustomerActDetailDTO> resultModel, int rowID);
        /// <summary>
        /// Unlike the Task-returning members, this returns a ResultModel&lt;bool&gt; rather than a
        /// separate payload, so callers read success from the returned model.
        /// </summary>
        ResultModel<bool> AddTabletCustomer(TabletCustomerDTO Result, int VisitorID, ResultModel<bool> resultModel);
        ResultModel<bool> EditCustomerLocation(EditCustomerDTO Result, int VisitorID, ResultModel<bool> resultModel);
        Task<List<GetCheckDarJaryanDTO>> GetCheckDarJaryan(ResultModel<List<GetCheckDarJaryanDTO>> ResultModel);
        Task<MasirDTO> GetMasirs(ResultModel<MasirDTO> ResultModel);
        Task<InfoForRassDTO> GetInfoForRass(int VisitorID, LineAndCustomerFilter filter, ResultModel<InfoForRassDTO> ResultModel);
        Task<List<SailFactorNotTasviesDTO>> GetFactorNotTasve(int VisitorID, LineAndCustomerFilter filter, ResultModel<List<SailFactorNotTasviesDTO>> ResultModel);
        /// <summary>
        /// CustomerID and GoodsID are long while LineID is int, so values must not be narrowed when
        /// passed through.
        /// </summary>
        Task<LastGoodsToCustomerDTO> GetLastGoodsToCustomer(int VisitorID, int LineID, long CustomerID, long GoodsID, ResultModel<LastGoodsToCustomerDTO> ResultModel);
        Task<CustomerManWithCheckSayadiDTO> ReturnCustomerManDetailsWithCheckSayadi(int Shmo, ResultModel<CustomerManWithCheckSayadiDTO> ResultModel);
        Task<BAFOBAM_DTO> GetBAFOBAM(int ActID, int Ghno, ResultModel<BAFOBAM_DTO> ResultModel);
    }
}

using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    /// <summary>
    /// Each lookup is keyed by VisitorID and also reports through the supplied ResultModel.
    /// </summary>
    public interface IVisitorService
    {
        Task<VisitorDTO> ReturnVisitors(int VisitorID, ResultModel<VisitorDTO> resultModel);


        /// <summary>
        /// get Visitor Online Location
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<VisitorOnlieLocationDTO> ReturnVisitorOnlineLocation(int VisitorID, ResultModel<VisitorOnlieLocationDTO> resultModel);


        /// <summary>
        /// get Visitor Offline Location
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="Date"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<VisitorOfflinLocationDTO> ReturnVisitorOfflineLocation(int VisitorID, string Date, ResultModel<VisitorOfflinLocationDTO> resultModel);
    }
}

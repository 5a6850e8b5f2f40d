using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    /// <summary>
    /// A batch of tablet entries is checked in one call, tied to the device's CPUID, and the
    /// matching TabletLocationConfirmIDs come back as a list.
    /// </summary>
    public interface ITabletService
    {
        /// <summary>
        /// Get User Location
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="TabletDTOList"></param>
        /// <param name="CPUID"></param>
        /// <param name="ResultModel"></param>
        /// <returns></returns>
        Task<List<TabletLocationConfirmIDs>> GetUserLocation(int VisitorID, TabletDTOList TabletDTOList,string CPUID, ResultModel<List<TabletLocationConfirmIDs>> ResultModel);
    }
}

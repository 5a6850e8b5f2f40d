/*
 * Declares product-key operations for a device: listing available codes by CPU ID, checking one
 * key's status and writing a changed status back.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Entities;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IDeviceService
    {
        Task<List<AvailableCode>> ReturnAvailableCodes(string cpuId, ResultModel<List<AvailableCode>> resultModel);
        Task<bool> UpdateStatusProductKey(AvailableCode availableCode, ResultModel<bool> resultModel);
        Task<AvailableCode> StatusAvailableCodes(string ProductKey, ResultModel<AvailableCode> resultModel);
    }
}

/*
 * Declares two per-visitor reads, general information and device settings, each filling the
 * supplied ResultModel and returning its DTO.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IGeneralInfoService
    {
        Task<GeneralInfoDTO> ReturnGeneralInformations(int VisitorID, ResultModel<GeneralInfoDTO> resultModel);
        Task<DeviceSettingInfoDTO> ReturnDeviceSetting(int VisitorID, ResultModel<DeviceSettingInfoDTO> resultModel);
    }
}

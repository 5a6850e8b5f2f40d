/*
 * Declares one lookup that returns an overal_setting row and reports status through a
 * ResultModel<bool>.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Entities;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IOveralSettingService
    {
        Task<overal_setting> GetAdminCode(ResultModel<bool> resultModel);
    }
}

/*
 * Loads the single overal_setting row with id 69 and returns it as an entity. Failures are
 * reported through the result model and then rethrown.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Entities;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public class OveralSettingService : IOveralSettingService
    {
        public async Task<overal_setting> GetAdminCode(ResultModel<bool> resultModel)
        {
            string sqlQuery = $"select * from overal_setting where id = 69";
            try
            {
                return (await ToolBox.RunTask<overal_setting>(sqlQuery)).First();
            }
            catch (Exception ex)
            {
                // Unlike ReturnLines, resultModel is not null-checked here, so it must be
                // supplied. First throws when no row matches, which also lands here.
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                throw ex;
            }
        }
    }
}

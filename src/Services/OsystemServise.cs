/*
 * Looks up production lines: ReturnLines finds the active lines assigned to a user, and
 * ReturnLineName finds the name of one line id. Each builds SQL text and runs it through the
 * ToolBox helpers. ReturnLines also reports an empty result or a failure through an optional
 * result model.
 */
using ZenneVan.Helper;
using ZenneVan.Models;
using ZenneVan.Models.Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public class OsystemServise : IOsystemServise
    {
        public async Task<List<Line>> ReturnLines(UserSelect user, ResultModel<List<Line>> resultModel)
        {
            // The user's LinesList is '-'-separated; for example, "3-7" becomes "3,7," before it
            // is passed to splitstring. Only osystems rows with Active = 1 are kept.
            string sqlQuery = $@"select rdf_system as 'LineId' , name_System as 'LineName' from osystems 
where rdf_system in (select ID from splitstring((select REPLACE(LinesList, '-', ',') + ',' from Hamrah.DeviceSettings where VisitorId = {user.UserId}))) and Active = 1";

            try
            {
                List<Line> model = await ToolBox.RunTask<Line>(sqlQuery);

                // اگر مدل فاقد رکورد باشد یعنی کاربر فاقد خط است
                if (model == null || !model.Any())
                {
                    // The result model is optional; when it is null, the list is still returned
                    // with no status report.
                    if (resultModel != null)
                    {
                        resultModel.Status = false;
                        resultModel.Message = "لايني به كاربر اختصاص داده نشده";
                    }
                }

                // Status is set to false only when no lines are found; otherwise it is left as the
                // caller set it.
                return model;
            }
            catch (Exception ex)
            {
                // Only Message is set before rethrowing, so the caller gets both the text and the
                // exception.
                if (resultModel != null)
                    resultModel.Message = "خطا در بازيابي اطلاعات از سرور";

                throw ex;
            }
        }

        public static async Task<string> ReturnLineName(int lineID)
        {
            string sqlQuery = $"select name_System as 'LineName' from osystems where rdf_system = {lineID}";
            try
            {
                return ToolBox.RunTaskExecuteScalar<string>(sqlQuery).Result;

            }
            catch (Exception)
            {
                // Any exception becomes an empty string, so callers cannot tell a failed lookup
                // from an empty name.
                return string.Empty;
            }
        }
    }
}

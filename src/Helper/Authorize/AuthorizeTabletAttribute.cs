/*
 * Authorization filter for tablet endpoints that reads what JwtMiddleware put into
 * HttpContext.Items. It answers 401 when no user was attached. It answers 500 when the token's
 * CpuId has no device row with Status 1. It answers 426 when a nonempty CurrentOnlineVersion
 * differs from the service's AndroidVersion. Otherwise Result stays unset and the action runs.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using ZenneVan.Services;

namespace ZenneVan.Helper.Authorize
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
    public class AuthorizeTabletAttribute : Attribute , IAuthorizationFilter
    {
        /// <summary>
        /// Static, so it is shared by all requests; an empty value turns the version check off.
        /// </summary>
        public static string CurrentOnlineVersion = string.Empty;
        public void OnAuthorization(AuthorizationFilterContext context)
        {
            // Runs before any check, so it also runs for requests that are then rejected.
            ServiceSettingsService.RunUpdateQuery();

            var user = context.HttpContext.Items["User"];
            if (user == null)
            {
                context.Result = new JsonResult(new { message = "Unauthorized" }) { StatusCode = 401 };
                return;
            }

            // A missing CpuId becomes an empty string, which the CPUID <> '' condition never
            // matches, so such a request gets the 500 reply.
            var QueryCheckDevice = string.Format("select CPUID from Hamrah.Device where CPUID = '{0}' and CPUID <> '' and CPUID is not null and [Status] = 1", (context.HttpContext.Items["CpuId"] ?? "").ToString().Replace("'", "''"));

            var CurrentCpuId = ToolBox.RunTaskExecuteScalar<string>(QueryCheckDevice).Result;

            if (string.IsNullOrWhiteSpace(CurrentCpuId))
            {
                context.Result = new JsonResult(new { Result = (object)null, IsSuccess = false, Exception = new { Code = 500, Message = "خطا در ارتباط با سرور" }, Message = "خطا سمت سرور" }) { StatusCode = 500 };
                return;
            }

            if (!string.IsNullOrWhiteSpace(CurrentOnlineVersion) && CurrentOnlineVersion != ServiceSettingsService.AndroidVersion)
            {
                context.Result = new JsonResult(new { Result = (object)null, IsSuccess = false, Exception = new { Code = 426, Message = "ورژن نرم افزار همراهان با سرويس برابر نيست ! سرويس در حال بروزرساني مي باشد" }, Message = "ورژن نرم افزار همراهان با سرويس برابر نيست ! سرويس در حال بروزرساني مي باشد" }) { StatusCode = 426 };
                return;
            }
        }
    }
}

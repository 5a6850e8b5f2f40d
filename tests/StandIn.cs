using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using Xunit;
using ZenneVan.Helper;
using ZenneVan.Helper.Authorize;
using ZenneVan.Models;
using ZenneVan.Services;

// Startup's settings are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenneVan.Tests
{
    /// <summary>
    /// A test's own database on the SQL Server stand-in, with the Hamrah views installed.
    /// </summary>
    public class StandIn
    {
        public readonly string Folder = Directory.CreateTempSubdirectory("zennevan").FullName;

        public StandIn()
        {
            Startup.Server = "localhost";
            Startup.DataBaseName = Path.Combine(Folder, "ZenneVan");
            ServiceSettingsService.BasePath = Folder;
            ServiceSettingsService.RunUpdateQuery();
        }

        public const string Secret = "a test secret of thirty-two characters or more";

        public static readonly IUserService Users = new UserService(Options.Create(new AppSettings() { Secret = Secret }));

        public static void Run(string Query) => Assert.True(ToolBox.RunTaskExecuteNonQuery(Query, 0, false).Result);

        /// <summary>
        /// Inserts one row into a stand-in table, with 0 in every column that Values does not name.
        /// </summary>
        public static void Insert(string Table, object Values)
        {
            var given = Values.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(Values), StringComparer.OrdinalIgnoreCase);
            var columns = ToolBox.RunTask<ToolBox.keyID<string>>("select name as ID from pragma_table_info('" + Table + "')").Result.Select(c => c.ID).ToList();
            string Literal(string column) => given.TryGetValue(column, out var value)
                ? value is string text ? "'" + text.Replace("'", "''") + "'" : value == null ? "null" : Convert.ToString(value, CultureInfo.InvariantCulture)
                : "0";
            Run("insert into " + Table + " (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") values (" + string.Join(", ", columns.Select(Literal)) + ")");
        }

        /// <summary>
        /// The controller with the user set as JwtMiddleware sets it, behind the licence check.
        /// </summary>
        public static T As<T>(T controller, int UserId) where T : ControllerBase
        {
            var context = new DefaultHttpContext();
            context.Items["User"] = new UserSelect() { UserId = UserId, UserFulName = "Ali", UserName = "ali" };
            controller.ControllerContext = new ControllerContext() { HttpContext = context };
            return controller;
        }

        public static ResultModel<T> Envelope<T>(IActionResult result) where T : new()
            => Assert.IsType<ResultModel<T>>(Assert.IsType<OkObjectResult>(result).Value);
    }
}

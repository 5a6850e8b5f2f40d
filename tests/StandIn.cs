using System.IO;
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

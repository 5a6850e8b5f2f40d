/*
 * Hosts the program in memory with WebApplicationFactory and sends real HTTP requests through its
 * pipeline. The Db field is created before the constructor, so Startup.DataBaseName already names
 * this test's database when it is passed in as the connection setting, together with
 * StandIn.Secret as the signing secret. The constructor then seeds one active and one inactive
 * visitor. Login posts credentials from a fixed CPU id, requires HTTP 200, and returns the JSON
 * envelope, so refusals appear in its status and message fields. Dispose shuts the host down after
 * each test.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json.Linq;
using Xunit;
using ZenneVan.Controllers;

namespace ZenneVan.Tests
{
    /// <summary>
    /// Over HTTP, through the program's own pipeline, on the test's stand-in database.
    /// </summary>
    public class TabletTests : IDisposable
    {
        readonly StandIn Db = new StandIn();
        readonly WebApplicationFactory<Program> App;
        readonly HttpClient Client;

        public TabletTests()
        {
            // The in-memory values override the program's configuration, so the host and the
            // direct StandIn calls use the same database and secret.
            App = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureAppConfiguration((_, config) =>
                config.AddInMemoryCollection(new Dictionary<string, string>()
                {
                    ["ConnectionStrings:DataBaseName"] = Startup.DataBaseName,
                    ["AppSettings:Secret"] = StandIn.Secret
                })));
            Client = App.CreateClient();
            // Visitor 5 is active ('t') and 6 is inactive ('f'); both use password 'pass'.
            StandIn.Run("insert into visitors (vis_rdf, vis_name, active, Username, Password) values (5, 'Ali', 't', 'ali', 'pass'), (6, 'Hadi', 'f', 'hadi', 'pass')");
        }

        public void Dispose() => App.Dispose();

        JObject Login(string UserName, string Password)
        {
            // Every login uses CPU-1, and no test activates that device. Even correct credentials
            // of the active visitor are therefore refused with the device message.
            var response = Client.PostAsJsonAsync("/Tablet/authenticate", new { UserName, UserPassword = Password, cpuId = "CPU-1", VersionCode = "1.9.0" }).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void Authenticate_RefusesAWrongPassword()
        {
            var model = Login("ali", "wrong");

            Assert.False((bool)model["status"]);
            Assert.Equal(JTokenType.Null, model["result"].Type);
        }

        [Fact]
        public void Authenticate_RefusesAnInactiveVisitorWithItsMessage()
        {
            var model = Login("hadi", "pass");

            Assert.False((bool)model["status"]);
            Assert.Equal("كاربر غير فعال ميباشد", (string)model["message"]);
        }

        [Fact]
        public void Authenticate_RefusesADeviceThatIsNotActivated()
        {
            var model = Login("ali", "pass");

            Assert.False((bool)model["status"]);
            Assert.Equal("دستگاه فعال سازي نشده", (string)model["message"]);
        }

        [Fact]
        public void AuthorizeTablet_RefusesNoTokenAndADeviceNotInHamrahDevice()
        {
            // A request without a token is answered with 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Client.PostAsync("/Visitor/getVisitors", null).Result.StatusCode);

            // The token is signed with the same secret and names user 5, so it is accepted as a
            // token. Its CPU-1 device is not registered, so the request ends in 500, with the
            // error text under exception.message.
            var key = new SymmetricSecurityKey(Encoding.ASCII.GetBytes(StandIn.Secret));
            var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
                claims: new[] { new Claim("UserId", "5"), new Claim("CpuId", "CPU-1") },
                expires: DateTime.UtcNow.AddHours(1),
                signingCredentials: new SigningCredentials(key, SecurityAlgorithms.HmacSha256Signature)));
            var request = new HttpRequestMessage(HttpMethod.Post, "/Visitor/getVisitors");
            request.Headers.Add("Authorization", "Bearer " + token);
            var response = Client.SendAsync(request).Result;

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("خطا در ارتباط با سرور", (string)JObject.Parse(response.Content.ReadAsStringAsync().Result)["exception"]["message"]);
        }

        [Fact]
        public void Swagger_ServesTheActionsAndTheUI()
        {
            var json = Client.GetStringAsync("/swagger/v1/swagger.json").Result;

            // Each path is matched with its surrounding quotes, so a longer path that merely
            // starts with it does not count.
            foreach (var path in new[] { "/Tablet/authenticate", "/Tablet/echo", "/Demo/sendEmail", "/Visitor/getVisitors", "/Management/getTFBAE" })
                Assert.Contains("\"" + path + "\"", json);
            Assert.Equal(HttpStatusCode.OK, Client.GetAsync("/swagger/index.html").Result.StatusCode);
        }

        [Fact]
        public void Echo_GivesTheUsersNameAndId()
        {
            // StandIn.As puts user 5 into HttpContext.Items as the middleware would. Echo joins
            // the full name and the id with two spaces, a dash and two spaces.
            var result = StandIn.As(new TabletController(StandIn.Users), 5).Echo().Result;

            Assert.Equal("Ali  -  5", Assert.IsType<OkObjectResult>(result).Value);
        }
    }
}

/*
 * Authenticates a visitor and issues a JWT, and resolves users by id or from the request context.
 * Authenticate runs in a fixed order: credential lookup, active check, device registration check,
 * token creation, then loading device settings, roles, global settings and lines, and caching them
 * through LocalDataBase before building the response. Every failure returns null. The
 * inactive-user and unregistered-device cases also set res.Message, while wrong credentials leave
 * it untouched. The signing secret comes from AppSettings through IOptions.
 */
using ZenneVan.Helper;
using ZenneVan.Helper.Authorize;
using ZenneVan.Models;
using ZenneVan.Models.Data;
using ZenneVan.Models.Entities;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IdentityModel.Tokens.Jwt;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;

namespace ZenneVan.Services
{

    public class UserService : IUserService
    {
        private readonly AppSettings _appSettings;
        private readonly IOsystemServise _osystemServise;
        public UserService(IOptions<AppSettings> appSettings)
        {
            _appSettings = appSettings.Value;
            // The OsystemServise instance is created here and not taken from the DI container.
            _osystemServise = new OsystemServise();
        }
        public async Task<AuthenticateResponse> Authenticate(AuthenticateRequest model, ResultModel<AuthenticateResponse> res)
        {
            // Doubling single quotes keeps the input inside the SQL string literals. A null name
            // or password interpolates as empty text.
            var qry = $@"
                SELECT v.* 
                FROM visitors v 
                WHERE v.Username = '{model.UserName?.Replace("'", "''")}' 
                  AND v.Password = '{model.UserPassword?.Replace("'", "''")}'";

            var vis = await ToolBox.RunTask<Visitor>(qry);
            // If several rows match, the first one is used.
            var Visitor = vis.FirstOrDefault();
            if (Visitor == null)
            {
                return null;
            }
            // Only the exact value "t" counts as active.
            if(Visitor.active != "t")
            {
                res.Message = "كاربر غير فعال ميباشد";
                return null;
            }
            var user = new UserSelect(Visitor);
            // Returns the CPUID only when the device is registered with Status 1 and a non-empty
            // id. Otherwise the scalar is empty and login stops.
            var q = $@"
                SELECT CPUID 
                FROM Hamrah.Device 
                WHERE CPUID = '{model.cpuId?.Replace("'", "''")}' 
                  AND CPUID <> '' 
                  AND CPUID IS NOT NULL 
                  AND [Status] = 1";

            var cpuId = await ToolBox.RunTaskExecuteScalar<string>(q);
            if (string.IsNullOrWhiteSpace(cpuId))
            {
                res.Message = "دستگاه فعال سازي نشده";
                return null;
            }

            // Local time plus three days. The same value feeds both the token and the response.
            DateTime expire = DateTime.Now.AddDays(3);
            // The token is created before the settings load, so any exception in the later steps
            // discards it.
            string token = GenerateJwtToken(user, model, expire);
            // Columns that may be NULL are wrapped in ISNULL so they map to 0.
            var query = string.Format(@"
                SELECT 
                    ID, VisitorId, OwnersList, LinesList, DefaultServer, DefaultPriceGrp, VisitRangeLimit,
                    MojoodiType, PrintCount, ActsLimit, TrackingTimeDiff, TrackingDisplacementDiff, NewVis4NoLoc,
                    VisitHasLocation, DiscountApply, JozChange, SendLoc, VisitorSeeIP, HasAccessPishDaryaft,
                    HasAccessPishFactor, HasAccessRahyab, ServerNamesList, ServersList, PriceGrpType, InventoryList,
                    RoozMasir, MaxAllowedSyncDays, SelectByMasir, VisitSendTimeLimit, canChangeLoc, OutOfStockOrder,
                    ShowAllInventoriesSum, ShowAllPrice, Roll, PriceCusGroup,
                    ISNULL(DeliveryGuy, 0) AS DeliveryGuy,
                    ISNULL(AccessManager, 0) AS AccessManager,
                    MamorPakhshList, MamorMotalebatList, DriverList, TRHS,
                    ISNULL(checkCreditCustomer, 0) AS CheckCreditCustomer
                FROM Hamrah.DeviceSettings 
                WHERE VisitorId = {0}", vis.FirstOrDefault().vis_rdf);
            var devsetList = await ToolBox.RunTask<DeviceSetting>(query);
            // Single throws unless exactly one settings row exists for the visitor, so a visitor
            // without settings cannot finish logging in.
            var devset = devsetList.Single();
            var roll = devset.Roll?.Trim();
            // Roll holds comma-separated role IDs. For example, "1, 5" splits into "1" and " 5",
            // and int.Parse accepts the surrounding whitespace, giving [1, 5]. A blank value gives
            // no roles, and a non-numeric entry throws FormatException.
            user.Rolls = UserSelect.Roll.getRolls(string.IsNullOrWhiteSpace(roll) ? new System.Collections.Generic.List<int>() : roll.Split(",").Select(int.Parse).ToList());
            // The base image URL is setting 336 and setting 327 joined with a colon.
            devset.BaseImageUrl = (await ToolBox.RunTaskExecuteScalar<object>("SELECT (SELECT dis FROM overal_setting WHERE id = 336) + ':' + (SELECT dis FROM overal_setting WHERE id = 327)")).ToString();
            // SystemDoVahedi is true only when setting 35 parses to 1.
            devset.SystemDoVahedi = int.Parse((await ToolBox.RunTaskExecuteScalar<object>("SELECT value FROM overal_setting WHERE id = 35"))
                .ToString()) == 1;
            var qry2 = $"SELECT id FROM overal_setting WHERE id IN (349,350,351,352,353,360) AND value = 1";
            // Only the listed setting ids whose value is 1 come back, and they become the input to
            // getLicenseRolls.
            var rolls = (await ToolBox.RunTask<ToolBox.keyID<int>>(qry2)).Select(s=> s.ID).ToList();
            user.LicenseRolls = UserSelect.LicenseRoll.getLicenseRolls(rolls);
            user.Lines = await _osystemServise.ReturnLines(user, null);
            // The per-user local store is written before the response is returned: first the XML
            // entry, then the device settings.
            LocalDataBase.AddXML(user.UserId);
            LocalDataBase.AddInformation(user.UserId, devset);
            return new AuthenticateResponse(user, token, expire, devset);
        }
        /// <summary>
        /// Signs with HMAC-SHA256 using the ASCII bytes of the configured secret. Null strings
        /// become empty because a Claim value cannot be null.
        /// </summary>
        private string GenerateJwtToken(UserSelect user, AuthenticateRequest model, DateTime expire)
        {
            var tokenHandler = new JwtSecurityTokenHandler();
            var key = Encoding.ASCII.GetBytes(_appSettings.Secret);
            var tokenDescriptor = new SecurityTokenDescriptor
            {
                Subject = new ClaimsIdentity(new[]
                {
                    new Claim("UserId", user.UserId.ToString()),
                    new Claim("UserName", user.UserName??string.Empty),
                    new Claim("UserFulName", user.UserFulName??string.Empty),
                    new Claim("CpuId", model.cpuId??string.Empty),
                    new Claim("VersionCode", model.VersionCode??string.Empty) 
                }),
                Expires = expire,
                SigningCredentials = new SigningCredentials(new SymmetricSecurityKey(key), SecurityAlgorithms.HmacSha256Signature)
            };
            var token = tokenHandler.CreateToken(tokenDescriptor);
            return tokenHandler.WriteToken(token);
        }

        /// <summary>
        /// When no row matches, this returns a default UserSelect with UserId 0 rather than null.
        /// </summary>
        public async Task<UserSelect> GetById(int userId)
        {
            var qry = $"SELECT v.* FROM visitors v WHERE v.vis_rdf = {userId}";

            var vis = await ToolBox.RunTask<Visitor>(qry);
            return new UserSelect(vis.FirstOrDefault());
        }

        /// <summary>
        /// Reads the user stored in HttpContext.Items under "User" and returns null when it is
        /// absent. The CpuId item is written onto that same stored object, so later readers of
        /// Items see it too.
        /// </summary>
        public async Task<UserSelect> GetByContext(HttpContext httpContext)
        {
            var user =  httpContext.Items["User"] as UserSelect;
            if (user != null)
            {
                var cpuId = httpContext.Items["CpuId"] as string;
                if (cpuId != null)
                {
                    user.CpuId = cpuId;
                }
            }

            return  await Task.FromResult(user);
        }

    }
}

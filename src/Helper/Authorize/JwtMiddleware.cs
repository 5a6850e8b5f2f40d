/*
 * Middleware that turns a bearer token into request data for later filters and actions. Invoke
 * takes the last space-separated part of the first Authorization header. When that part is
 * nonempty, it validates it against a symmetric key built from AppSettings.Secret, with no issuer
 * or audience check. A valid token's UserId, UserName, UserFulName, CpuId and VersionCode claims
 * are copied into HttpContext.Items. Every request continues to the next component, so rejection
 * is left to AuthorizeTabletAttribute.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Text;
using System.Threading.Tasks;
using ZenneVan.Models;
using ZenneVan.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using Microsoft.IdentityModel.Tokens;
using System.Linq;

namespace ZenneVan.Helper.Authorize
{
    public class JwtMiddleware
    {
        private readonly RequestDelegate _next;
        private readonly AppSettings _appSettings;

        public JwtMiddleware(RequestDelegate next, IOptions<AppSettings> appSettings)
        {
            _next = next;
            _appSettings = appSettings.Value;
        }

        public async Task Invoke(HttpContext context, IUserService userService)
        {
            // Example: "Bearer abc.def.ghi" gives "abc.def.ghi"; a header without a space is used
            // whole.
            var token = context.Request.Headers["Authorization"].FirstOrDefault()?.Split(" ").Last();

            if (!string.IsNullOrEmpty(token))
                await AttachUserToContext(context, userService, token);

            await _next(context);
        }


        private async Task AttachUserToContext(HttpContext context, IUserService userService, string token)
        {
            try
            {
                var tokenHandler = new JwtSecurityTokenHandler();
                var key = Encoding.ASCII.GetBytes(_appSettings.Secret);
                // A zero ClockSkew makes expiry exact. An expired, malformed or wrongly signed
                // token throws here, and the empty catch swallows it, so the request goes on with
                // nothing attached.
                var principal = tokenHandler.ValidateToken(token, new TokenValidationParameters
                {
                    ValidateIssuerSigningKey = true,
                    IssuerSigningKey = new SymmetricSecurityKey(key),
                    ValidateIssuer = false,
                    ValidateAudience = false,
                    ClockSkew = System.TimeSpan.Zero
                }, out var validatedToken);

                var jwtToken = validatedToken as JwtSecurityToken;
                if (jwtToken == null || principal == null)
                    return;

                // If a claim type repeats, ToDictionary throws, which also ends in the empty
                // catch.
                var claims = jwtToken.Claims.ToDictionary(c => c.Type, c => c.Value);
                claims.TryGetValue("UserId", out var userId);
                claims.TryGetValue("UserName", out var userName);
                claims.TryGetValue("UserFulName", out var userFulName);
                claims.TryGetValue("CpuId", out var CpuId);
                claims.TryGetValue("VersionCode", out var VersionCode);

                int intUserId = 0;
                // A missing or non-numeric UserId attaches nothing, not even CpuId, so the filter
                // later answers 401.
                if (int.TryParse(userId, out intUserId))
                {
                    context.Items["User"] = new UserSelect()
                    {
                        UserId = intUserId,
                        UserName = userName,
                        UserFulName = userFulName
                    };

                    context.Items["CpuId"] = CpuId;
                    context.Items["VersionCode"] = VersionCode;
                }
                 
            }
            catch
            {
            }
        }
    }
}

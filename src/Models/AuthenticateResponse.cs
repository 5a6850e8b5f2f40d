/*
 * Login result returned to the client. It is built from a UserSelect, the signed token, its expiry
 * and the device settings row, which is how UserService.Authenticate ends a successful login.
 */
using ZenneVan.Models.Data;

namespace ZenneVan.Models
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json.Serialization;

    public class AuthenticateResponse
    {
        public int UserId { get; set; }
        public string UserFulName { get; set; }
        public string UserName { get; set; }
        public string Token { get; set; }
        public List<UserSelect.Roll>Rolls { get; set; }
        public List<UserSelect.LicenseRoll> LicenseRolls { get; set; }
        public List<Line> Lines { get; set; }
        public string ExpireToken { get; set; }
        public DeviceSetting DeviceSettingInfo { get; set; }

        /// <summary>
        /// Only Rolls is initialised here, so LicenseRolls, Lines and DeviceSettingInfo stay null.
        /// </summary>
        public AuthenticateResponse()
        {
            Rolls = new List<UserSelect.Roll>();
        }
        public AuthenticateResponse(UserSelect user,string token, DateTime expireToken, DeviceSetting deviceSettingInfo)
        {
            UserId = user.UserId;
            UserFulName = user.UserFulName;
            UserName = user.UserName;
            Rolls = user.Rolls ?? new List<UserSelect.Roll>();
            // With no license roles, the fallback still lists all seven roles, and only role 1 is
            // active.
            LicenseRolls = user.LicenseRolls ?? UserSelect.LicenseRoll.getLicenseRolls(new System.Collections.Generic.List<int>());
            Lines = user.Lines ?? new List<Line>();
            Token = token;
            // Only the date part is kept. The time of day used for the token expiry is dropped.
            ExpireToken = expireToken.ToString("yyyy-MM-dd");
            DeviceSettingInfo = deviceSettingInfo;
        }
    }
}

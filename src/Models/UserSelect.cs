/*
 * Carries the logged-in user between authentication and the services. The Visitor constructor
 * copies the id, display name and user name, and UserService.Authenticate then fills Rolls,
 * LicenseRolls and Lines. The nested Roll and LicenseRoll types turn numeric IDs into named roles.
 * Roll keeps only the IDs it is given, while LicenseRoll always returns all seven roles with an
 * Active flag.
 */
using ZenneVan.Models.Data;
using ZenneVan.Models.Entities;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ZenneVan.Models
{
    public class UserSelect
    {

        public UserSelect()
        {
        }
        /// <summary>
        /// A null visitor leaves every property at its default (UserId 0, strings and lists null).
        /// GetById returns this when no row matches.
        /// </summary>
        public UserSelect(Visitor user)
        {
            if (user == null)
            {
                return;
            }

            UserId = user.vis_rdf;
            UserFulName = user.vis_name;
            UserName = user.Username;
        }

        /// <summary>
        /// The constructor never sets this. UserService.GetByContext fills it from the request's
        /// "CpuId" item.
        /// </summary>
        public string CpuId { get; set; }
        public int UserId { get; set; }
        public string UserFulName { get; set; }
        public string UserName { get; set; }
        public List<Roll> Rolls { get; set; }
        public List<LicenseRoll> LicenseRolls { get; set; }
        public List<Line> Lines { get; set; }

        /// <summary>
        /// JsonIgnore keeps the password out of serialized output.
        /// </summary>
        [JsonIgnore]
        public string Userpassword { get; set; }

        /// <summary>
        /// Role entry built from the comma-separated role IDs stored in the device settings.
        /// </summary>
        public class Roll
        {
            //1(ویزیتور) ,2(تحصیلدار) ,3(موزع) ,4(راننده) ,5(مدیر فروش) ,6(انباردار)
            public static List<Roll> getRolls(List<int> ID)
            {
                var ret = new List<Roll>();
                // Output follows input order and keeps duplicates. IDs outside 1–6 hit the default
                // branch and are dropped. For example, [5, 1, 9, 1] gives roles 5, 1, 1.
                foreach (var item in ID)
                {
                    switch (item)
                    {
                        case 1:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "ويزيتور"
                            });
                            break;
                        case 2:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "تحصيلدار"
                            });
                            break;
                        case 3:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "موزع"
                            });
                            break;
                        case 4:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "راننده"
                            });
                            break;
                        case 5:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "مدير فروش"
                            });
                            break;
                        case 6:
                            ret.Add(new Roll()
                            {
                                RollId = item,
                                RollName = "انبار دار"
                            });
                            break;
                        default:
                            break;
                    }
                }
                return ret;

            }

            public int RollId { get; set; }
            public string RollName { get; set; }
        }
        /// <summary>
        /// Unlike Roll, the input here is setting ids and not role ids, and every role is always
        /// returned, with Active marking whether it is enabled.
        /// </summary>
        public class LicenseRoll
        {
            //1(ویزیتور) ,2(تحصیلدار) ,3(موزع) ,4(راننده) ,5(مدیر فروش) ,6(انباردار)
            public static List<LicenseRoll> getLicenseRolls(List<int> ID)
            {
                // Role 1 is always active. Each of roles 2–7 is active only when its setting id
                // (349–353 or 360) is in ID. For example, [350, 360] activates roles 1, 3 and 7,
                // and an empty list activates only role 1.
                var ret = new List<LicenseRoll>()
                {
                    new() { RollId = 1, RollName = "ويزيتور"      ,Active=true},
                    new() { RollId = 2, RollName = "تحصيلدار"     ,Active=ID.Contains(349)},
                    new () { RollId = 3, RollName = "موزع"         ,Active=ID.Contains(350)},
                    new () { RollId = 4, RollName = "راننده"       ,Active=ID.Contains(351)},
                    new () { RollId = 5, RollName = "مدير فروش"    ,Active=ID.Contains(352)},
                    new () { RollId = 6, RollName = "انبار دار"    ,Active=ID.Contains(353)},
                    new () { RollId = 7, RollName = "پخش گرم"      ,Active=ID.Contains(360)},
                };
                return ret;
            }

            public int RollId { get; set; }
            public string RollName { get; set; }
            public bool Active { get; set; }
        }
    }
}

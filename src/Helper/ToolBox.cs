/*
 * Static helpers shared by the program: running SQL on background tasks with rows mapped to typed
 * lists, Persian calendar and Iran time conversions, building error details, measuring distance
 * between coordinates, and saving tablet images to FTP. Image saving goes through
 * InsertImageSendByTablet, which checks the names, and then InsertImage, which reads the FTP
 * settings rows, builds the address through GetPathFTP and getIP, and hands the decoded bytes to
 * FTPHelper.Upload. getIP caches its choice in a static field, so once a non-empty address is
 * found, it is kept for the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using ZenneVan.Helper.ConstantQuery;
using ZenneVan.Models.Entities;
using ZenneVan.Models.Enums;
using Newtonsoft.Json;
using static System.String;

namespace ZenneVan.Helper;

public class ToolBox : ConstantQuery.ConstantQuery
{
    /// <summary>
    /// FindSystemTimeZoneById throws when the id is unknown on the host, and here it has no
    /// fallback, so the zone must exist when ToolBox is first used; convertMillisecondsToDateTime
    /// looks the zone up again with a fixed fallback.
    /// </summary>
    public static TimeZoneInfo IranZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Iran Standard Time");
    public static DateTime DateTimeBase = new DateTime(1970, 1, 1, 0, 0, 0);
   
    public class keyID<T>
    {
        public T ID { get; set; }
    }
    
   
    #region Convertors

    /// <summary>
    /// Round-trips through JSON: a DataTable serializes as an array of objects keyed by column
    /// name, so T's properties are filled by matching those names.
    /// </summary>
    public static List<T> Builder<T>(DataTable DataTable)
    {
        return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(DataTable, Formatting.Indented));
    }
    #endregion

    #region Tasks

    public static Task<List<T>> RunTask<T>(string Query, List<SqlParameter> Parameters = null) 
       => Task.Run(() =>
        {
            var dtj = ExecQuery(Query, Parameters);

            var conversionObj = new List<T>();
            
                // Converts in chunks of 10000 rows, so 25000 rows give chunks of 10000, 10000 and
                // 5000. An empty table skips the loop and returns an empty list, which matters
                // because CopyToDataTable throws on an empty sequence.
                for (int i = 0; i < dtj.Rows.Count; i += 10000)
                {
                    var dtConvert = dtj.AsEnumerable()
                        .Skip(i)
                        .Take(10000)
                        .CopyToDataTable();

                    conversionObj.AddRange(Builder<T>(dtConvert));
                }
                
                return conversionObj;
            
        });
    public static Task<T> RunTaskExecuteScalar<T>(string Query)
        => Task.Run(() =>
        {
            object Result = ExecuteScalar(Query);

            // A value that is already of type T is cast directly. Anything else goes through
            // Convert.ChangeType: a long 1 becomes int 1, while null or DBNull throws for a value
            // type such as int.
            if (Result is T)
            {
                return (T)Result;
            }
            else
            {
                return (T)Convert.ChangeType(Result, typeof(T));
            }
        });

    public static Task<bool> RunTaskExecuteNonQuery(string Query,int Kind = 0 , bool WithTransaction = true,[CallerMemberName] string TransactionName = "")
        => Task.Run(() => { return ExecuteNonQuery(Query, TransactionName, Kind, WithTransaction); });
    #endregion

    #region Helpers

    /// <summary>
    /// Adds Value as the next parameter (@p0, @p1, ...) and returns its name.
    /// </summary>
    public static string AddParameter(object Value, List<SqlParameter> Parameters)
    {
        // The name comes from the list's current count, so names stay unique only while every
        // parameter in the list is added through this method; with two already present, the new
        // one is @p2.
        var Name = "@p" + Parameters.Count;
        Parameters.Add(new SqlParameter(Name, Value));
        return Name;
    }

    /// <summary>
    /// "Column in (@p0, @p1, ...)" with one parameter a value; null for a null or empty list, which
    /// leaves the column free.
    /// </summary>
    public static string InQuery<T>(string Column, IEnumerable<T> Values, List<SqlParameter> Parameters)
    {
        if (Values == null || !Values.Any())
            return null;
        // For example, Column "id" with values 4 and 9 on an empty list gives "id in (@p0,@p1)"
        // and adds two parameters.
        return Column + " in (" + Join(",", Values.Select(v => AddParameter(v, Parameters))) + ")";
    }

    public static string GetCurrentShamsiDate()
    {
        var pc = new PersianCalendar();
        var date = new StringBuilder();
        // Uses the server's local clock; year Y, month 3, day 5 gives "Y/03/05".
        var dt = DateTime.Now;
        date.Append(pc.GetYear(dt));
        date.Append("/");
        date.Append(DoubleDigitizer(pc.GetMonth(dt)));
        date.Append("/");
        date.Append(DoubleDigitizer(pc.GetDayOfMonth(dt)));

        return date.ToString();
    }

    public static string DoubleDigitizer(int digit)
    {
        // Pads only single-character values: 7 gives "07", 12 stays "12", and -5, already two
        // characters, stays "-5".
        if (digit.ToString().Length == 1)
        {
            var doubleDigitString = new StringBuilder();
            doubleDigitString.Append("0");
            doubleDigitString.Append(digit.ToString());
            return doubleDigitString.ToString();
        }
        return digit.ToString();
    }
    public static DateTime LocalEnToGMT(DateTime dtLocal, bool Minez = false)
    {
        int sign = Minez ? -1 : 1;
        // With Minez false, the time moves forward by Iran's base offset, and with Minez true it
        // moves back; hours and minutes are applied separately, so the half hour is kept.
        dtLocal = dtLocal.AddHours(sign * IranZoneInfo.BaseUtcOffset.Hours);
        dtLocal =dtLocal.AddMinutes(sign * IranZoneInfo.BaseUtcOffset.Minutes);

        #region Iran DayLightsaving

        // Adds one more hour, in the same direction, when the already shifted date falls from
        // month 3 day 21 or 22 up to month 9 day 20 or 21, with the boundary day chosen by Year %
        // 4. For example, 12:00 in month 6 with Minez false and a +3:30 base offset becomes 15:30
        // and then 16:30.
        if (((dtLocal.Month > 3) & (dtLocal.Month < 9))
        || (dtLocal.Month == 3 & ((dtLocal.Year % 4 == 0 & dtLocal.Day >= 21) || (dtLocal.Year % 4 != 0 & dtLocal.Day >= 22)))
        || dtLocal.Month == 9 & ((dtLocal.Year % 4 == 0 & dtLocal.Day < 21) || (dtLocal.Year % 4 != 0 & dtLocal.Day < 22)))
        {
            dtLocal = dtLocal.AddHours(Minez ? -1 : 1);
        }

        #endregion
        return dtLocal;
    }

    /// <summary>
    /// The input is Unix time in milliseconds, e.g. 1000 is one second after the epoch.
    /// </summary>
    public static DateTime convertMillisecondsToDateTime(long unixTimeMilliseconds)
    {
        DateTime utcDateTime;

        try
        {
            utcDateTime = DateTimeOffset.FromUnixTimeMilliseconds(unixTimeMilliseconds).UtcDateTime;
        }
        catch (ArgumentOutOfRangeException ex)
        {
            Console.WriteLine($"Invalid timestamp value: {unixTimeMilliseconds}. Error: {ex.Message}");
            return DateTime.MinValue;
        }

        TimeZoneInfo iranTimeZone;

        try
        {
            iranTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Iran Standard Time");
        }
        catch (TimeZoneNotFoundException)
        {
            // Used when the host lacks the zone: a fixed +3:30 offset with no daylight rules.
            iranTimeZone = TimeZoneInfo.CreateCustomTimeZone("Iran Standard Time", new TimeSpan(3, 30, 0), "Iran Standard Time", "Iran Standard Time");
        }

        var iranDateTime = TimeZoneInfo.ConvertTimeFromUtc(utcDateTime, iranTimeZone);

        return iranDateTime;
    }

    public static ErrorsAction DetailedException(Exception ex)
    {
        var message = ex.Message;
        if (ex.InnerException != null)
        {
            // The message is replaced, not appended to, so with an inner exception the outer
            // message appears only inside the chain that GetInnerException builds.
            message = "\n\n" + "Exception: " + GetInnerException(ex);
        }

        var errorResponse = new ErrorsAction
        {
            code = 500,
            message = message
        };

        return errorResponse;
    }

    private static string GetInnerException(Exception ex)
    {
        if (ex.InnerException != null)
        {
            // Recurses down the inner chain: for A wrapping B wrapping C, it gives "B( A ) > C( B
            // ) > ", with line breaks inside the parentheses, and the innermost level adds an
            // empty string.
            return $"{ex.InnerException.Message}( \n {ex.Message} \n ) > {GetInnerException(ex.InnerException)} ";
        }

        return string.Empty;
    }

    public static double CalculateDistance(double startLatitude, double startLongitude, double endLatitude, double endLongitude)
    {
        const double EarthRadius = 6376500.0; // Radius of the earth
        var Latitude1 = startLatitude * (Math.PI / 180.0); // Convert degrees to radians
        var Longitude1 = startLongitude * (Math.PI / 180.0); // Convert degrees to radians
        var Latitude2 = endLatitude * (Math.PI / 180.0); // Convert degrees to radians
        // Longitude2 holds the longitude difference, not the end longitude, and the haversine term
        // below uses it that way.
        var Longitude2 = endLongitude * (Math.PI / 180.0) - Longitude1;// Convert degrees to radians

        var d = Math.Pow(Math.Sin((Latitude2 - Latitude1) / 2.0), 2.0) + Math.Cos(Latitude1) * Math.Cos(Latitude2) * Math.Pow(Math.Sin(Longitude2 / 2.0), 2.0);
        // The result is in the radius's unit, metres; identical points give d = 0 and a distance
        // of 0.
        var c = EarthRadius * (2.0 * Math.Atan2(Math.Sqrt(d), Math.Sqrt(1.0 - d)));
        return c;
    }

    private static string IPServerForFTP;
    /// <summary>
    /// The first call that finds an address fixes it for the process, and later calls return the
    /// cached value without reading os. The IPAddresLocal row must be present, because the
    /// fallback's First throws out of the catch.
    /// </summary>
    public static string getIP(List<overal_setting> os)
    {
        if (IsNullOrEmpty(IPServerForFTP))
        {
            try
            {
                
                var URLString = "http://ip-check.example:5005/CheckApp/MyIp";
                var myReq = WebRequest.Create(URLString);
                myReq.Method = "GET";
                myReq.Timeout = 4000;
                using var myResp = myReq.GetResponse();
                var stream = myResp.GetResponseStream();
                using var sr = new System.IO.StreamReader(stream);
                var serverIP = sr.ReadToEnd();

                // If IPAddresStatic differs from the IP reported by the service it is used;
                // otherwise IPAddresLocal is. Any failure, including the 4-second timeout, falls
                // back to IPAddresLocal.
                IPServerForFTP = os.First(f => f.id == (int)Overal_SettingEnum.IPAddresStatic).dis != serverIP
                     ? os.First(f => f.id == (int)Overal_SettingEnum.IPAddresStatic).dis
                     : os.First(f => f.id == (int)Overal_SettingEnum.IPAddresLocal).dis;
            }
            catch (Exception ex)
            {
                IPServerForFTP = os.First(f => f.id == (int)Overal_SettingEnum.IPAddresLocal).dis;
            }
        }

        return IPServerForFTP;
    }

    public static async Task<string> GetCyrevelVersion()
    {
        try
        {
            string qh = $"select * from overal_setting where id = {(int)Overal_SettingEnum.CyrevelVersion}";
            var osh = await RunTask<overal_setting>(qh);
            // Joins dis and value of the CyrevelVersion setting with a dot; a missing row or failed
            // query gives an empty string.
            return $"{osh.First(f => f.id == (int)Overal_SettingEnum.CyrevelVersion).dis}.{osh.First(f => f.id == (int)Overal_SettingEnum.CyrevelVersion).value}";
        }
        catch (Exception)
        {
            return "";
        }
    }
    public static async Task<string> GetTabletExpirationDate()
    {
        try
        {
            string qh = $"select top 1 ExpirationDate from Hamrah.Device";
            var osh = await RunTask<Device>(qh);
            // Yields the ExpirationDate of the first row returned, or an empty string when there
            // are no rows, the value is null or the query fails.
            return osh.FirstOrDefault()?.ExpirationDate ?? "";
        }
        catch (Exception)
        {
            return "";
        }
    }

    public static async Task<bool> VisitorBlocked(int visitorId)
    {
        var result = false;
        
        bool exists;
        try
        {
            // Checks first that dbo.visitors has a MustBlock column, so databases without it give
            // false instead of a query error.
            var query = @"IF EXISTS(SELECT 1 FROM sys.columns WHERE Name = N'MustBlock' AND Object_ID = Object_ID(N'dbo.visitors'))
	begin
		select 1
	end
else
	begin
		select 0
	end";
            var res = await RunTaskExecuteScalar<int>(query);
            exists = res == 1;
        }
        catch
        {
            exists = false;
        }

        if (exists)
        {
            try
            {
                // True only when MustBlock converts to 1; any exception here, including a failed
                // conversion of the scalar, gives false.
                var query = $"select MustBlock from visitors where vis_rdf = {visitorId}";
                var res = await RunTaskExecuteScalar<int>(query);
                result = res == 1;
            }
            catch
            {
                result = false;
            }
        }

        return result;
    }

    public static string GetPathFTP(List<overal_setting> os)
    {
        string path = os.First(f => f.id == (int)Overal_SettingEnum.FTPAddresKalaImage).dis;
        if (os.First(f => f.id == (int)Overal_SettingEnum.FTPAddresKalaImage).value == 1) // 1 = ServerIP
            return "FTP://" + getIP(os) + ":" + path; // your FTP Address with Port (be bye default Port = 21);
        else
            return "FTP://" + path; // your FTP Address without Port;
    }

    public static bool InsertImageSendByTablet(string folderName, string fileName, string str)
    {
        // Names with a . or .. segment are refused before any path is built, including when the
        // dots are percent-encoded as %2e%2e.
        if (HasDotSegment(folderName) || HasDotSegment(fileName))
            throw new ArgumentException("Invalid folder or file name.");

        string path = "/SendByTablet/" + folderName;
        // .Result blocks until the upload ends, and an exception from InsertImage reaches the
        // caller wrapped in an AggregateException.
        return InsertImage(path, fileName, str).Result;
    }

    private static bool HasDotSegment(string path)
    {
        // Null counts as empty and gives false. Both slash kinds split segments, so "a\..\b" is
        // caught, while a name such as "..x" passes.
        var segments = Uri.UnescapeDataString(path ?? "").Split('/', '\\');
        return segments.Any(s => s == "." || s == "..");
    }

    private static async Task<bool> InsertImage(string path, string fileName, string str)
    {
        try
        {
            string q = $@"select * from overal_setting where id in(
                    {(int)Overal_SettingEnum.FTPAddresKalaImage},
                    {(int)Overal_SettingEnum.UserFTP},
                    {(int)Overal_SettingEnum.PassFTP},
                    {(int)Overal_SettingEnum.IPAddresLocal},
                    {(int)Overal_SettingEnum.IPAddresStatic},
                    {(int)Overal_SettingEnum.WebAddresKalaImage})";
            var os = await RunTask<overal_setting>(q);
            var bytes = Convert.FromBase64String(str);
            var FTPAddress = GetPathFTP(os) + path; // your FTP Address with Port (be bye default Port = 21);
            var FTPUsername = os.First(f => f.id == (int)Overal_SettingEnum.UserFTP).dis;
            var FTPPassword = os.First(f => f.id == (int)Overal_SettingEnum.PassFTP).dis;

            FTPHelper ftp =
                new FTPHelper(FTPAddress, FTPUsername, FTPPassword); // Your FTP Address, Username and Password;

            // Upload creates the folder levels, removes any older file with the same name and
            // stores the bytes under fileName with ".jpeg" appended.
            ftp.Upload(new MemoryStream(bytes), fileName + ".jpeg");
            return true;


        }
        catch (Exception)
        {
            throw;
        }

    }



    #endregion

}

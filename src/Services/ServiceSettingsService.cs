/*
 * Provides the static helpers and settings that the service shares. Convert swaps Persian digits
 * for ASCII ones using NumberMapping. ProcessResult runs Convert over the non-empty string
 * properties of a result object and returns that object as an already completed Task.
 * RunUpdateQuery keeps a timestamp file under BasePath. When that file is missing, unreadable or
 * more than sixty minutes old, RunUpdateQuery runs every SQL batch in the queries array through
 * ToolBox, one at a time in array order, and blocks until each one finishes. That array drops and
 * recreates the Hamrah functions and views and ends by altering a dbo view, so the order of its
 * entries carries meaning.
 */
using ZenneVan.Helper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    /// <summary>
    /// The app versions the service serves, the page size, Persian digit conversion and the update
    /// that installs the reporting functions and views.
    /// </summary>
    public class ServiceSettingsService
    {
        #region CheangeServersVersionForAndroidCGG

        /// <summary>
        /// "1.9.0"
        /// </summary>
        public const string AndroidVersion = "1.9.0"; //برای در نظر گرفتن ورژن اندروید در سمت سرور
        /// <summary>
        /// "3.9.0"
        /// </summary>
        public const string WindowsVersionForce = "3.9.0"; //کد جدید برای تعیین فورس کلاینت ویندوز
        #endregion

        #region UpdateServerDatabaseByTableElements

        /// <summary>
        /// Each Persian digit and the ASCII digit Convert puts in its place.
        /// </summary>
        private static readonly Dictionary<char, char> NumberMapping = new Dictionary<char, char>()
        {
            {'۰', '0'},
            {'۱', '1'},
            {'۲', '2'},
            {'۳', '3'},
            {'۴', '4'},
            {'۵', '5'},
            {'۶', '6'},
            {'۷', '7'},
            {'۸', '8'},
            {'۹', '9'}
        };

        /// <summary>
        /// Being a const, the value 200 is copied into every assembly that reads it when that
        /// assembly is compiled, so changing it takes effect in other assemblies only after they
        /// are rebuilt against this one.
        /// </summary>
        public const int PageSize = 200;

        /// <summary>
        /// This is a mutable static field, set once when the type is initialised to the
        /// application's base directory. RunUpdateQuery reads it on each call to locate its
        /// timestamp file, so assigning another folder before that call moves where the throttle
        /// state is read and written. Path.Combine accepts the value with or without a trailing
        /// separator.
        /// </summary>
        public static string BasePath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Makes one full-string replacement pass for each of the ten map entries. No replacement
        /// ever produces a character that is itself a key, so the order of the passes cannot change
        /// the outcome. For example, "۱۴۰۲/۰۵" becomes "1402/05", and Latin letters, punctuation
        /// and ASCII digits pass through unchanged. An empty input comes back empty. A null input
        /// throws a NullReferenceException at the first Replace call. Each call can allocate up to
        /// ten intermediate strings.
        /// </summary>
        public static string Convert(string input)
        {
            // Enumerating the dictionary yields key/value pairs in an order the code does not rely
            // on, since each pass maps one distinct character to a character that no later pass
            // will touch again.
            foreach (var c in NumberMapping)
            {
                // Strings are immutable, so Replace returns a new string and the result has to be
                // assigned back. Without the assignment the loop would have no effect. The
                // caller's original string object is never altered, only the local reference
                // moves.
                input = input.Replace(c.Key, c.Value);
            }
            // When the input holds none of the mapped digits, the returned string has the same
            // content as the argument.
            return input;
        }

        /// <summary>
        /// Reflects over typeof(T), the static type argument, and not over result.GetType().
        /// Properties that exist only on a derived runtime type are therefore never visited when T
        /// is a base class or interface. For a reference type the conversion happens in place on
        /// the caller's object, and that same object is what the returned task carries. No
        /// asynchronous work happens: the method finishes before it returns.
        /// </summary>
        public static Task<T> ProcessResult<T>(T result)
        {
            // Exceptions are turned into a faulted task instead of escaping this call. These
            // include a TargetException when result is null and T has an instance property, an
            // ArgumentException when a string property has no setter, and a
            // TargetParameterCountException for a string-typed indexer, which GetValue is called
            // on without an index.
            try
            {
                // GetProperties with no binding flags returns public instance and public static
                // properties, inherited public ones included. Non-public properties are not
                // converted.
                PropertyInfo[] properties = typeof(T).GetProperties();
                // Each property is handled on its own, so the order reflection returns them in
                // does not matter. A failure part way through leaves the properties already
                // handled converted.
                foreach (var prop in properties)
                {
                    // The test is exact type equality with string. Properties of other types, such
                    // as string arrays, lists of strings or nested objects with their own string
                    // properties, are not descended into and keep any Persian digits they hold.
                    if (prop.PropertyType == typeof(string))
                    {
                        // For a static property the result argument is ignored and the shared
                        // static value is read. This means one call can rewrite state seen by
                        // every instance.
                        var value = prop.GetValue(result);
                        // The type pattern both rejects a null value and gives a typed local, so
                        // null string properties are skipped without a cast.
                        if (value is string str)
                        {
                            // Skipping empty strings avoids a pointless write, because Convert
                            // would return an empty string unchanged anyway. It also means an
                            // empty property never reaches SetValue, even on a property without a
                            // setter.
                            if (!string.IsNullOrEmpty(str))
                            {
                                // For example, a property holding "۰۹۱۲ ۳۴۵" gets back "0912 345".
                                str = Convert(str);
                                // The converted value is written back even when it equals the old
                                // one, so every non-empty string property's setter runs once. A
                                // property without a setter throws here, and the catch block
                                // handles it.
                                prop.SetValue(result, str);
                            }
                        }
                    }
                }
                // Task.FromResult gives an already completed task around the same instance, so
                // awaiting it continues synchronously and no thread switch takes place.
                return Task.FromResult(result);
            }
            catch (Exception ex)
            {
                // On any exception this returns a faulted Task, so a caller that awaits the result
                // gets the original error. The properties converted before the failure stay
                // changed.
                return Task.FromException<T>(ex);
            }
        }

        /// <summary>
        /// Runs synchronously and at most about once an hour per base directory. The first call
        /// after the marker file appears, or after it grows stale, runs the whole batch list. Calls
        /// inside the hour do nothing. Exceptions from reading or writing the marker file, or from
        /// a failing query's Result, reach the caller.
        /// </summary>
        public static void RunUpdateQuery()
        {
            // Starts false, so an existing marker that parses to a time within the last sixty
            // minutes leaves the database untouched.
            bool mustUpdate = false;
            // For a base directory of C:\app\ this gives C:\app\LastDatabaseUpdateCheck. The file
            // has no extension and holds nothing but one timestamp.
            string checkFilePath = Path.Combine(BasePath, "LastDatabaseUpdateCheck");
            // Left without an initial value because both branches below assign it. TryParse always
            // sets its out argument, even when parsing fails.
            DateTime lastCheck;
            // An existing file means a previous call already stamped a time, so only its age
            // decides whether to update.
            if (File.Exists(checkFilePath))
            {
                // Reads the whole file. Its text is whatever an earlier call wrote with
                // DateTime.ToString in the culture active at that time.
                string content = File.ReadAllText(checkFilePath);
                // The boolean result is ignored. When the text cannot be parsed, lastCheck becomes
                // DateTime.MinValue, the sixty-minute test below is then true, the update runs and
                // the file is rewritten with a fresh stamp. ToString and TryParse both follow the
                // current culture, so a stamp reads back correctly as long as that culture stays
                // the same between calls.
                DateTime.TryParse(content, out lastCheck);
            }
            else
            {
                // On the first run the marker is stamped with the current local time, which
                // becomes the start of the next sixty-minute window.
                lastCheck = DateTime.Now;
                // Writes the stamp in the current culture's default date-time format, which the
                // branch above parses on later calls.
                File.WriteAllText(checkFilePath, lastCheck.ToString());
                // Forces the update on the first run. The stamp just written is zero minutes old,
                // so the age test below will not set the flag for this call.
                mustUpdate = true;
            }

            // The comparison is strict and uses local time. With a stamp of 09:00, a call at
            // 10:00:30 is 60.5 minutes later and runs the update, while a call at 09:59 does not.
            // A stamp in the future, for example after the clock is set back, gives a negative
            // difference and keeps updates off until real time passes the stamp by an hour.
            if (DateTime.Now - lastCheck > TimeSpan.FromMinutes(60))
            {
                // The new stamp is taken before any query runs, so the next window is counted from
                // now, not from when the queries finish.
                lastCheck = DateTime.Now;
                // The marker is rewritten before the queries execute. If a query then fails, the
                // next attempt still waits for the full hour to pass.
                File.WriteAllText(checkFilePath, lastCheck.ToString());
                // This sets the same flag as the first-run branch. From here on, the two ways of
                // reaching an update behave the same.
                mustUpdate = true;
            }

            // Reached with the flag set either because the marker was missing or because its stamp
            // was more than an hour old or could not be parsed.
            if (mustUpdate)
            {
                // The batches run in array order. Every drop runs before its matching create, and
                // the final ALTER VIEW runs last. In SQL Server a CREATE FUNCTION or CREATE VIEW
                // has to be the first statement of its batch, which is why each drop and each
                // create is its own string and is sent as a separate call.
                foreach (var query in queries)
                {
                    // Result blocks this thread until the batch finishes and then discards the
                    // value, so the next batch starts only after the previous one completes. If
                    // the returned task faults, Result throws an AggregateException, the remaining
                    // batches do not run, and the marker already carries the new time.
                    _ = ToolBox.RunTaskExecuteNonQuery(query, 0, false, "RunUpdateQuery").Result;
                }
            }
        }

        private static string[] queries = new string[]
        {
            #region Drop Sysfunctions

            //======================================
            //   Drop functions
            //======================================
            @"
IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Chart_Bank]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Chart_Bank];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Chart_Bank]
(@LineId INT
)
RETURNS @output TABLE
(Label NVARCHAR(4000), 
 Data  NVARCHAR(4000)
)
     BEGIN
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 INSERT INTO @output
                        SELECT DISTINCT 
                               bn.NAMES + ' (' + b.SHHE + ')' AS 'Label', 
                               MAN AS 'Data'
                        FROM BANK b
                             INNER JOIN BANK_NAME bn ON b.BankRdf = bn.RDF
                        WHERE b.Active = 1
                              AND b.MAN > 0
                        ORDER BY MAN DESC;
             END;
             ELSE
             BEGIN
                 INSERT INTO @output
                        SELECT DISTINCT 
                               bn.NAMES + ' (' + b.SHHE + ')' AS 'Label', 
                               MAN AS 'Data'
                        FROM BANK b
                             INNER JOIN Sys_Bank sb ON b.rdf = sb.BankID
                             INNER JOIN BANK_NAME bn ON b.BankRdf = bn.RDF
                        WHERE b.Active = 1
                              AND b.MAN > 0
                              AND sb.SysID IN(@LineId)
                        ORDER BY MAN DESC;
             END;
         UPDATE @output
           SET 
               Data = LEFT(Data, CHARINDEX('.', Data) - 1);
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Chart_Sale]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Chart_Sale];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Chart_Sale]
(@LineId INT
)
RETURNS @output TABLE
(Label NVARCHAR(10), 
 Data  NVARCHAR(4000)
)
AS
     BEGIN
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 INSERT INTO @output
                        SELECT TOP 7 d.Date AS Label, 
                                     ISNULL(SUM(gain), 0) AS Data
                        FROM Hamrah.UDF_MakeDates(7, 0) AS d
                             LEFT JOIN ka_act AS k ON k.act_date = d.Date
                                                      AND active = 't'
                                                      AND act_id IN(17, 18, 20, 21, 25, 27)
                        GROUP BY d.Date
                        ORDER BY d.Date DESC;
             END;
             ELSE
             BEGIN
                 INSERT INTO @output
                        SELECT TOP 7 d.Date AS Label, 
                                     ISNULL(SUM(gain), 0) AS Data
                        FROM Hamrah.UDF_MakeDates(7, 0) AS d
                             LEFT JOIN ka_act AS k ON k.act_date = d.Date
                                                      AND active = 't'
                                                      AND act_id IN(17, 18, 20, 21, 25, 27)
                                                      AND k.shka IN(SELECT sk.shka FROM sys_kal sk WHERE sk.sysid IN(@LineId))
                        GROUP BY d.Date
                        ORDER BY d.Date DESC;
             END;
         UPDATE @output
           SET 
               Data = LEFT(Data, CHARINDEX('.', Data) - 1);
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Chart_TopBeds]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Chart_TopBeds];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Chart_TopBeds]
(@LineId INT
)
RETURNS @output TABLE
(Label NVARCHAR(4000), 
 Data  NVARCHAR(4000)
)
AS
     BEGIN
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 INSERT INTO @output
                        SELECT DISTINCT TOP 5 moname AS Label, 
                                              man AS Data
                        FROM CUSTOMERS
                        WHERE man > 0
                              AND active = 't'
                              AND black_list = 0
                        ORDER BY man DESC;
             END;
             ELSE
             BEGIN
                 INSERT INTO @output
                        SELECT DISTINCT TOP 5 moname AS Label, 
                                              man AS Data
                        FROM CUSTOMERS
                             JOIN sys_cus sc ON CUSTOMERS.SHMO = sc.Shmo
                                                AND sc.sysid IN(@LineId)
                        WHERE man > 0
                              AND active = 't'
                              AND black_list = 0
                        ORDER BY man DESC;
             END;
         UPDATE @output
           SET 
               Data = LEFT(Data, CHARINDEX('.', Data) - 1);
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Chart_TopKala]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Chart_TopKala];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Chart_TopKala]
(@LineId INT
)
RETURNS @topsTable TABLE
(SetTitle NVARCHAR(4000), 
 Data     NVARCHAR(4000), 
 Label    NVARCHAR(10)
)
AS
     BEGIN
         DECLARE @days INT= 7;
         DECLARE @gap INT= 0;
         DECLARE @fromDate NVARCHAR(10)= [Hamrah].[UDF_DateLater](@days + @gap);
         DECLARE @toDate NVARCHAR(10)= [Hamrah].[UDF_DateLater](@gap);
         DECLARE @daysTable TABLE(Date NVARCHAR(10));
         DECLARE @topKalasTable TABLE(shka INT);
         INSERT INTO @daysTable
                SELECT Date
                FROM [Hamrah].[UDF_MakeDates](@days + @gap, @gap);
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 INSERT INTO @topKalasTable
                        SELECT TOP 5 ka_act.shka
                        FROM ka_act, 
                             inventory
                        WHERE ka_act.shka = inventory.shka
                              AND act_id = 20
                              AND ka_act.active = 't'
                              AND act_date BETWEEN @fromDate AND @toDate
                        GROUP BY ka_act.shka, 
                                 naka
                        ORDER BY SUM(FLOOR(((mohvah * tedvah) + tedjoz) / mohvah)) DESC;
             END;
             ELSE
             BEGIN
                 INSERT INTO @topKalasTable
                        SELECT TOP 5 ka_act.shka
                        FROM ka_act, 
                             inventory
                             JOIN sys_kal sk ON inventory.shka = sk.shka
                                                AND sk.sysid IN(@LineId)
                        WHERE ka_act.shka = inventory.shka
                              AND act_id = 20
                              AND ka_act.active = 't'
                              AND act_date BETWEEN @fromDate AND @toDate
                        GROUP BY ka_act.shka, 
                                 naka
                        ORDER BY SUM(FLOOR(((mohvah * tedvah) + tedjoz) / mohvah)) DESC;
             END;
         INSERT INTO @topsTable
                SELECT naka AS SetTitle, 
                       FLOOR((SUM(tedvah) * mohvah + SUM(tedjoz)) / mohvah) AS tedjoz, 
                       act_date AS Label
                FROM
                (
                 (
                     SELECT shka, 
                            tedvah, 
                            tedjoz, 
                            act_date
                     FROM ka_act
                     WHERE act_id = 20
                           AND shka IN
                 (
                     SELECT shka
                     FROM @topKalasTable
                 )
                           AND ka_act.active = 't'
                           AND act_date BETWEEN @fromDate AND @toDate
                 )
                 UNION ALL
                 (
                     SELECT shka, 
                            0 AS tedvah, 
                            0 AS tedjoz, 
                            Date AS act_date
                     FROM @topKalasTable AS TOPS, 
                          [Hamrah].[UDF_MakeDates](@days + @gap, @gap)
                 )
                ) AS ka_act2
                JOIN inventory ON ka_act2.shka = inventory.shka
                GROUP BY naka, 
                         mohvah, 
                         act_date;
         UPDATE @topsTable
           SET 
               Data = LEFT(Data, CHARINDEX('.', Data) - 1);
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[UDF_DateLater]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[UDF_DateLater];"
            ,
            @"CREATE FUNCTION [Hamrah].[UDF_DateLater]
(@days INT
)
RETURNS CHAR(10)
AS
     BEGIN
         RETURN dbo.CastBigIntToPersianTime((CAST(DATEDIFF(s, '1970-01-01', GETUTCDATE()) AS BIGINT) - @days * 24 * 3600) * 1000);
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[UDF_MakeDates]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[UDF_MakeDates];"
            ,
            @"CREATE FUNCTION [Hamrah].[UDF_MakeDates]
(@days INT, 
 @gap  INT = NULL
)
RETURNS @daysTable TABLE(Date NVARCHAR(50) NULL)
AS
     BEGIN
         DECLARE @cnt INT= ISNULL(@gap, 0);
         WHILE @cnt < @days
             BEGIN
                 INSERT INTO @daysTable
                        SELECT dbo.CastBigIntToPersianTime((CAST(DATEDIFF(s, '1970-01-01', GETUTCDATE()) AS BIGINT) - @cnt * 24 * 3600) * 1000);
                 SET @cnt = @cnt + 1;
             END;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Report_BedehkaranGhadimi]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Report_BedehkaranGhadimi];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Report_BedehkaranGhadimi]
(@LineId       INT, 
 @FromDate     NVARCHAR(10), 
 @ToDate       NVARCHAR(10), 
 @VisNumbers   NVARCHAR(MAX), 
 @CusGNumbers  NVARCHAR(MAX), 
 @ProvinceID   NVARCHAR(MAX), 
 @CityID       NVARCHAR(MAX), 
 @RegionID     NVARCHAR(MAX), 
 @PathID       INT, 
 @BedPriceFrom MONEY, 
 @BedPriceTo   MONEY, 
 @SupervisorId INT
)
RETURNS @naghdinegiTable TABLE
(CustomerId      INT, 
 CustomerName    NVARCHAR(MAX), 
 CustomerTel1    NVARCHAR(MAX), 
 CustomerAddress NVARCHAR(MAX), 
 StartBedDate    NVARCHAR(10), 
 StartBedPrice   MONEY, 
 StartBedGhno    INT, 
 StartBedActName NVARCHAR(MAX), 
 BedPrice        MONEY, 
 BedPriceInRange MONEY
)
AS
     BEGIN
         DECLARE @PriceFrom MONEY= ISNULL(@BedPriceFrom, 0);
         DECLARE @PriceTo MONEY= ISNULL(@BedPriceTo,
         (
             SELECT MAX(man)
             FROM dbo.CUSTOMERS
         ));
         DECLARE @ShowStart BIT= 1;
         DECLARE @VisTB TABLE(ID INT);
         DECLARE @CusGTB TABLE(ID INT);
         DECLARE @ProvinceTB TABLE(ID INT);
         DECLARE @CityTB TABLE(ID INT);
         DECLARE @RegionTB TABLE(ID INT);
         DECLARE @SHMO TABLE(ID INT);
         IF(@VisNumbers <> '')
             BEGIN
                 INSERT INTO @VisTB
                        SELECT [id]
                        FROM dbo.splitstring(@VisNumbers + ',');
             END;
             ELSE
             BEGIN
                 INSERT INTO @VisTB
                        SELECT vis_rdf
                        FROM visitors
                        WHERE supervisor_rdf = @SupervisorId
                              OR vis_rdf = @SupervisorId;
             END;
         IF(@CusGNumbers <> '')
             BEGIN
                 INSERT INTO @CusGTB
                        SELECT [id]
                        FROM dbo.splitstring(@CusGNumbers + ',');
             END;
             ELSE
             BEGIN
                 INSERT INTO @CusGTB
                        SELECT group_rdf
                        FROM custgroup;
             END;
         IF(@ProvinceID <> '')
             BEGIN
                 INSERT INTO @ProvinceTB
                        SELECT [id]
                        FROM dbo.splitstring(@ProvinceID + ',');
             END;
             ELSE
             BEGIN
                 INSERT INTO @ProvinceTB
                        SELECT p.ProvinceID
                        FROM Province p;
             END;
         IF(@CityID <> '')
             BEGIN
                 INSERT INTO @CityTB
                        SELECT [id]
                        FROM dbo.splitstring(@CityID + ',');
             END;
             ELSE
             BEGIN
                 INSERT INTO @CityTB
                        SELECT c.RDF
                        FROM CITYS c;
             END;
         IF(@RegionID <> '')
             BEGIN
                 INSERT INTO @RegionTB
                        SELECT [id]
                        FROM dbo.splitstring(@RegionID + ',');
             END;
             ELSE
             BEGIN
                 INSERT INTO @RegionTB
                        SELECT r.rdf_region
                        FROM regions r;
             END;
         DECLARE @TableCust TABLE
         (shmo             INT NOT NULL, 
          tell1            NVARCHAR(500), 
          hesab_status     INT NOT NULL, 
          moname           NVARCHAR(500), 
          addre            NVARCHAR(500), 
          man              MONEY NOT NULL, 
          special          CHAR(1), 
          tell2            NVARCHAR(500), 
          cell             NVARCHAR(500), 
          Lng              FLOAT, 
          Lat              FLOAT, 
          vis_rdf          INT NOT NULL, 
          rdf_masir        INT NOT NULL, 
          rdf_region       INT NOT NULL, 
          rdf_city         INT NOT NULL, 
          ProvinceID       INT, 
          sharh            NVARCHAR(500), 
          group_rdf        INT NOT NULL, 
          group_name       NVARCHAR(500), 
          shomare_masir    INT, 
          vis_name         NVARCHAR(500), 
          masir_name       NVARCHAR(500), 
          ManOnDate        DECIMAL NOT NULL, 
          StartCustAct_Rdf INT NOT NULL
         );
         DECLARE @TableTemp TABLE
         (shmo             INT NOT NULL, 
          tell1            NVARCHAR(500), 
          hesab_status     INT NOT NULL, 
          moname           NVARCHAR(500), 
          addre            NVARCHAR(500), 
          man              MONEY NOT NULL, 
          special          CHAR(1), 
          tell2            NVARCHAR(500), 
          cell             NVARCHAR(500), 
          Lng              FLOAT, 
          Lat              FLOAT, 
          vis_rdf          INT NOT NULL, 
          rdf_masir        INT NOT NULL, 
          rdf_region       INT NOT NULL, 
          rdf_city         INT NOT NULL, 
          ProvinceID       INT, 
          sharh            NVARCHAR(500), 
          group_rdf        INT NOT NULL, 
          group_name       NVARCHAR(500), 
          shomare_masir    INT, 
          vis_name         NVARCHAR(500), 
          masir_name       NVARCHAR(500), 
          ManOnDate        DECIMAL NOT NULL, 
          StartCustAct_Rdf INT NOT NULL
         );
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 INSERT INTO @TableCust
                        SELECT CUSTOMERS.shmo, 
                               CUSTOMERS.tell1, 
                               CUSTOMERS.hesab_status, 
                               CUSTOMERS.moname, 
                               addre, 
                               dbo.CUSTOMERS.man, 
                               CUSTOMERS.special, 
                               dbo.CUSTOMERS.tell2, 
                               dbo.CUSTOMERS.cell, 
                               dbo.CUSTOMERS.Lng, 
                               dbo.CUSTOMERS.Lat, 
                               dbo.CUSTOMERS.vis_rdf, 
                               dbo.masir.rdf_masir, 
                               dbo.regions.rdf_region, 
                               dbo.CITYS.RDF AS rdf_city, 
                               dbo.CITYS.ProvinceID, 
                               dbo.CUSTOMERS.sharh, 
                               dbo.CUSTOMERS.group_rdf, 
                               dbo.custgroup.group_name, 
                               dbo.CUSTOMERS.shomare_masir, 
                               dbo.visitors.vis_name, 
                               dbo.masir.name AS masir_name, 
                               ISNULL(
                        (
                            SELECT SUM(cust_act.act_bed) - SUM(cust_act.act_bes)
                            FROM cust_act
                            WHERE cust_act.shmo = customers.SHMO
                                  AND cust_act.date BETWEEN @FromDate AND @ToDate
                        ), 0) AS 'ManOnDate',
                               --===================================================================
                               CASE
                                   WHEN @ShowStart = 1
                                   THEN dbo.cal_Rdf_strat_bed(dbo.CUSTOMERS.SHMO)
                                   ELSE 0
                               END AS 'StartCustAct_Rdf'
                        --===================================================================
                        FROM dbo.CUSTOMERS
                             INNER JOIN dbo.masir ON dbo.CUSTOMERS.RDF_masir = dbo.masir.rdf_masir
                             INNER JOIN dbo.regions ON dbo.masir.rdf_region = dbo.regions.rdf_region
                             INNER JOIN dbo.CITYS ON dbo.regions.rdf_city = dbo.CITYS.RDF
                             INNER JOIN dbo.Province ON dbo.Province.ProvinceID = dbo.CITYS.ProvinceID
                             INNER JOIN dbo.custgroup ON dbo.CUSTOMERS.group_rdf = dbo.custgroup.group_rdf
                             INNER JOIN dbo.visitors ON dbo.CUSTOMERS.vis_rdf = dbo.visitors.vis_rdf
                        WHERE(man >= 1)
                             AND customers.active = 't'
                             AND visitors.vis_rdf IN
                        (
                            SELECT ID
                            FROM @VisTB
                        )
                             AND CUSTOMERS.group_rdf IN
                        (
                            SELECT ID
                            FROM @CusGTB
                        )
                             AND Province.ProvinceID IN
                        (
                            SELECT ID
                            FROM @ProvinceTB
                        )
                             AND CITYS.RDF IN
                        (
                            SELECT ID
                            FROM @CityTB
                        )
                             AND regions.rdf_region IN
                        (
                            SELECT ID
                            FROM @RegionTB
                        )
                             AND masir.rdf_masir = (CASE
                                                        WHEN @PathID <> 0
                                                        THEN(@PathID)
                                                        ELSE masir.rdf_masir
                                                    END)
                             AND man BETWEEN @PriceFrom AND @PriceTo;
             END;
             ELSE
             BEGIN
                 INSERT INTO @TableCust
                        SELECT CUSTOMERS.shmo, 
                               CUSTOMERS.tell1, 
                               CUSTOMERS.hesab_status, 
                               CUSTOMERS.moname, 
                               addre, 
                               dbo.CUSTOMERS.man, 
                               CUSTOMERS.special, 
                               dbo.CUSTOMERS.tell2, 
                               dbo.CUSTOMERS.cell, 
                               dbo.CUSTOMERS.Lng, 
                               dbo.CUSTOMERS.Lat, 
                               dbo.CUSTOMERS.vis_rdf, 
                               dbo.masir.rdf_masir, 
                               dbo.regions.rdf_region, 
                               dbo.CITYS.RDF AS rdf_city, 
                               dbo.CITYS.ProvinceID, 
                               dbo.CUSTOMERS.sharh, 
                               dbo.CUSTOMERS.group_rdf, 
                               dbo.custgroup.group_name, 
                               dbo.CUSTOMERS.shomare_masir, 
                               dbo.visitors.vis_name, 
                               dbo.masir.name AS masir_name, 
                               ISNULL(
                        (
                            SELECT SUM(cust_act.act_bed) - SUM(cust_act.act_bes)
                            FROM cust_act
                            WHERE cust_act.shmo = customers.SHMO
                                  AND cust_act.date BETWEEN @FromDate AND @ToDate
                        ), 0) AS 'ManOnDate',
                               --===================================================================
                               CASE
                                   WHEN @ShowStart = 1
                                   THEN dbo.cal_Rdf_strat_bed(dbo.CUSTOMERS.SHMO)
                                   ELSE 0
                               END AS 'StartCustAct_Rdf'
                        --===================================================================
                        FROM dbo.CUSTOMERS
                             INNER JOIN dbo.masir ON dbo.CUSTOMERS.RDF_masir = dbo.masir.rdf_masir
                             INNER JOIN dbo.regions ON dbo.masir.rdf_region = dbo.regions.rdf_region
                             INNER JOIN dbo.CITYS ON dbo.regions.rdf_city = dbo.CITYS.RDF
                             INNER JOIN dbo.Province ON dbo.Province.ProvinceID = dbo.CITYS.ProvinceID
                             INNER JOIN dbo.custgroup ON dbo.CUSTOMERS.group_rdf = dbo.custgroup.group_rdf
                             INNER JOIN dbo.visitors ON dbo.CUSTOMERS.vis_rdf = dbo.visitors.vis_rdf
                             JOIN sys_cus sc ON CUSTOMERS.SHMO = sc.Shmo
                        WHERE(man >= 1)
                             AND sysid IN(@LineId)
                             AND customers.active = 't'
                             AND visitors.vis_rdf IN
                        (
                            SELECT ID
                            FROM @VisTB
                        )
                             AND CUSTOMERS.group_rdf IN
                        (
                            SELECT ID
                            FROM @CusGTB
                        )
                             AND Province.ProvinceID IN
                        (
                            SELECT ID
                            FROM @ProvinceTB
                        )
                             AND CITYS.RDF IN
                        (
                            SELECT ID
                            FROM @CityTB
                        )
                             AND regions.rdf_region IN
                        (
                            SELECT ID
                            FROM @RegionTB
                        )
                             AND masir.rdf_masir = (CASE
                                                        WHEN @PathID <> 0
                                                        THEN(@PathID)
                                                        ELSE masir.rdf_masir
                                                    END)
                             AND man BETWEEN @PriceFrom AND @PriceTo;
             END;

         --*/***************************
         INSERT INTO @TableTemp
                SELECT shmo, 
                       tell1, 
                       hesab_status, 
                       moname, 
                       addre, 
                       man, 
                       special, 
                       tell2, 
                       cell, 
                       Lng, 
                       Lat, 
                       vis_rdf, 
                       rdf_masir, 
                       rdf_region, 
                       rdf_city, 
                       ProvinceID, 
                       sharh, 
                       group_rdf, 
                       group_name, 
                       shomare_masir, 
                       vis_name, 
                       masir_name, 
                       ManOnDate, 
                       StartCustAct_Rdf
                --===================================================================
                FROM @TableCust
                WHERE dbo.cal_date_strat_bed(shmo) BETWEEN @FromDate AND @ToDate;
         --output Result--
         INSERT INTO @naghdinegiTable
                SELECT a.shmo, 
                       a.moname, 
                       a.tell1, 
                       a.addre, 
                       ISNULL(CAST(CASE
                                       WHEN @ShowStart = 1
                                       THEN b.date
                                       ELSE '--'
                                   END AS CHAR(10)), '--') AS 'StartDate', 
                       ISNULL(CAST(CASE
                                       WHEN @ShowStart = 1
                                       THEN CONVERT(DECIMAL(18, 0),
                (
                    SELECT SUM(act_bed)
                    FROM cust_act
                    WHERE shmo = a.shmo
                          AND ShowInReport = 1
                          AND date <= b.date
                ) -
                (
                    SELECT SUM(act_bes)
                    FROM cust_act
                    WHERE shmo = a.shmo
                          AND ShowInReport = 1
                ))
                                       ELSE 0
                                   END AS DECIMAL), 0) AS 'StartMAN', 
                       ISNULL(CAST(CASE
                                       WHEN @ShowStart = 1
                                       THEN b.ghno
                                       ELSE 0
                                   END AS BIGINT), 0) AS 'StartGhno',
                       --        ISNULL(cast(case when @ShowStart = 1 then b.act_id else 0 end as int), 0)                  as 'StartActID',
                       ActName AS 'StartActName', 
                       a.man, 
                       a.ManOnDate
                --        ISNULL(cast(case when @ShowStart = 1 then b.act_dis else '--' end as nvarchar(500)), '--') as 'StartActDis',
                FROM @TableTemp AS a
                     LEFT JOIN dbo.cust_act AS b ON a.StartCustAct_Rdf = b.rdf_
                     JOIN dbo.ActNames ON b.act_id = ActNames.ActID;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Report_CustomerActivity]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Report_CustomerActivity];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Report_CustomerActivity]
(@LineId       INT, 
 @CustomerId   INT, 
 @showInReport BIT, 
 @Status       BIT, 
 @dontShowZero BIT, 
 @FromDateIn   NVARCHAR(10), 
 @ToDate       NVARCHAR(10), 
 @fromLastZero BIT
)
RETURNS @actsFinal TABLE
(Date               NVARCHAR(10), 
 CustActBes         MONEY, 
 CustActBed         MONEY, 
 CustActRemain      MONEY, 
 CustActDescription NVARCHAR(MAX), 
 CustActDocNo       INT, 
 CustActNumber      INT, 
 CustActIs17        INT, 
 CustActIs20        INT, 
 CustActIs21        INT, 
 CustActIs27        INT
)
AS
     BEGIN
         DECLARE @acts TABLE
         (Date          NVARCHAR(10), 
          Bes           MONEY, 
          Bed           MONEY, 
          Id            INT, 
          Description   NVARCHAR(MAX), 
          DocNo         INT, 
          CustActNumber INT, 
          CustActIs17   INT, 
          CustActIs20   INT, 
          CustActIs21   INT, 
          CustActIs27   INT
         );
         DECLARE @bed_gh MONEY;
         DECLARE @bes_gh MONEY;
         DECLARE @FromDate NVARCHAR(10);
         IF(@fromLastZero = 1)
             BEGIN
                 SET @FromDate =
                 (
                     SELECT dbo.last_z(@CustomerId)
                 );
             END;
             ELSE
             BEGIN
                 SET @FromDate = @FromDateIn;
             END;
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 IF(@showInReport = 0)
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                         );
                     END;
                     ELSE
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                         );
                     END;
                 IF(@bed_gh IS NULL)
                     BEGIN
                         SET @bed_gh = 0;
                     END;
                 IF(@bes_gh IS NULL)
                     BEGIN
                         SET @bes_gh = 0;
                     END;
                 INSERT INTO @acts
                 VALUES
                 ('', 
                  @bes_gh, 
                  @bed_gh, 
                  0, 
                  'مانده قبلی', 
                  0, 
                  0, 
                  0, 
                  0, 
                  0, 
                  0
                 );
                 IF(@showInReport = 0)
                     BEGIN
                         INSERT INTO @acts
                                SELECT dbo.cust_act.date, 
                                       dbo.cust_act.act_bes, 
                                       dbo.cust_act.act_bed, 
                                       dbo.cust_act.rdf_, 
                                       dbo.cust_act.act_dis, 
                                       cust_act.DocNumber, 
                                       cust_act.ghno, 
                                       IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                       IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                       IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                       IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                FROM dbo.CUSTOMERS
                                     INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                      AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                      AND ((dbo.cust_act.act_bes > CASE
                                                                       WHEN @dontShowZero = 1
                                                                       THEN 0
                                                                   END)
                                           OR (dbo.cust_act.act_bed > CASE
                                                                          WHEN @dontShowZero = 1
                                                                          THEN 0
                                                                      END)
                                           OR @dontShowZero = 0)
                                ORDER BY dbo.cust_act.date;
                     END;
                     ELSE
                     BEGIN
                         IF(@Status = 0)
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed, 
                                               dbo.cust_act.rdf_, 
                                               dbo.cust_act.act_dis, 
                                               cust_act.DocNumber, 
                                               cust_act.ghno, 
                                               IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                               IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                               IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                               IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                             ELSE
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed, 
                                               dbo.cust_act.rdf_, 
                                               dbo.cust_act.act_dis, 
                                               cust_act.DocNumber, 
                                               cust_act.ghno, 
                                               IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                               IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                               IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                               IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND CASE act_id
                                                      WHEN 20
                                                      THEN
                                        (
                                            SELECT sail.STATUS
                                            FROM sailfact AS sail
                                            WHERE rdf__ =
                                        (
                                            SELECT MAX(rdf__)
                                            FROM sailfact
                                            WHERE shfacfo = sail.shfacfo
                                        )
                                                  AND shfacfo = cust_act.ghno
                                        )
                                                      ELSE 1
                                                  END = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                     END;
             END;
             ELSE
             BEGIN
                 IF(@showInReport = 0)
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                     END;
                     ELSE
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                     END;
                 IF(@bed_gh IS NULL)
                     BEGIN
                         SET @bed_gh = 0;
                     END;
                 IF(@bes_gh IS NULL)
                     BEGIN
                         SET @bes_gh = 0;
                     END;
                 INSERT INTO @acts
                 VALUES
                 ('', 
                  @bes_gh, 
                  @bed_gh, 
                  0, 
                  'مانده قبلی', 
                  0, 
                  0, 
                  0, 
                  0, 
                  0, 
                  0
                 );
                 IF(@showInReport = 0)
                     BEGIN
                         INSERT INTO @acts
                                SELECT dbo.cust_act.date, 
                                       dbo.cust_act.act_bes, 
                                       dbo.cust_act.act_bed, 
                                       dbo.cust_act.rdf_, 
                                       dbo.cust_act.act_dis, 
                                       cust_act.DocNumber, 
                                       cust_act.ghno, 
                                       IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                       IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                       IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                       IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                FROM dbo.CUSTOMERS
                                     INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                      AND sysid = @LineId
                                      AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                      AND ((dbo.cust_act.act_bes > CASE
                                                                       WHEN @dontShowZero = 1
                                                                       THEN 0
                                                                   END)
                                           OR (dbo.cust_act.act_bed > CASE
                                                                          WHEN @dontShowZero = 1
                                                                          THEN 0
                                                                      END)
                                           OR @dontShowZero = 0)
                                ORDER BY dbo.cust_act.date;
                     END;
                     ELSE
                     BEGIN
                         IF(@Status = 0)
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed, 
                                               dbo.cust_act.rdf_, 
                                               dbo.cust_act.act_dis, 
                                               cust_act.DocNumber, 
                                               cust_act.ghno, 
                                               IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                               IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                               IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                               IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND sysid = @LineId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                             ELSE
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed, 
                                               dbo.cust_act.rdf_, 
                                               dbo.cust_act.act_dis, 
                                               cust_act.DocNumber, 
                                               cust_act.ghno, 
                                               IIF(cust_act.act_id = 17, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs17, 
                                               IIF(cust_act.act_id = 20, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs20, 
                                               IIF(cust_act.act_id = 21, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs21, 
                                               IIF(cust_act.act_id = 27, CAST(1 AS BIT), CAST(0 AS BIT)) AS CustActIs27
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND sysid = @LineId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND CASE act_id
                                                      WHEN 20
                                                      THEN
                                        (
                                            SELECT sail.STATUS
                                            FROM sailfact AS sail
                                            WHERE rdf__ =
                                        (
                                            SELECT MAX(rdf__)
                                            FROM sailfact
                                            WHERE shfacfo = sail.shfacfo
                                                  AND sysid = @LineId
                                        )
                                                  AND shfacfo = cust_act.ghno
                                                  AND sysid = @LineId
                                        )
                                                      ELSE 1
                                                  END = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                     END;
             END;
         INSERT INTO @actsFinal
                SELECT Date, 
                       Bes, 
                       Bed, 
                       SUM(Bed - Bes) OVER(
                ORDER BY Date, Id ROWS UNBOUNDED PRECEDING) AS Remain, 
                       Description, 
                       DocNo, 
                       CustActNumber, 
                       CustActIs17, 
                       CustActIs20, 
                       CustActIs21, 
                       CustActIs27
                FROM @acts;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Report_Liquidity]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Report_Liquidity];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Report_Liquidity]
(@BlackList BIT
)
RETURNS @naghdinegiTable TABLE
(LiquidityChestRemain        MONEY, 
 LiquidityReceivedChequesSum MONEY, 
 LiquidityPaymentChequesSum  MONEY, 
 LiquidityBanksRemain        MONEY, 
 LiquidityBedMoeensSum       MONEY, 
 LiquidityBesMoeensSum       MONEY, 
 LiquidityBedVisitorsSum     MONEY, 
 LiquidityBesVisitorsSum     MONEY, 
 LiquidityBedWorkersSum      MONEY, 
 LiquidityBesWorkersSum      MONEY, 
 LiquidityStoresSum          MONEY, 
 LiquidityDarayi             MONEY, 
 LiquidityMaliatBed          MONEY, 
 LiquidityMaliatBes          MONEY, 
 LiquidityMaliat             MONEY, 
 LiquidityTotal              MONEY
)
AS
     BEGIN
         DECLARE @Sandogh DECIMAL;
         DECLARE @CheckDaryafti DECIMAL;
         DECLARE @CheckPardakhti DECIMAL;
         DECLARE @Bank DECIMAL;
         DECLARE @Bedehkar DECIMAL;
         DECLARE @Bestankar DECIMAL;
         DECLARE @BedehkarWithBlackList DECIMAL;
         DECLARE @BestankarWithBlackList DECIMAL;
         DECLARE @VisitorsBedehkar DECIMAL;
         DECLARE @VisitorsBestankar DECIMAL;
         DECLARE @WorkBedehkar DECIMAL;
         DECLARE @WorkBestankar DECIMAL;
         DECLARE @Anbars DECIMAL;
         DECLARE @Darai DECIMAL;
         DECLARE @MaliatBed DECIMAL;
         DECLARE @MaliatBes DECIMAL;
         DECLARE @Accounting INT;
         SET @Accounting =
         (
             SELECT value
             FROM overal_setting
             WHERE id = 74
         );
         SET @Sandogh = ISNULL(
         (
             SELECT SUM(BED) - SUM(bes)
             FROM COW
         ), 0);
         SET @CheckDaryafti = ISNULL(
         (
             SELECT SUM(getchkmab)
             FROM getchk
             WHERE chk_satus IN(1, 2)
         ), 0);
         SET @CheckPardakhti = ISNULL(
         (
             SELECT SUM(putchkmab)
             FROM putchk
             WHERE putchk_status IN(1)
         ), 0);
         SET @Bank = ISNULL(
         (
             SELECT SUM(MAN)
             FROM BANK
         ), 0);
         IF(@BlackList = 0)
             SET @Bedehkar = ISNULL(
             (
                 SELECT SUM(ABS(man))
                 FROM CUSTOMERS
                      INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
                 WHERE man > 0
                       AND CUSTOMERS.active = 't'
                       AND custgroup.AccType IN(1, 2)
             ), 0);
         IF(@BlackList = 0)
             SET @Bestankar = ISNULL(
             (
                 SELECT SUM(ABS(man))
                 FROM CUSTOMERS
                      INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
                 WHERE man < 0
                       AND CUSTOMERS.active = 't'
                       AND custgroup.AccType IN(1, 2)
             ), 0);
         SET @BedehkarWithBlackList = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man > 0
                   AND (CUSTOMERS.active = 't'
                        OR CUSTOMERS.black_list = 1)
                   AND custgroup.AccType IN(1, 2)
         ), 0);
         SET @BestankarWithBlackList = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man < 0
                   AND (CUSTOMERS.active = 't'
                        OR CUSTOMERS.black_list = 1)
                   AND custgroup.AccType IN(1, 2)
         ), 0);
         SET @VisitorsBedehkar = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man > 0
                   AND CUSTOMERS.active = 't'
                   AND custgroup.AccType IN(4, 5, 6, 7, 20)
         ), 0);
         SET @VisitorsBestankar = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man < 0
                   AND CUSTOMERS.active = 't'
                   AND custgroup.AccType IN(4, 5, 6, 7, 20)
         ), 0);
         SET @WorkBedehkar = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man > 0
                   AND CUSTOMERS.active = 't'
                   AND custgroup.AccType = 8
         ), 0);
         SET @WorkBestankar = ISNULL(
         (
             SELECT SUM(ABS(man))
             FROM CUSTOMERS
                  INNER JOIN custgroup ON customers.group_rdf = custgroup.group_rdf
             WHERE man < 0
                   AND CUSTOMERS.active = 't'
                   AND custgroup.AccType = 8
         ), 0);
         SET @Anbars = ISNULL(
         (
             SELECT SUM((i.mojkavah * i.mohvah + i.mojkajoz) * i.inventory_price)
             FROM inventory AS i
             WHERE i.active = 't'
         ), 0);
         SET @Darai = ISNULL(
         (
             SELECT SUM(act_zirsarfasls.bed) - SUM(act_zirsarfasls.bes)
             FROM sarfasls
                  INNER JOIN zirsarfasls ON sarfasls.rdf = zirsarfasls.rdf_sarfasl
                  INNER JOIN act_zirsarfasls ON zirsarfasls.rdf = act_zirsarfasls.rdf_zirsarfasls
                  INNER JOIN GroupSarfasl g ON g.GroupSarfaslID = sarfasls.GroupSarfaslID
             WHERE g.kind = 2
         ), 0);
         SET @MaliatBed = CASE
                              WHEN @Accounting = 0
                              THEN ISNULL(
         (
             SELECT SUM(act_zirsarfasls.bed)
             FROM sarfasls
                  INNER JOIN zirsarfasls ON sarfasls.rdf = zirsarfasls.rdf_sarfasl
                  INNER JOIN act_zirsarfasls ON zirsarfasls.rdf = act_zirsarfasls.rdf_zirsarfasls
                  INNER JOIN GroupSarfasl g ON g.GroupSarfaslID = sarfasls.GroupSarfaslID
             WHERE g.kind = 4
         ), 0)
                              ELSE
         (
             SELECT ISNULL(
         (
             SELECT SUM(dd.Bed)
             FROM accounting.DocumentDetails dd
                  INNER JOIN accounting.Document d ON d.DocID = dd.DocID
             WHERE dd.TafsilCode IN(21, 22)
                  AND d.Active = 1
                  AND dd.Active = 1
         ), 0)
         )
                          END;
         SET @MaliatBes = CASE
                              WHEN @Accounting = 0
                              THEN ISNULL(
         (
             SELECT SUM(act_zirsarfasls.bes)
             FROM sarfasls
                  INNER JOIN zirsarfasls ON sarfasls.rdf = zirsarfasls.rdf_sarfasl
                  INNER JOIN act_zirsarfasls ON zirsarfasls.rdf = act_zirsarfasls.rdf_zirsarfasls
                  INNER JOIN GroupSarfasl g ON g.GroupSarfaslID = sarfasls.GroupSarfaslID
             WHERE g.kind = 4
         ), 0)
                              ELSE
         (
             SELECT ISNULL(
         (
             SELECT SUM(dd.Bes)
             FROM accounting.DocumentDetails dd
                  INNER JOIN accounting.Document d ON d.DocID = dd.DocID
             WHERE dd.TafsilCode IN(21, 22)
                  AND d.Active = 1
                  AND dd.Active = 1
         ), 0)
         )
                          END;
         IF(@BlackList = 1)
             SET @Bedehkar = @BedehkarWithBlackList;
         IF(@BlackList = 1)
             SET @Bestankar = @BestankarWithBlackList;
         INSERT INTO @naghdinegiTable
                SELECT @Sandogh AS 'Sandogh', 
                       @CheckDaryafti AS 'CheckDaryafti', 
                       @CheckPardakhti AS 'CheckPardakhti', 
                       @Bank AS 'Bank', 
                       @Bedehkar AS 'Bedehkar', 
                       @Bestankar AS 'Bestankar', 
                       @VisitorsBedehkar AS 'VisitorsBedehkar', 
                       @VisitorsBestankar AS 'VisitorsBestankar', 
                       @WorkBedehkar AS 'WorkBedehkar', 
                       @WorkBestankar AS 'WorkBestankar', 
                       @Anbars AS 'Anbars', 
                       @Darai AS 'Darai', 
                       @MaliatBed AS 'MaliatBed', 
                       @MaliatBes AS 'MaliatBes', 
                       (@MaliatBed - @MaliatBes) AS 'Maliat', 
                       (@Sandogh + @CheckDaryafti - @CheckPardakhti + @Bank + @Bedehkar - @Bestankar + @VisitorsBedehkar - @VisitorsBestankar + @WorkBedehkar - @WorkBestankar + @Anbars + @Darai + (@MaliatBed - @MaliatBes)) AS sumall;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Report_Parts_CustomerActivity]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Report_Parts_CustomerActivity];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Report_Parts_CustomerActivity]
(@LineId       INT, 
 @CustomerId   INT, 
 @showInReport BIT, 
 @Status       BIT, 
 @dontShowZero BIT, 
 @FromDateIn   NVARCHAR(10), 
 @ToDate       NVARCHAR(10), 
 @fromLastZero BIT
)
RETURNS @actParts TABLE
(Id                  INT, 
 CustActBesPeriod    MONEY, 
 CustActBedPeriod    MONEY, 
 CustActRemainPeriod MONEY, 
 CustActBesAll       MONEY, 
 CustActBedAll       MONEY, 
 CustActRemainAll    MONEY, 
 CustomerName        NVARCHAR(MAX), 
 CustomerAddress     NVARCHAR(MAX), 
 CustomerTel         NVARCHAR(MAX), 
 CustomerMobile      NVARCHAR(MAX)
)
AS
     BEGIN
         DECLARE @actPartsMoney TABLE
         (CustActBesPeriod    MONEY, 
          CustActBedPeriod    MONEY, 
          CustActRemainPeriod MONEY, 
          CustActBesAll       MONEY, 
          CustActBedAll       MONEY, 
          CustActRemainAll    MONEY
         );
         DECLARE @acts TABLE
         (Date NVARCHAR(10), 
          Bes  MONEY, 
          Bed  MONEY
         );
         DECLARE @bed_gh MONEY;
         DECLARE @bes_gh MONEY;
         DECLARE @FromDate NVARCHAR(10);
         IF(@fromLastZero = 1)
             BEGIN
                 SET @FromDate =
                 (
                     SELECT dbo.last_z(@CustomerId)
                 );
             END;
             ELSE
             BEGIN
                 SET @FromDate = @FromDateIn;
             END;
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 IF(@showInReport = 0)
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                         );
                     END;
                     ELSE
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                         );
                     END;
                 IF(@bed_gh IS NULL)
                     BEGIN
                         SET @bed_gh = 0;
                     END;
                 IF(@bes_gh IS NULL)
                     BEGIN
                         SET @bes_gh = 0;
                     END;
                 INSERT INTO @acts
                 VALUES
                 ('', 
                  @bes_gh, 
                  @bed_gh
                 );
                 IF(@showInReport = 0)
                     BEGIN
                         INSERT INTO @acts
                                SELECT dbo.cust_act.date, 
                                       dbo.cust_act.act_bes, 
                                       dbo.cust_act.act_bed
                                FROM dbo.CUSTOMERS
                                     INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                      AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                      AND ((dbo.cust_act.act_bes > CASE
                                                                       WHEN @dontShowZero = 1
                                                                       THEN 0
                                                                   END)
                                           OR (dbo.cust_act.act_bed > CASE
                                                                          WHEN @dontShowZero = 1
                                                                          THEN 0
                                                                      END)
                                           OR @dontShowZero = 0)
                                ORDER BY dbo.cust_act.date;
                     END;
                     ELSE
                     BEGIN
                         IF(@Status = 0)
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                             ELSE
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND CASE act_id
                                                      WHEN 20
                                                      THEN
                                        (
                                            SELECT sail.STATUS
                                            FROM sailfact AS sail
                                            WHERE rdf__ =
                                        (
                                            SELECT MAX(rdf__)
                                            FROM sailfact
                                            WHERE shfacfo = sail.shfacfo
                                        )
                                                  AND shfacfo = cust_act.ghno
                                        )
                                                      ELSE 1
                                                  END = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                     END;
             END;
             ELSE
             BEGIN
                 IF(@showInReport = 0)
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                     END;
                     ELSE
                     BEGIN
                         SET @bed_gh =
                         (
                             SELECT SUM(act_bed)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                         SET @bes_gh =
                         (
                             SELECT SUM(act_bes)
                             FROM cust_act
                             WHERE shmo = @CustomerId
                                   AND cust_act.ShowInReport = 1
                                   AND date < @FromDate
                                   AND sysid = @LineId
                         );
                     END;
                 IF(@bed_gh IS NULL)
                     BEGIN
                         SET @bed_gh = 0;
                     END;
                 IF(@bes_gh IS NULL)
                     BEGIN
                         SET @bes_gh = 0;
                     END;
                 INSERT INTO @acts
                 VALUES
                 ('', 
                  @bes_gh, 
                  @bed_gh
                 );
                 IF(@showInReport = 0)
                     BEGIN
                         INSERT INTO @acts
                                SELECT dbo.cust_act.date, 
                                       dbo.cust_act.act_bes, 
                                       dbo.cust_act.act_bed
                                FROM dbo.CUSTOMERS
                                     INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                      AND sysid = @LineId
                                      AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                      AND ((dbo.cust_act.act_bes > CASE
                                                                       WHEN @dontShowZero = 1
                                                                       THEN 0
                                                                   END)
                                           OR (dbo.cust_act.act_bed > CASE
                                                                          WHEN @dontShowZero = 1
                                                                          THEN 0
                                                                      END)
                                           OR @dontShowZero = 0)
                                ORDER BY dbo.cust_act.date;
                     END;
                     ELSE
                     BEGIN
                         IF(@Status = 0)
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND sysid = @LineId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                             ELSE
                             BEGIN
                                 INSERT INTO @acts
                                        SELECT dbo.cust_act.date, 
                                               dbo.cust_act.act_bes, 
                                               dbo.cust_act.act_bed
                                        FROM dbo.CUSTOMERS
                                             INNER JOIN dbo.cust_act ON dbo.CUSTOMERS.SHMO = dbo.cust_act.shmo
                                        WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                                              AND sysid = @LineId
                                              AND (dbo.cust_act.date BETWEEN @FromDate AND @ToDate)
                                              AND cust_act.showinreport = 1
                                              AND CASE act_id
                                                      WHEN 20
                                                      THEN
                                        (
                                            SELECT sail.STATUS
                                            FROM sailfact AS sail
                                            WHERE rdf__ =
                                        (
                                            SELECT MAX(rdf__)
                                            FROM sailfact
                                            WHERE shfacfo = sail.shfacfo
                                                  AND sysid = @LineId
                                        )
                                                  AND shfacfo = cust_act.ghno
                                                  AND sysid = @LineId
                                        )
                                                      ELSE 1
                                                  END = 1
                                              AND ((dbo.cust_act.act_bes > CASE
                                                                               WHEN @dontShowZero = 1
                                                                               THEN 0
                                                                           END)
                                                   OR (dbo.cust_act.act_bed > CASE
                                                                                  WHEN @dontShowZero = 1
                                                                                  THEN 0
                                                                              END)
                                                   OR @dontShowZero = 0)
                                        ORDER BY dbo.cust_act.date;
                             END;
                     END;
             END;
         INSERT INTO @actPartsMoney
         (CustActBesPeriod, 
          CustActBedPeriod, 
          CustActRemainPeriod, 
          CustActBesAll, 
          CustActBedAll, 
          CustActRemainAll
         )
                SELECT SUM(besP) AS CustActBesPeriod, 
                       SUM(bedP) AS CustActBedPeriod, 
                       SUM(remainP) AS CustActRemainPeriod, 
                       SUM(besAll) AS CustActBesAll, 
                       SUM(bedAll) AS CustActBedAll, 
                       SUM(remainAll) AS CustActRemainAll
                FROM
                (
                    SELECT *
                    FROM
                    (
                        SELECT 0 besP, 
                               0 bedP, 
                               0 remainP, 
                               SUM(Bes) AS besAll, 
                               SUM(Bed) AS bedAll, 
                               SUM(Bed) - SUM(Bes) AS remainAll
                        FROM @acts
                    ) AS a1
                    UNION
                    (
                        SELECT SUM(Bes) AS besP, 
                               SUM(Bed) AS bedP, 
                               SUM(Bed) - SUM(Bes) AS remainP, 
                               0 besAll, 
                               0 bedAll, 
                               0 remainAll
                        FROM @acts
                        WHERE Date <> ''
                    )
                ) AS t;
         INSERT INTO @actParts
         (CustActBesPeriod, 
          CustActBedPeriod, 
          CustActRemainPeriod, 
          CustActBesAll, 
          CustActBedAll, 
          CustActRemainAll, 
          CustomerName, 
          CustomerTel, 
          CustomerMobile, 
          CustomerAddress
         )
                SELECT CustActBesPeriod, 
                       CustActBedPeriod, 
                       CustActRemainPeriod, 
                       CustActBesAll, 
                       CustActBedAll, 
                       CustActRemainAll, 
                       MONAME, 
                       tell1, 
                       cell, 
                       addre
                FROM @actPartsMoney s1, 
                (
                    SELECT MONAME, 
                           tell1, 
                           cell, 
                           addre
                    FROM dbo.CUSTOMERS
                    WHERE dbo.CUSTOMERS.SHMO = @CustomerId
                ) AS s2;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_Report_Profit]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_Report_Profit];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_Report_Profit]
(@LineId   INT, 
 @FromDate NVARCHAR(10), 
 @ToDate   NVARCHAR(10)
)
RETURNS @profitTable TABLE
(ProfitTotalProducts         DECIMAL(18, 0), 
 ProfitItemsDiscount         DECIMAL(18, 0), 
 ProfitPersonalsSalary       DECIMAL(18, 0), 
 ProfitDiscountsFromCustomer DECIMAL(18, 0), 
 ProfitDiscountsToCustomer   DECIMAL(18, 0), 
 ProfitWorkersSalary         DECIMAL(18, 0), 
 ProfitBedCost               DECIMAL(18, 0), 
 ProfitBesCost               DECIMAL(18, 0), 
 ProfitBedIncome             DECIMAL(18, 0), 
 ProfitBesIncome             DECIMAL(18, 0), 
 ProfitTransfer              DECIMAL(18, 0), 
 ProfitNet                   DECIMAL(18, 0)
)
AS
     BEGIN
         DECLARE @ProfitTotalProducts DECIMAL(18, 0);
         DECLARE @ProfitItemsDiscount DECIMAL(18, 0);
         DECLARE @ProfitPersonalsSalary DECIMAL(18, 0);
         DECLARE @ProfitDiscountsFromCustomer DECIMAL(18, 0);
         DECLARE @ProfitDiscountsToCustomer DECIMAL(18, 0);
         DECLARE @ProfitWorkersSalary DECIMAL(18, 0);
         DECLARE @ProfitBedCost DECIMAL(18, 0)= 0;
         DECLARE @ProfitBesCost DECIMAL(18, 0)= 0;
         DECLARE @ProfitBedIncome DECIMAL(18, 0)= 0;
         DECLARE @ProfitBesIncome DECIMAL(18, 0)= 0;
         DECLARE @ProfitTransfer DECIMAL(18, 0);
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 SET @ProfitTotalProducts = ISNULL(
                 (
                     SELECT SUM(gain)
                     FROM dbo.ka_act
                     WHERE active = 't'
                           AND rdf_kh IS NOT NULL
                           AND act_id IN(17, 18, 20, 21, 25, 27)
                     AND act_date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitItemsDiscount = ISNULL(
                 (
                     SELECT SUM(SumTafifAghlam_fel)
                     FROM dbo.sailfact
                     WHERE active = 't'
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitPersonalsSalary = ISNULL(
                 (
                     SELECT SUM(act_bes - act_bed)
                     FROM dbo.cust_act
                     WHERE act_id IN(55, 56)
                     AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitDiscountsFromCustomer = ISNULL(
                 (
                     SELECT SUM(mab)
                     FROM dbo.tafif
                     WHERE Active = 1
                           AND mod = 1
                           AND p = 2
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitDiscountsToCustomer = ISNULL(
                 (
                     SELECT SUM(mab)
                     FROM dbo.tafif
                     WHERE Active = 1
                           AND mod = 1
                           AND p = 1
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitWorkersSalary = ISNULL(
                 (
                     SELECT SUM(act_bes)
                     FROM
                 (
                     SELECT *
                     FROM dbo.cust_act
                     WHERE act_id = 58
                           AND date BETWEEN @FromDate AND @ToDate
                 ) AS act58
                 ), 0) - ISNULL(
                 (
                     SELECT SUM(act_bed)
                     FROM
                 (
                     SELECT *
                     FROM dbo.cust_act
                     WHERE act_id = 57
                           AND date BETWEEN @FromDate AND @ToDate
                 ) AS act57
                 ), 0);
                 SET @ProfitTransfer = ISNULL(
                 (
                     SELECT SUM(barbari)
                     FROM dbo.sailfact
                     WHERE active = 't'
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
             END;
             ELSE
             BEGIN
                 SET @ProfitTotalProducts = ISNULL(
                 (
                     SELECT SUM(gain)
                     FROM dbo.ka_act
                     WHERE active = 't'
                           AND sysid IN(@LineId)
                     AND rdf_kh IS NOT NULL
                     AND act_id IN(17, 18, 20, 21, 25, 27)
                 AND act_date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitItemsDiscount = ISNULL(
                 (
                     SELECT SUM(SumTafifAghlam_fel)
                     FROM dbo.sailfact
                     WHERE active = 't'
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitPersonalsSalary = ISNULL(
                 (
                     SELECT SUM(act_bes - act_bed)
                     FROM dbo.cust_act
                     WHERE act_id IN(55, 56)
                     AND sysid IN(@LineId)
                 AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitDiscountsFromCustomer = ISNULL(
                 (
                     SELECT SUM(mab)
                     FROM dbo.tafif
                     WHERE Active = 1
                           AND mod = 1
                           AND p = 2
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitDiscountsToCustomer = ISNULL(
                 (
                     SELECT SUM(mab)
                     FROM dbo.tafif
                     WHERE Active = 1
                           AND mod = 1
                           AND p = 1
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitWorkersSalary = ISNULL(
                 (
                     SELECT SUM(act_bes)
                     FROM
                 (
                     SELECT *
                     FROM dbo.cust_act
                     WHERE act_id = 58
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ) AS act58
                 ), 0) - ISNULL(
                 (
                     SELECT SUM(act_bed)
                     FROM
                 (
                     SELECT *
                     FROM dbo.cust_act
                     WHERE act_id = 57
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ) AS act57
                 ), 0);
                 SET @ProfitTransfer = ISNULL(
                 (
                     SELECT SUM(barbari)
                     FROM dbo.sailfact
                     WHERE active = 't'
                           AND sysid IN(@LineId)
                     AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
             END;
         IF(
         (
             SELECT COUNT(*)
             FROM dbo.overal_setting
             WHERE id = 74
                   AND value = 1
         ) = 0)
             BEGIN
                 SET @ProfitBedCost = ISNULL(
                 (
                     SELECT SUM(az.bed)
                     FROM act_zirsarfasls az
                          JOIN dbo.zirsarfasls z ON az.rdf_zirsarfasls = z.rdf
                          JOIN sarfasls s ON z.rdf_sarfasl = s.rdf
                          JOIN GroupSarfasl GS ON s.GroupSarfaslID = GS.GroupSarfaslID
                     WHERE GS.Kind = 1
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitBesCost = ISNULL(
                 (
                     SELECT SUM(az.bes)
                     FROM act_zirsarfasls az
                          JOIN dbo.zirsarfasls z ON az.rdf_zirsarfasls = z.rdf
                          JOIN sarfasls s ON z.rdf_sarfasl = s.rdf
                          JOIN GroupSarfasl GS ON s.GroupSarfaslID = GS.GroupSarfaslID
                     WHERE GS.Kind = 1
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitBedIncome = ISNULL(
                 (
                     SELECT SUM(az.bed)
                     FROM act_zirsarfasls az
                          JOIN dbo.zirsarfasls z ON az.rdf_zirsarfasls = z.rdf
                          JOIN sarfasls s ON z.rdf_sarfasl = s.rdf
                          JOIN GroupSarfasl GS ON s.GroupSarfaslID = GS.GroupSarfaslID
                     WHERE GS.Kind = 5
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
                 SET @ProfitBesIncome = ISNULL(
                 (
                     SELECT SUM(az.bes)
                     FROM act_zirsarfasls az
                          JOIN dbo.zirsarfasls z ON az.rdf_zirsarfasls = z.rdf
                          JOIN sarfasls s ON z.rdf_sarfasl = s.rdf
                          JOIN GroupSarfasl GS ON s.GroupSarfaslID = GS.GroupSarfaslID
                     WHERE GS.Kind = 5
                           AND date BETWEEN @FromDate AND @ToDate
                 ), 0);
             END;
         DECLARE @ProfitNet DECIMAL(18, 0)= @ProfitTotalProducts - @ProfitPersonalsSalary + @ProfitDiscountsFromCustomer - @ProfitDiscountsToCustomer - @ProfitWorkersSalary - @ProfitBedCost + @ProfitBesCost - @ProfitBedIncome + @ProfitBesIncome + @ProfitTransfer;
         INSERT INTO @profitTable
                SELECT @ProfitTotalProducts, 
                       @ProfitItemsDiscount, 
                       @ProfitPersonalsSalary, 
                       @ProfitDiscountsFromCustomer, 
                       @ProfitDiscountsToCustomer, 
                       @ProfitWorkersSalary, 
                       @ProfitBedCost, 
                       @ProfitBesCost, 
                       @ProfitBedIncome, 
                       @ProfitBesIncome, 
                       @ProfitTransfer, 
                       @ProfitNet;
         RETURN;
     END;"
            ,
            @"IF EXISTS
(
    SELECT *
    FROM sys.objects
    WHERE object_id = OBJECT_ID(N'[Hamrah].[Udf_GetLastSailForCustomerGoods]')
          AND type IN(N'FN', N'IF', N'TF', N'FS', N'FT')
)
    DROP FUNCTION [Hamrah].[Udf_GetLastSailForCustomerGoods];"
            ,
            @"CREATE FUNCTION [Hamrah].[Udf_GetLastSailForCustomerGoods]
(@LineId     INT, 
 @CustomerId BIGINT, 
 @GoodsId    BIGINT
)
RETURNS NVARCHAR(4000)
AS
     BEGIN
		 declare @GoodsName nvarchar(4000) = (select naka from inventory where shka = @GoodsId)
		 declare @CustomerName nvarchar(4000) = (select moname from CUSTOMERS where SHMO = @CustomerId)

         DECLARE @Result NVARCHAR(4000);
         SET @Result = 'هيچ سابقه خريدي از كالا براي اين مشتري وجود ندارد';
         IF(@LineId <= 1
            OR @LineId IS NULL)
             BEGIN
                 SELECT @Result =
                 (
                     SELECT TOP 1 'فاكتور ' + CAST(sf.[shfacfo] AS NVARCHAR(4000)) + ' در تاريخ ' + CAST(sf.[date] AS NVARCHAR(4000)) + ' مبلغ ' + CAST(Format(ssf.[JOZPRICE], '#,0') AS NVARCHAR(4000)) + ' با درصد تخفيف ' + replace(CAST(ssf.[PERTAFIF] AS NVARCHAR(4000)), '.00', '') + ' و با تخفيف پروموشن ' + replace(CAST(ssf.[PerPromotion] AS NVARCHAR(4000)), '.000', '')
                     FROM [dbo].[sailfact] AS sf
                          LEFT JOIN [dbo].[subsailfact] AS ssf ON sf.[shfacfo] = ssf.[shfacfo]
                     WHERE sf.[active] = 't'
                           AND sf.[shmo] = @CustomerId
                           AND ssf.[SHKA] = @GoodsId
                     ORDER BY sf.[date] DESC, sf.[shfacfo] DESC
                 );
             END;
             ELSE
             BEGIN
                 SELECT @Result =
                 (
                     SELECT TOP 1 'فاكتور ' + CAST(sf.[shfacfo] AS NVARCHAR(4000)) + ' در تاريخ ' + CAST(sf.[date] AS NVARCHAR(4000)) + ' مبلغ ' + CAST(Format(ssf.[JOZPRICE], '#,0') AS NVARCHAR(4000)) + ' با درصد تخفيف ' + replace(CAST(ssf.[PERTAFIF] AS NVARCHAR(4000)), '.00', '') + ' و با تخفيف پروموشن ' + replace(CAST(ssf.[PerPromotion] AS NVARCHAR(4000)), '.000', '') AS 'ttt'
                     FROM [dbo].[sailfact] AS sf
                          LEFT JOIN [dbo].[subsailfact] AS ssf ON sf.[shfacfo] = ssf.[shfacfo]
                     WHERE sf.[active] = 't'
                           AND sf.sysid = @LineId
                           AND sf.[shmo] = @CustomerId
                           AND ssf.[SHKA] = @GoodsId
                     ORDER BY sf.[date] DESC, sf.[shfacfo] DESC
                 );
             END;
         RETURN ISNULL(@Result, 'هيچ سابقه خريدي از كالا براي اين مشتري وجود ندارد');
     END;"
            //======================================
            //   Views
            //======================================
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_BestankaranGhadimi]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_BestankaranGhadimi];"
            ,
            @"CREATE VIEW [Hamrah].[View_BestankaranGhadimi]
AS
     SELECT CASE special
                WHEN 't'
                THEN CAST(1 AS BIT)
                ELSE CAST(0 AS BIT)
            END AS IsSpecial, 
            Bes.shmo AS CustomerId, 
            tell1 AS CustomerTel1, 
            moname AS CustomerName, 
            addre AS CustomerAddress, 
            dd AS Date, 
            dd AS StartBesDate, 
            mm AS StartBesPrice, 
            man AS BesPrice, 
            v.vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            rdf_masir AS RouteId, 
            rdf_region AS RegionId, 
            rdf_city AS CityId, 
            ProvinceID AS ProvinceId, 
            SysID AS LineId, 
            group_rdf AS CustomerGroupId
     FROM dbo.VW_BestankaranGhadimi Bes
          JOIN sys_cus sc ON Bes.shmo = sc.Shmo
          JOIN visitors v ON Bes.vis_rdf = v.vis_rdf;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_BedehkaranGhadimi]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_BedehkaranGhadimi];"
            ,
            @"CREATE VIEW [Hamrah].[View_BedehkaranGhadimi]
AS
     SELECT CASE special
                WHEN 't'
                THEN CAST(1 AS BIT)
                ELSE CAST(0 AS BIT)
            END AS IsSpecial, 
            Bed.shmo AS CustomerId, 
            tell1 AS CustomerTel1, 
            moname AS CustomerName, 
            addre AS CustomerAddress, 
            dd AS Date, 
            dd AS StartBedDate, 
            mm AS StartBedPrice, 
            man AS BedPrice, 
            v.vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            rdf_masir AS RouteId, 
            rdf_region AS RegionId, 
            rdf_city AS CityId, 
            ProvinceID AS ProvinceId, 
            SysID AS LineId, 
            group_rdf AS CustomerGroupId
     FROM dbo.VW_BedehkaranGhadimi_Rewrite Bed
          JOIN sys_cus sc ON Bed.shmo = sc.Shmo
          JOIN visitors v ON Bed.vis_rdf = v.vis_rdf;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_Comission]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_Comission];"
            ,
            @"CREATE VIEW [Hamrah].[View_Comission]
AS
     SELECT f.act_date AS Date, 
            v.vis_rdf AS VisitorId, 
            v.vis_name AS VisitorName, 
            supervisor_rdf AS SupervisorId, 
            kol_price AS Sum, 
            kol_price_tafif AS TotalSum, 
            Vis_sahm AS VisitorShare, 
            SysID AS LineId
     FROM dbo.VWForushKhales f
          JOIN visitors v ON f.vis_rdf = v.vis_rdf;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_CustActReturnDetail]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_CustActReturnDetail];"
            ,
            @"CREATE VIEW [Hamrah].[View_CustActReturnDetail]
AS
     SELECT sh_sanad AS CustActNumber, 
            naka AS CustActDescription, 
            kol_price AS CustActRawPrice, 
            tedvah AS UnitsNumber, 
            JozPrice AS ItemsPrice, 
            tedjoz AS ItemsNumber, 
            kol_price_tafif AS CustActTotalPrice, 
            kol_price - kol_price_tafif AS CustActDiscountPrice, 
            sysid AS LineId
     FROM dbo.VW_AllBargashti;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_CustActSellDetail]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_CustActSellDetail];"
            ,
            @"CREATE VIEW [Hamrah].[View_CustActSellDetail]
AS
     SELECT shfac AS CustActNumber, 
            naka AS CustActDescription, 
            price_kol AS CustActRawPrice, 
            tedvah AS UnitsNumber, 
            JozPrice AS ItemsPrice, 
            tedjoz AS ItemsNumber, 
            priceKol_tafif AS CustActTotalPrice, 
            price_kol - priceKol_tafif AS CustActDiscountPrice, 
            sysid AS LineId
     FROM dbo.VW_FORUSH_RizAghlam_Nakhales;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_CustomersList]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_CustomersList];"
            ,
            @"CREATE VIEW [Hamrah].[View_CustomersList]
AS
     SELECT CASE
                WHEN man > 0
                THEN 1
                WHEN man = 0
                THEN 0
                ELSE-1
            END AS BalanceStatus,
            CASE
                WHEN man > 0
                THEN 'بدهکار'
                WHEN man = 0
                THEN '--'
                ELSE 'بستانکار'
            END AS CustomerBalanceTag, 
            CUSTOMERS.shmo AS CustomerId, 
            tell1 AS CustomerTel1, 
            tell2 AS CustomerTel2, 
            moname AS CustomerName, 
            addre AS CustomerAddress, 
            c_mel AS CustomerNationalCode, 
            man AS CustomerRemain, 
            cell AS CustomerMobile, 
            c_egh AS CustomerEconomicCode, 
            c_pos AS CustomerPostalCode, 
            v.vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            RDF_masir AS RouteId, 
            rdf_region AS RegionId, 
            rdf_city AS CityId, 
            ProvinceID AS ProvinceId, 
            sharh AS CustomerDescription, 
            SysID AS LineId, 
            group_rdf AS CustomerGroupId
     FROM dbo.CUSTOMERS
          JOIN dbo.CITYS ON CITYS.RDF = CUSTOMERS.rdf_city
          JOIN sys_cus sc ON CUSTOMERS.shmo = sc.Shmo
          JOIN visitors v ON CUSTOMERS.vis_rdf = v.vis_rdf;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_FactorsListSeeder]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_FactorsListSeeder];"
            ,
            @"CREATE VIEW [Hamrah].[View_FactorsListSeeder]
AS
     SELECT shfac AS FactorId, 
            SUM(price_kol) AS FactorTotal, 
            sail.shmo AS CustomerId, 
            sail.active AS FactorIsActive, 
            MONAME AS CustomerName, 
            RdfGroupCust AS CustomerGroupId, 
            v.UserID AS UserId, 
            sail.vis_rdf AS VisitorId, 
            v.vis_name AS VisitorName, 
            supervisor_rdf AS SupervisorId, 
            sail.act_date AS Date, 
            sysid AS LineId
     FROM dbo.VW_FORUSH_RizAghlam_Nakhales AS sail
          JOIN visitors v ON v.vis_rdf = sail.vis_rdf
     GROUP BY sail.shfac, 
              sail.shmo, 
              MONAME, 
              RdfGroupCust, 
              v.UserID, 
              sail.vis_rdf, 
              v.vis_name, 
              supervisor_rdf, 
              sail.act_date, 
              sysid, 
              sail.active;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_Location_Offline]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_Location_Offline];"
            ,
            @"CREATE VIEW [Hamrah].[View_Location_Offline]
AS
     SELECT vis_name AS VisitorName, 
            vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            DeviceID AS DeviceId, 
            DateAndTime AS DateTime, 
            Latitude, 
            Longitude,
            CASE
                WHEN CAST((replace((SUBSTRING((CONVERT(NVARCHAR(30),
     (
         SELECT dateadd(S, DateAndTime / 1000, '19700101 04:30:00:000')
     ), 8)), 0, 6)), ':', '')) AS INT) > 1200
                THEN dbo.what_date(dbo.UDF_Gregorian_To_Persian(
     (
         SELECT dateadd(S, DateAndTime / 1000, '19700101 04:30:00:000')
     )
                                                               ), -1
                                  )
                ELSE dbo.UDF_Gregorian_To_Persian(
     (
         SELECT dateadd(S, DateAndTime / 1000, '19700101 04:30:00:000')
     )
                                                 )
            END AS 'Date', 
            SysId AS LineId
     FROM Hamrah.DeviceLocation
          JOIN visitors ON DeviceID = rdf_device
          JOIN sys_vis sv ON vis_rdf = sv.shvis;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_Location_Online]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_Location_Online];"
            ,
            @"CREATE VIEW [Hamrah].[View_Location_Online]
AS
     SELECT vis_name AS VisitorName, 
            vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            DeviceID AS DeviceId, 
            Latitude, 
            Longitude, 
            DateAndTime AS Date, 
            SysId AS LineId
     FROM Hamrah.DeviceLocation
          JOIN visitors ON DeviceID = rdf_device
          JOIN sys_vis sv ON vis_rdf = sv.shvis
     WHERE ID IN
     (
         SELECT MAX(HD.ID)
         FROM Hamrah.DeviceLocation HD
         WHERE HD.DateAndTime > (CAST(DATEDIFF(s, '1970-01-01', CONVERT(VARCHAR(24), GETUTCDATE(), 23)) AS BIGINT) - DATEDIFF(s, GETUTCDATE(), GETDATE())) * 1000
         GROUP BY HD.DeviceID
     );"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_NetBuyItemsDetail]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_NetBuyItemsDetail];"
            ,
            @"CREATE VIEW [Hamrah].[View_NetBuyItemsDetail]
AS
     SELECT taeed AS FactorStatus, 
            shmo AS CustomerId, 
            cusgrouprdf AS CustomerGroupId, 
            RDF_masir AS RouteId, 
            RDFRegion AS RegionId, 
            RDFCity AS CityId, 
            RDFProvince AS ProvinceId, 
            group_rdf AS ProductGroupId, 
            SHKA AS ProductId, 
            rdf_anbar AS StoreId, 
            shfac AS FactorId, 
            act_date AS Date, 
            moname AS CustomerName, 
            naka AS ProductName, 
            mohvah AS ContentNumber, 
            Ted_vah_fel AS UnitsNumber, 
            Ted_joz_fel AS ItemsNumber, 
            JOZPRICE AS ItemsPrice, 
            VAHPRICE AS UnitsPrice, 
            kol_price AS Sum, 
            kol_price_tafif AS TotalSum, 
            pertafif AS DiscountPercent, 
            pPromotion AS PromotionPercent, 
            ptax AS TaxPercent, 
            pavarez AS ChargePercent, 
            CityName AS City, 
            sysid AS LineId, 
            [user] AS UserName
     FROM dbo.VWKharidKhalese;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_NetSaleItemsDetail]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_NetSaleItemsDetail];"
            ,
            @"CREATE VIEW [Hamrah].[View_NetSaleItemsDetail]
AS
     SELECT STATUS AS FactorStatus, 
            shmo AS CustomerId, 
            custGroupRdf AS CustomerGroupId, 
            f.UserID AS UserId, 
            rdf_mamorp AS DistributorId, 
            rdf_driver AS DriverId, 
            v.vis_rdf AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            RDFMasir AS RouteId, 
            RDFRegion AS RegionId, 
            RDFCity AS CityId, 
            RDFProvince AS ProvinceId, 
            group_rdf AS ProductGroupId, 
            SHKA AS ProductId, 
            rdf_anbar AS StoreId, 
            shfac AS FactorId, 
            act_date AS Date, 
            moname AS CustomerName, 
            v.vis_name AS VisitorName, 
            coka AS ProductCode, 
            naka AS ProductName, 
            mohvah AS ContentNumber, 
            tedvah_fel AS UnitsNumber, 
            tedjoz_fel AS ItemsNumber, 
            JOZPRICE AS ItemsPrice, 
            VAHPRICE AS UnitsPrice, 
            kol_price AS Sum, 
            Tafif_khales AS CountValueDiscount, 
            TafifHajmi AS ValueDiscount, 
            kol_price_tafif AS TotalSum, 
            Vis_sahm AS VisitorShare, 
            pertaf AS DiscountPercent, 
            PerPromotion AS PromotionPercent, 
            pervis AS VisitorPercent, 
            ptax AS TaxPercent, 
            pavarez AS ChargePercent, 
            code AS CustomerCode, 
            CusAddre AS Address, 
            CityName AS City, 
            CustomerCell AS Mobile, 
            CusTell1 AS Tel1, 
            CusTell2 AS Tel2, 
            SysID AS LineId, 
            [user] AS UserName
     FROM dbo.VWForushKhales f
          JOIN visitors v ON f.vis_rdf = v.vis_rdf;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_PaymentCheque]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_PaymentCheque];"
            ,
            @"CREATE VIEW [Hamrah].[View_PaymentCheque]
AS
     SELECT mod AS ChequeMode, 
            IIF(chk.shmo <> 0, 1, 0) AS ChequeType, 
            putchk_status AS ChequePassStatus, 
            chk.shmo AS CustomerId, 
            group_rdf AS CustomerGroupId, 
            chk.UserID AS UserId, 
            bankrdf AS AccountId, 
            chk.RDF_masir AS RouteId, 
            regions.rdf_region AS RegionId, 
            rdf_city AS CityId, 
            CITYS.ProvinceID AS ProvinceId, 
            chk.rdf AS Row, 
            putdate AS PayDate, 
            sardate AS DueDate, 
            girande AS Counterparty, 
            BANKNAME AS BankName, 
            SHHE AS AccountNumber, 
            shputchk AS ChequeSerial, 
            putchkdis AS Description, 
            putchkmab AS ChequePrice, 
            Status_text AS STATUS, 
            user_ AS UserName, 
            SysID AS LineId, 
            DisPutCheck AS Comment
     FROM dbo.VW_Putchk AS chk
          JOIN masir ON chk.RDF_masir = masir.rdf_masir
          JOIN sys_cus sc ON chk.shmo = sc.Shmo
          JOIN regions ON masir.rdf_region = regions.rdf_region
          JOIN CITYS ON regions.rdf_city = CITYS.RDF
          JOIN Province ON CITYS.ProvinceID = Province.ProvinceID;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_PaymentList]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_PaymentList];"
            ,
            @"CREATE VIEW [Hamrah].[View_PaymentList]
AS
     SELECT IIF(naghd > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasCash, 
            IIF(pos > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasPOS, 
            IIF(mabhavaleh > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasRemittance, 
            IIF(mabchk > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasCheque, 
            shmo AS CustomerId, 
            group_rdf AS CustomerGroupId, 
            UserID AS UserId, 
            rdf_mamorp AS DistributorId, 
            rdf_driver AS DriverId, 
            dar.vis_rdf AS VisitorId, 
            rdf_vis AS BringVisitorId, 
            dar.RDF_masir AS RouteId, 
            regions.rdf_region AS RegionId, 
            rdf_city AS CityId, 
            CITYS.ProvinceID AS ProvinceId, 
            date AS Date, 
            ghno AS ReceiptCode, 
            moa AS Counterparty, 
            mab AS TotalPrice, 
            naghd AS CashPrice, 
            mabhavaleh AS RemittancePrice, 
            pos AS POSPrice, 
            mabchk AS ChequePrice, 
            ted_chk AS ChequeCount, 
            d_p_dis AS Description, 
            sysid AS LineId, 
            user_id AS UserName
     FROM dbo.ghabz_e_pardakht AS dar
          JOIN masir ON dar.RDF_masir = masir.rdf_masir
          JOIN regions ON masir.rdf_region = regions.rdf_region
          JOIN CITYS ON regions.rdf_city = CITYS.RDF
          JOIN Province ON CITYS.ProvinceID = Province.ProvinceID;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_PreInvoiceList]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_PreInvoiceList];"
            ,
            @"CREATE VIEW [Hamrah].[View_PreInvoiceList]
AS
     SELECT IIF(TaedForush > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS PreInvoiceCanReject, 
            IIF(TaedForush = 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS PreInvoiceCanAccept, 
            TaedForush AS PreInvoiceSaleAccept, 
            shfacfo AS PreInvoiceId, 
            sail.date AS PreInvoiceDate, 
            sail.[all] AS PreInvoiceTotal, 
            sail.shmo AS CustomerId, 
            c.MONAME AS CustomerName, 
            c.man AS CustomerRemain, 
            group_rdf AS CustomerGroupId, 
            UserID AS UserId, 
            sail.vis_rdf AS VisitorId, 
            v.vis_name AS VisitorName, 
            supervisor_rdf AS SupervisorId, 
            sail.date AS Date, 
            sysid AS LineId
     FROM dbo.sailfact_pish AS sail
          JOIN visitors v ON v.vis_rdf = sail.vis_rdf
          JOIN CUSTOMERS c ON sail.shmo = c.SHMO;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_ProductList]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_ProductList];"
            ,
            @"CREATE VIEW [Hamrah].[View_ProductList]
AS
     SELECT CASE
                WHEN(anbar.mojkavah * mohvah + anbar.mojkajoz) > 0
                THEN 1
                WHEN(anbar.mojkavah * mohvah + anbar.mojkajoz) < 0
                THEN -1
                ELSE 0
            END AS StockBalance, 
            IIF(min_sef > (anbar.mojkavah * mohvah + anbar.mojkajoz), CAST(0 AS BIT), CAST(1 AS BIT)) AS OrderPointReached, 
            rdf_anbars AS StockId, 
            inv.group_rdf AS ProductGroupId, 
            anbar.shka AS Row, 
            kagroup.group_name AS ProductGroupName, 
            inv.naka AS ProductName, 
            coka AS ProductCode, 
            mohvah AS ProductContent, 
            vahsanj AS ProductContentMeasure, 
            anbar.mojkajoz AS ProductPartStock, 
            anbar.mojkavah AS ProductUnitStock, 
            reopoint AS ProductOrderPoint, 
            fp.forosh1 AS ProductSalePrice1, 
            fp.mp1 AS ProductPayTime1, 
            fp.forosh2 AS ProductSalePrice2, 
            fp.mp2 AS ProductPayTime2, 
            fp.forosh3 AS ProductSalePrice3, 
            fp.mp3 AS ProductPayTime3, 
            fp.forosh4 AS ProductSalePrice4, 
            fp.mp4 AS ProductPayTime4, 
            fp.forosh5 AS ProductSalePrice5, 
            fp.mp5 AS ProductPayTime5, 
            FinalSalePrice AS ProductConsumerPrice, 
            ExpirationDate AS ProductExpireDate, 
            anbar.name AS StoreName, 
     (
         SELECT DISTINCT 
                ISNULL(STUFF(
     (
         SELECT ', ' + CAST(ISNULL(ua.sysid, '0') AS NVARCHAR(MAX))
         FROM sys_kal UA
         WHERE UA.shka = SK2.shka FOR XML PATH(''), TYPE
     ).value('.', 'NVARCHAR(MAX)'), 1, 2, ''), '') AS 'SysIDList'
         FROM sys_kal SK2
         WHERE shka = inv.shka
     ) AS LineID,
     --SysID AS LineID, 
            buy_price AS ProductLastBuyPrice
     FROM dbo.inventory_anbars AS anbar
          JOIN inventory AS inv ON anbar.shka = inv.shka
          --JOIN sys_kal sk ON anbar.shka = sk.shka
          JOIN kagroup ON kagroup.group_rdf = inv.group_rdf
          JOIN forosh_price fp ON fp.shka = anbar.shka
     WHERE inv.active = 't'
           AND inv.black_list = 0;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_ReceivedCheque]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_ReceivedCheque];"
            ,
            @"CREATE VIEW [Hamrah].[View_ReceivedCheque]
AS
     SELECT IIF(chk_satus = 1, CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusBox, 
            IIF(chk_satus = 2, CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusAtBank, 
            IIF(chk_satus = 3, CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusCashed, 
            IIF(chk_satus = 4, CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusRejected, 
            IIF(chk_satus = 5, CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusSpent, 
            IIF(back = 't', CAST(1 AS BIT), CAST(0 AS BIT)) AS StatusReturned, 
            IIF(shmo <> 0, 1, 0) AS ChequeType, 
            IIF(shahrestan = 1, 1, 0) AS ChequeInternalStatus, 
            shmo AS CustomerId, 
            group_rdf AS CustomerGroupId, 
            chk.UserID AS UserId, 
            rdf_mamorp AS DistributorId, 
            rdf_driver AS DriverId, 
            vis_cust AS VisitorId, 
            supervisor_rdf AS SupervisorId, 
            chk.vis_rdf AS BringVisitorId, 
            chk.RDF_masir AS RouteId, 
            regions.rdf_region AS RegionId, 
            rdf_city AS CityId, 
            CITYS.ProvinceID AS ProvinceId, 
            chk.rdf AS Row, 
            getdate AS ReceiveDate, 
            sardate AS DueDate, 
            shmo AS CustomerCode, 
            vagozarande AS Counterparty, 
            getchbank AS BankName, 
            getchkshobe AS BranchName, 
            getchkshhes AS AccountNumber, 
            shgetchk AS ChequeSerial, 
            getchkdis AS Description, 
            getchkmab AS ChequePrice, 
            state AS STATUS, 
            backstate AS ChequeReturnedStatus, 
            sysid AS LineId, 
            [user] AS UserName, 
            DisGetCheck AS Comment,
			mod as ChequeMode
     FROM dbo.VW_getchk AS chk
          JOIN masir ON chk.RDF_masir = masir.rdf_masir
          JOIN visitors v ON v.vis_rdf = vis_cust
          JOIN regions ON masir.rdf_region = regions.rdf_region
          JOIN CITYS ON regions.rdf_city = CITYS.RDF
          JOIN Province ON CITYS.ProvinceID = Province.ProvinceID;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_ReceivedList]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_ReceivedList];"
            ,
            @"CREATE VIEW [Hamrah].[View_ReceivedList]
AS
     SELECT IIF(naghd > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasCash, 
            IIF(pos > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasPOS, 
            IIF(mabhavaleh > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasRemittance, 
            IIF(mabchk > 0, CAST(1 AS BIT), CAST(0 AS BIT)) AS HasCheque, 
            shmo AS CustomerId, 
            group_rdf AS CustomerGroupId, 
            dar.UserID AS UserId, 
            rdf_mamorp AS DistributorId, 
            rdf_driver AS DriverId, 
            dar.vis_rdf AS VisitorId, 
            dar.rdf_mamorm AS MamoorMotalebatId, 
            supervisor_rdf AS SupervisorId, 
            rdf_vis AS BringVisitorId, 
            dar.RDF_masir AS RouteId, 
            regions.rdf_region AS RegionId, 
            rdf_city AS CityId, 
            CITYS.ProvinceID AS ProvinceId, 
            date AS Date, 
            done_date AS DateServer, 
            ghno AS ReceiptCode, 
            moa AS Counterparty, 
            mab AS TotalPrice, 
            mab AS Price, 
            naghd AS CashPrice, 
            mabhavaleh AS RemittancePrice, 
            pos AS POSPrice, 
            mabchk AS ChequePrice, 
            Countmabhavaleh AS RemittanceCount, 
            Countpos AS POSCount, 
            ted_chk AS ChequeCount, 
            TafifRiali AS RialDiscount, 
            d_p_dis AS Description, 
            sysid AS LineId, 
            user_id AS UserName
     FROM dbo.ghabz_e_daryaft AS dar
          JOIN masir ON dar.RDF_masir = masir.rdf_masir
          JOIN visitors v ON v.vis_rdf = dar.vis_rdf
          JOIN regions ON masir.rdf_region = regions.rdf_region
          JOIN CITYS ON regions.rdf_city = CITYS.RDF
          JOIN Province ON CITYS.ProvinceID = Province.ProvinceID;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_VisitorsSale]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_VisitorsSale];"
            ,
            @"CREATE VIEW [Hamrah].[View_VisitorsSale]
AS
     SELECT STATUS AS FactorStatus, 
            shmo AS CustomerId, 
            [user] AS UserName, 
            rdf_mamorp AS DistributorId, 
            rdf_driver AS DriverId, 
            vis_rdf AS VisitorId, 
            RDF_masir AS RouteId, 
            RegionID AS RegionId, 
            CityRDF AS CityId, 
            ProvinceID AS ProvinceId, 
            group_rdf AS ProductGroupId, 
            coka AS ProductId, 
            rdf_anbar AS StoreId, 
            RdfGroupCust AS CustomerGroupId, 
            act_date AS Date, 
            vis_name AS VisitorName, 
            NPricekol AS SalePrice, 
            Ntafif AS GrossDiscount, 
            NPricekol_Taf AS FinalGrossPrice, 
            BPricekol AS ReturnPrice, 
            Btafif AS ReturnDiscount, 
            BPricekol_Taf AS FinalReturnPrice, 
            KHPricekol AS NetPrice, 
            KHtafif AS NetDiscount, 
            KHPricekol_Taf AS FinalNetPrice, 
            NCountFactor AS SaleFactorsNumber, 
            KHCountFactor AS NetSaleFactorsNumber, 
            BCountFactor AS ReturnSaleFactorsNumber, 
            Ntedvah AS SaleUnitsNumber, 
            Ntedjoz AS SaleItemsNumber, 
            Btedvah AS ReturnUnitsNumber, 
            Btedjoz AS ReturnItemsNumber, 
            KHtedvah AS NetUnitsNumber, 
            KHtedjoz AS NetItemsNumber, 
            vazn AS SaleWeight, 
            Bvazn AS ReturnWeight, 
            KHvazn AS NetWeight, 
            KHvis_sahm AS NetPorsant, 
            CountKala AS ProductsNumber, 
            KindKala AS ProductGroupsNumber, 
            sysid AS LineId, 
            countcustomer AS CustomersNumber
     FROM dbo.VW_Forush_DarBazeZamani;"
            ,
            @"IF OBJECT_ID(N'[Hamrah].[View_TahlilForooshKhales]', 'V') IS NOT NULL
    DROP VIEW [Hamrah].[View_TahlilForooshKhales];"
            ,
            @"CREATE VIEW [Hamrah].[View_TahlilForooshKhales]
AS
     SELECT [shfac] AS FactorNumber, 
            [act_date] AS [Date], 
            [moname] AS CustomerName, 
            [vis_name] AS VisitorName, 
            [coka] AS GoodsCode, 
            [naka] AS GoodsName, 
            [mohvah] AS GoodsMohtava, 
            [tedvah_fel] AS VahedCount, 
            [tedjoz_fel] AS JozCount, 
            [JOZPRICE] AS JozPrice, 
            [VAHPRICE] AS VahedPrice, 
            [kol_price] AS KolPrice, 
            [Tafif_khales] AS TakhfifKhales, 
            [TafifHajmi] AS TakhfifHajmi, 
            [kol_price_tafif] AS KolPriceAfterTakhfif, 
            [Vis_sahm] AS VisitorSahm, 
            [pertaf] AS TakhfifPercent, 
            [PerPromotion] AS PromotionPercent, 
            [pervis] AS VisitorPercent, 
            [ptax] AS TaxPercent, 
            [pavarez] AS AvarezPercent, 
            [code] AS CustomerCode, 
            [CusAddre] AS CustomerAddress, 
            [CityName] AS CityName, 
            [CustomerCell] AS CustomerMobile, 
            [CusTell1] AS CustomerTell1, 
            [CusTell2] AS CustomerTell2, 
            [user] AS [Username], 
            [sysid] AS LineId, 
            [Status] AS FactorStatus, 
            [custGroupRdf] AS CustomerGroupId, 
            [shmo] AS CustomerId, 
            [vis_rdf] AS VisitorId, 
            [rdf_driver] AS DriverId, 
            [rdf_mamorp] AS MamoorPakhshId, 
            [UserID] AS UserId, 
            [group_rdf] AS GoodsGroupId, 
            [shka] AS GoodsId, 
            [rdf_anbar] AS InventoryId, 
            [RdfProvince] AS ProvinceId, 
            [RdfCity] AS CityId, 
            [RdfRegion] AS RegionId, 
            [RdfMasir] AS RouteId
     FROM [dbo].[VWForushKhales];"
            ,
            @"
ALTER VIEW [dbo].[VWRizAghlamBargashti]
AS
SELECT        dbo.VW_AllBargashti.rdf_anbar
			, dbo.VW_AllBargashti.rdf_kh
			, dbo.VW_AllBargashti.sysid
			, dbo.VW_AllBargashti.vahprice
			, dbo.VW_AllBargashti.litakhma
			, dbo.VW_AllBargashti.rdf
			, dbo.VW_AllBargashti.group_rdf
			, dbo.VW_AllBargashti.kol_price
			, dbo.VW_AllBargashti.kol_price_tafif
			, dbo.VW_AllBargashti.shfac
			, dbo.VW_AllBargashti.sh_back_sanad
			, dbo.VW_AllBargashti.act_id
			, dbo.VW_AllBargashti.act_date
			, dbo.VW_AllBargashti.[user]
			, dbo.VW_AllBargashti.[UserID]
			, dbo.VW_AllBargashti.shka
			, dbo.VW_AllBargashti.naka
			,case ISNULL(dbo.VW_AllBargashti.active, 't') when 't' then 0 when 'f' then dbo.VW_AllBargashti.barbari end as barbari
			, dbo.VW_AllBargashti.mohvah
			, dbo.VW_AllBargashti.tedvah
			, dbo.VW_AllBargashti.tedjoz
			, dbo.VW_AllBargashti.jozprice
			, dbo.VW_AllBargashti.vis_rdf
			,cast( dbo.VW_AllBargashti.ptax as decimal(18,3)) as 'ptax'
			, cast(dbo.VW_AllBargashti.pertaf as decimal(18,3)) as 'pertaf'
			,cast( dbo.VW_AllBargashti.pervis as decimal(18,3)) as 'pervis'
			,cast(VW_AllBargashti.vis_sahm as decimal(18,3)) as 'vis_sahm'
			, dbo.VW_AllBargashti.pavarez
			, dbo.VW_AllBargashti.HAct_id
			, dbo.VW_AllBargashti.sh_sanad
			, dbo.VW_AllBargashti.sh_factor
			, dbo.VW_AllBargashti.shmo
			, dbo.VW_AllBargashti.sh_taraz
			, dbo.VW_AllBargashti.Type_bargashti
			, dbo.VW_AllBargashti.date_forosh
			, dbo.VW_AllBargashti.PerFine
			, dbo.VW_AllBargashti.act_dis
			, dbo.VW_AllBargashti.MONAME AS 'moshtari'
			, dbo.VW_AllBargashti.CustGroupRDF AS 'CusGroupRDF'
			, dbo.VW_AllBargashti.RDF_masir
			, dbo.VW_AllBargashti.active
			, dbo.VW_AllBargashti.rdf_driver
			,dbo.VW_AllBargashti.rdf_mamorp
			, dbo.VW_AllBargashti.done_date
			, dbo.VW_AllBargashti.VisName
			, dbo.VW_AllBargashti.VisNamePerfine
			, dbo.VW_AllBargashti.VisIDPerfine
			, dbo.VW_AllBargashti.RevocationID
			, dbo.VW_AllBargashti.RevocationName
			, dbo.VW_AllBargashti.visitorGarima
			, dbo.VW_AllBargashti.c_mel
			, dbo.VW_AllBargashti.c_egh
			, dbo.VW_AllBargashti.c_pos
			,isnull(dbo.VW_AllBargashti.Official , 0 ) as 'Official'
FROM            dbo.VW_AllBargashti "
            #endregion
        };
        #endregion
    }
}

/*
 * Saves a batch of tablet location readings for the device that matches a CPU identifier, but only
 * when a local settings file turns location on. GetUserLocation checks that setting first. It then
 * builds one SQL batch that finds the device, stages the readings in a table variable, copies them
 * into the device location table and selects each reading's LocID with its staged row number. It
 * passes that batch to ToolBox.RunTask; when the setting is off it returns null.
 */
using ZenneVan.Models.DTO;
using ZenneVan.Helper;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace ZenneVan.Services
{
    public class TabletService : ITabletService
    {

        public async Task<List<TabletLocationConfirmIDs>> GetUserLocation(int VisitorID, TabletDTOList TabletDTOList, string CPUID, ResultModel<List<TabletLocationConfirmIDs>> ResultModel)
        {
            try
            {
                string queryText;

                bool HasLocationSetting = GetHasLocationSetting();
                if (HasLocationSetting)
                {
                    StringBuilder? query = new();
                    query.AppendLine($"DECLARE @DeviceID INT;");
                    // Doubling single quotes keeps the CPUID inside its string literal.
                    query.AppendLine($"SELECT @DeviceID = DeviceID FROM Hamrah.Device WHERE CPUID = '{CPUID?.Replace("'", "''")}' AND Status = 1;");
                    query.AppendLine($"DECLARE @TabletLocation TABLE (LocID INT, DeviceLocationID INT);");
                    // The identity column numbers readings 1, 2, 3 in the order they are appended,
                    // so three readings get DeviceLocationID 1 to 3.
                    query.AppendLine($@"
DECLARE @Input TABLE (
	DeviceLocationID  INT IDENTITY(1,1),
    LocID INT,
    Date BIGINT,
    Lat FLOAT,
    Long FLOAT,
    Speed FLOAT,
    Accuracy DECIMAL(18, 0)
);");

                    foreach (var item in TabletDTOList.TabletDTOs)
                    {
                        query.AppendLine($"INSERT INTO @Input VALUES ({item.locId}, {item.date}, {item.locLat}, {item.locLong}, {item.speed}, {item.accuracy});");
                    }
                    query.AppendLine($@"
INSERT INTO Hamrah.DeviceLocation (DeviceID, DateAndTime, Latitude, Longitude, Angle, Speed, Accuracy)
SELECT 
    @DeviceID, 
    inp.Date, 
    inp.Lat, 
    inp.Long, 
    NULL, 
    inp.Speed, 
    inp.Accuracy
FROM @Input inp;
");
                    // These DeviceLocationID values are positions in the staging table, not keys
                    // from Hamrah.DeviceLocation.
                    query.AppendLine($@"SELECT LocID , DeviceLocationID  FROM @Input;");

                    queryText = query.ToString();
                }
                else
                {
                    return null;
                }

                return await ToolBox.RunTask<TabletLocationConfirmIDs>(queryText);

            }
            catch (Exception)
            {
                // The message is set on the caller's ResultModel before rethrowing, so the caller
                // gets both the text and the exception.
                ResultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                throw;
            }
        }

        private bool GetHasLocationSetting()
        {
            // Path to the XML file
            try
            {
                string filePath = Path.Combine(AppContext.BaseDirectory, "TabletSettings.xml");
                if (File.Exists(filePath))
                {

                    // Load the XML document
                    XmlDocument xmlDoc = new();
                    xmlDoc.Load(filePath);

                    // Select the HasLocation node
                    XmlNode? hasLocationNode = xmlDoc.SelectSingleNode("/TabletSettings/HasLocation");

                    // Check if the node exists
                    if (hasLocationNode != null)
                    {
                        // Only text that bool.TryParse reads as true, such as "true" or "True",
                        // turns location on; "1" or "yes" give false.
                        return bool.TryParse(hasLocationNode.InnerText, out bool hasLocation) && hasLocation;
                    }
                    else
                    {
                        return false;

                    }
                }
            }
            catch (Exception ex)
            {
                // Any load or parse error is logged and treated as location off.
                Console.WriteLine("Error reading HasLocation setting: " + ex.Message);
            }
            return false;
        }

    }
}

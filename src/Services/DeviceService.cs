/*
 * Handles product-key licensing for devices in Hamrah.Device: listing keys a CPU may take, binding
 * a key to a CPU, and looking up a key. Status 1 marks a key bound to a CPUID, and
 * UpdateStatusProductKey frees the CPU's old key before binding the new one. StatusAvailableCodes
 * reads TabletSettings.xml on each call to decide whether ExpirationDate comes from
 * dbo.dif_date_alan or is the fixed value 100.
 */
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Xml;

namespace ZenneVan.Services
{

    public class DeviceService : IDeviceService
    {
        public Task<List<AvailableCode>> ReturnAvailableCodes(string cpuId, ResultModel<List<AvailableCode>> resultModel)
        {
            try {
                // Returns every key whose status is not 1, plus any key already bound to this CPU,
                // so a device sees its own key alongside the free ones.
                string cmd = "select DeviceID as 'DeviceId' , CPUID as 'CPUID',ExpirationDate as 'ExpirationDate' ,ProductKey as 'ProductKey' ,[Status] as 'Status' "+
                        " from Hamrah.Device where Status != 1 Or CPUID = '"+ cpuId?.Replace("'", "''") +"'";
                return ToolBox.RunTask<AvailableCode>(cmd);
            }
            catch (Exception) {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور";
                throw;
            }

        }

        public Task<Boolean> UpdateStatusProductKey(AvailableCode availableCode ,ResultModel<bool> resultModel)
        {
            // Order matters: the first statement releases any key bound to this CPUID, and the
            // second binds DeviceId to it; in reverse order, the release would also match and
            // clear the new binding.
            string cmd = string.Format(@"update Hamrah.Device set Status = 0 , CPUID = '' where CPUID = '{0}'
update Hamrah.Device set Status = 1 , CPUID = '{1}' where DeviceID = {2}
",availableCode.CPUID?.Replace("'", "''"), availableCode.CPUID?.Replace("'", "''"),availableCode.DeviceId);
            try {
                return ToolBox.RunTaskExecuteNonQuery(cmd, 0, true, "asdfasdf");
            }
            catch (Exception ) {
                resultModel.Status = false;
                resultModel.Message = "";
                throw;
            }

        }

         
        public async Task<AvailableCode> StatusAvailableCodes(string ProductKey, ResultModel<AvailableCode> resultModel)
        {
            // Check setting from TabletSettings.xml whether to check for expiration or not
            bool checkForExpire = GetCheckForExpireSetting();
            
            string cmd;
            // With the check off, ExpirationDate is reported as the constant 100 instead of a
            // computed value; the rest of the query is identical.
            if (checkForExpire)
            {
                cmd = "select DeviceID as 'DeviceId' , CPUID as 'CPUID',dbo.dif_date_alan(ExpirationDate) as 'ExpirationDate' ,ProductKey as 'ProductKey' ,[Status] as 'Status' "+
                          "from Hamrah.Device where ProductKey = '"+ ProductKey?.Replace("'", "''") + "'";
            }
            else
            {
                cmd = "select DeviceID as 'DeviceId' , CPUID as 'CPUID',100 as 'ExpirationDate' ,ProductKey as 'ProductKey' ,[Status] as 'Status' "+
                      "from Hamrah.Device where ProductKey = '"+ ProductKey?.Replace("'", "''") + "'";
            }
            try {
                // FirstOrDefault gives null when no device has this ProductKey, and that null is
                // both stored in resultModel.Result and returned.
                resultModel.Result = (await ToolBox.RunTask<AvailableCode>(cmd)).FirstOrDefault();
                return resultModel.Result;
                
            }
            catch (Exception ) {
                resultModel.Status = false;
                resultModel.Message = "";
                throw;
            }
            
        }
        
        /// <summary>
        /// Gets the CheckForExpire setting from TabletSettings.xml
        /// </summary>
        /// <returns>True if expiration check should be performed, false otherwise</returns>
        private bool GetCheckForExpireSetting()
        {
            try {
                // The file is read from the application base directory on every call, so edits
                // take effect without a restart.
                string xmlPath = Path.Combine(AppContext.BaseDirectory, "TabletSettings.xml");
                
                if (File.Exists(xmlPath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(xmlPath);
                    
                    XmlNode checkForExpireNode = xmlDoc.SelectSingleNode("/TabletSettings/CheckForExpire");
                    if (checkForExpireNode != null)
                    {
                        // TryParse accepts true or false in any letter case; other text, such as 1
                        // or yes, falls through to the default.
                        if (bool.TryParse(checkForExpireNode.InnerText, out bool checkForExpire))
                        {
                            return checkForExpire;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is only written to the console, and the method then returns false
                // below.
                Console.WriteLine($"Error reading CheckForExpire setting: {ex.Message}");
            }
            
            // Default to false (skip check) if setting not found or error occurs
            return false;
        }
    }
}

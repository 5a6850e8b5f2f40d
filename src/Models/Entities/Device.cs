/*
 * Represents one device activation record and turns the rows of an ADO.NET DataTable into a list
 * of these objects. DeviceBuilder reads each row by column name, replaces database nulls with
 * defaults and converts the numeric columns. The table must therefore carry every column named in
 * the builder, even when its values are null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace ZenneVan.Models.Entities
{
    public class Device
    {
        /*سريال کليددار تجهيزات الکترونيکي*/
        public Int32 DeviceID { get; set; }

        public String ProductKey { get; set; }

        /*شماره مشخصه پردازنده دستگاه*/
        public String CPUID { get; set; }

        /*0 : Not Activated
1 : Activated
2 : Temporary Activated
3 : Trial*/
        public Int32 Status { get; set; }

        /*تاريخ فعال سازي*/
        public String ActivationDate { get; set; }

        /*تاريخ پايان فعاليت کليد*/
        public String ExpirationDate { get; set; }

        /*کد سيستم فروشگاه به چه فروشگاهي تعلق دارد*/
        public Int32 SysID { get; set; }

        /*نوع دستگاه
1: راهنمايي و رانندگي
2: مدير پخش
3: مدير تشويقات
4: شمارش موجودي انبار*/
        public Int32 DeviceType { get; set; }

        /*نام دستگاه*/
        public String DeviceName { get; set; }

        /*شناسه يکتاي تبلت*/
        public String AppID { get; set; }

        /// <summary>
        /// Builds one Device per row, keeping the table's row order; an empty table yields an empty
        /// list. A missing column, or a value that does not parse as a number, throws instead of
        /// skipping the row.
        /// </summary>
        public static List<Device> DeviceBuilder(DataTable DataTable)
        {
            List<Device> DeviceList = (from DataRow row in DataTable.Rows
                                       select new Device
                                       {
                                           // DeviceID and Status have no DBNull check, so these
                                           // two columns are expected to be non-null. A null SysID
                                           // becomes 1 and a null DeviceType becomes 0. Text
                                           // columns become empty strings, so callers never see
                                           // null text.
                                           DeviceID = Convert.ToInt32(row["DeviceID"].ToString()),
                                           ProductKey = row["ProductKey"] == DBNull.Value ? String.Empty : row["ProductKey"].ToString(),
                                           CPUID = row["CPUID"] == DBNull.Value ? String.Empty : row["CPUID"].ToString(),
                                           Status = Convert.ToInt32(row["Status"]),
                                           ActivationDate = row["ActivationDate"] == DBNull.Value ? String.Empty : row["ActivationDate"].ToString(),
                                           ExpirationDate = row["ExpirationDate"] == DBNull.Value ? String.Empty : row["ExpirationDate"].ToString(),
                                           SysID = row["SysID"] == DBNull.Value ? 1 : Int32.Parse(row["SysID"].ToString()),
                                           DeviceType = row["DeviceType"] == DBNull.Value ? 0 : Int32.Parse(row["DeviceType"].ToString()),
                                           DeviceName = row["DeviceName"] == DBNull.Value ? String.Empty : row["DeviceName"].ToString(),
                                           AppID = row["AppID"] == DBNull.Value ? String.Empty : row["AppID"].ToString()
                                       }).ToList();
            // The list is fully materialized by ToList, so later changes to the DataTable do not
            // affect it.
            return DeviceList;
        }
    }
}

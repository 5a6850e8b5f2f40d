using System;

namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Customer record as sent to devices, with balance, credit and purchase statistics.
    /// </summary>
    public class Customer
    {
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public int CustomerLineID { get; set; } // شماره خط مربوط به مشتری
        public int CustomerGroupID { get; set; } // شماره گروه مشتری
        public int VisitorID { get; set; } // شماره ویزیتور
        public int rdf_region { get; set; } // شماره منطقه
        /// <summary>
        /// Nullable, so a customer may have no city or route while region is always set.
        /// </summary>
        public Nullable<int> rdf_city { get; set; } // شماره شهر
        public Nullable<int> RDF_masir { get; set; } // شماره مسير تحت پوشش مشتري
        public string Adress { get; set; } // آدرس مشتري
        public string Tel1 { get; set; } // تلفن تماس 1
        public string Tel2 { get; set; } // تلفن تماس 2
        public string Cell { get; set; }
        /// <summary>
        /// Longitude and latitude are null when the customer has no recorded location.
        /// </summary>
        public Nullable<double> Lng { get; set; } // طول جغرافيايي
        public Nullable<double> Lat { get; set; } // عرض جغرافيايي
        public Nullable<int> PathId { get; set; }
        public decimal AccountBalance { get; set; } // مانده حساب
        public string AccountStatus { get; set; }
        public decimal Credit { get; set; } // اعتبار باقی مانده
        public string LastUpdate { get; set; }
        public string LastFactor { get; set; }
        public string LastVisit { get; set; }
        /// <summary>
        /// Holds the same meaning as Credit under another name; both are sent.
        /// </summary>
        public decimal Etebar_Baghi { get; set; } // اعتبار باقیمانده
        /// <summary>
        /// BlockMessage goes with IsBlocked and is read only when the block flag is set.
        /// </summary>
        public bool IsBlocked { get; set; }
        public string BlockMessage { get; set; }
        public int TFMM { get; set; } // تعداد فاکتور های ماهیانه مشتری
        public int TFTN { get; set; } // تعداد فاکتور های سالانه مشتری
        public int TPFFN { get; set; } // قطعیترین روز از روزهای هفته خرید مشتری
    }
}

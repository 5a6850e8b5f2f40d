/*
 * Holds one settings record tied to an int VisitorId, as flat public auto-properties with no logic
 * or validation. The members whose names end in List are single strings rather than collections,
 * so any splitting into items is left to the code that reads them. Unset ints read as zero and
 * unset bools as false, so a freshly created instance has every limit at zero and every switch
 * off.
 */
namespace ZenneVan.Models.Data
{
    public class DeviceSetting
    {
        public int ID { get; set; }
        public int VisitorId { get; set; }
        public string OwnersList { get; set; }
        public string MamorPakhshList { get; set; }
        public string MamorMotalebatList { get; set; }
        public string DriverList { get; set; }
        public string LinesList { get; set; }
        public string DefaultServer { get; set; }
        public int DefaultPriceGrp { get; set; }
        public int VisitRangeLimit { get; set; }
        public int MojoodiType { get; set; }
        public int PrintCount { get; set; }
        public int ActsLimit { get; set; }
        public int TrackingTimeDiff { get; set; }
        public int TrackingDisplacementDiff { get; set; }
        public bool NewVis4NoLoc { get; set; }
        public bool VisitHasLocation { get; set; }
        public bool DiscountApply { get; set; }
        public bool JozChange { get; set; }
        /// <summary>
        /// Unlike the neighbouring switches, ShowAllPrice is a string, so it can hold null or any
        /// text rather than only true or false.
        /// </summary>
        public string ShowAllPrice { get; set; }
        public bool SendLoc { get; set; }
        public bool VisitorSeeIP { get; set; }
        public bool HasAccessPishDaryaft { get; set; }
        public bool HasAccessPishFactor { get; set; }
        public bool HasAccessRahyab { get; set; }
        public string ServerNamesList { get; set; }
        public string ServersList { get; set; }
        public int PriceGrpType { get; set; }
        public string InventoryList { get; set; }
        public bool RoozMasir { get; set; }
        public int MaxAllowedSyncDays { get; set; }
        public bool SelectByMasir { get; set; }
        public int VisitSendTimeLimit { get; set; }
        public bool canChangeLoc { get; set; }
        public bool OutOfStockOrder { get; set; }
        public bool ShowAllInventoriesSum { get; set; }
        public string BaseImageUrl { get; set; }
        public string Roll { get; set; }
        public bool PriceCusGroup { get; set; }
        public bool DeliveryGuy { get; set; }
        public bool AccessManager { get; set; }
        /// <summary>
        /// TRHS is the only nullable member, so null here is distinct from zero.
        /// </summary>
        public int? TRHS { get; set; }
        public bool CheckCreditCustomer { get; set; }
        public bool SystemDoVahedi { get; set; }
    }
}

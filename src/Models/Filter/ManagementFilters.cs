/*
 * Carries the criteria for management reports as a plain property bag with no logic. The fields
 * are grouped into sales and returns, warehouse stock, cheques and cash. The list filters hold
 * integer keys of visitors, drivers, customers, goods, places and warehouses.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.Filter
{
    public class ManagementFilters
    {
        #region ارزش فروش و برگشت از فروش 
        public int LineID { get; set; }
        /// <summary>
        /// Dates are strings, so their format is set by whoever fills and reads them. Unset lists
        /// stay null and are not replaced with empty lists here.
        /// </summary>
        public string FromDate { get; set; }
        public string ToDate { get; set; }
        public bool IsFinalize { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// The price bounds are decimals that default to zero when unset.
        /// </summary>
        public decimal FromPrice { get; set; }
        public decimal ToPrice { get; set; }
        public List<int> VisitorList { get; set; }
        public List<int> DriverList { get; set; }
        public List<int> MamoorPakhshList { get; set; }
        public List<int> MamoorMotalebatList { get; set; }
        public List<int> UserList { get; set; }
        public List<int> CustomerGroupList { get; set; }
        public List<int> CustomerList { get; set; }
        public List<int> GoodsGroupList { get; set; }
        public List<int> GoodsList { get; set; }
        public List<int> ProvinceList { get; set; }
        public List<int> CityList { get; set; }
        public List<int> RegionList { get; set; }
        public List<int> MasirList { get; set; }
        public List<int> InventoryList { get; set; }
        /// <summary>
        /// The payment-kind switches are ints rather than bools, so they can hold more than two
        /// states.
        /// </summary>
        public int IsPos { get; set; }
        public int IsCheque { get; set; }
        public int IsHavale { get; set; }
        public int IsNaghd { get; set; }
        #endregion
        #region موجودی انبار
        public int MojoodiType { get; set; }
        public bool ReOPoint { get; set; }
        #endregion
        #region گزارش چک
        /// <summary>
        /// Cheques are filtered by two separate string date ranges, plus three integer status
        /// selectors and a list of bank account keys.
        /// </summary>
        public string ChequePayRecFromDate { get; set; }
        public string ChequePayRecToDate { get; set; }
        public string ChequeSarFromDate { get; set; }
        public string ChequeSarToDate { get; set; }
        public int ChequeVosoolStatus { get; set; }
        public int ChequeAvvalDoreStatus { get; set; }
        public int ChequeLocationStatus { get; set; }
        public List<int> BankHesabList { get; set; }
        #endregion
        #region گزارش نقدینگی
        /// <summary>
        /// Each cash-report flag is an independent bool, so any combination of them can be set at
        /// once.
        /// </summary>
        public bool NazdBank { get; set; }
        public bool EsterdadShode { get; set; }
        public bool KharjShode { get; set; }
        public bool NaghdShode { get; set; }
        public bool BargashtKhorde { get; set; }
        public bool NazdSandogh { get; set; }
        #endregion

        /// <summary>
        /// These flags sit outside the regions and default to false when they are not sent.
        /// </summary>
        public bool FactorDate { get; set; }
        public bool BargashtiDate { get; set; }
        public bool IsBargashtAzForosh { get; set; }
        public bool IsBargashtAzMoshtari { get; set; }
        public bool IsEbtali { get; set; }
    }
}

/*
 * Aggregates startup data into one object. GeneralInfoDTO holds a single Company and a single
 * DeviceSetting, plus many lists of data-layer and DTO types. DeviceSettingInfoDTO is a narrower
 * set: DeviceSetting, Line, Anbars, LicenseRoll and Roll, plus SubModules. GetCheckDarJaryanDTO is
 * a flat row. The using static directive lets nested types of ZenneVan.Models.UserSelect be named
 * without qualification.
 */
using System.Collections.Generic;
using ZenneVan.Models.Data;
using static ZenneVan.Models.UserSelect;

namespace ZenneVan.Models.DTO
{
    public class GeneralInfoDTO
    {
        /// <summary>
        /// These two are single objects; every other member of this class is a list.
        /// </summary>
        public Company CompanyInfo { get; set; }
        public DeviceSetting DeviceSettingInfo { get; set; }
        public List<Line> LineInfo { get; set; }
        public List<Anbars> AnbarInfo { get; set; }
        public List<Visitors> VisitorInfo { get; set; }
        public List<Banks> BankInfo { get; set; }
        public List<BankNames> BankNameInfo { get; set; }
        public List<LineCustomer> LineCustomerInfo { get; set; }
        public List<LineGoods> LineGoodsInfo { get; set; }
        public List<GoodsGroup> GoodsGroupInfo { get; set; }
        public List<Stocks> StocksInfo { get; set; }
        public List<SalePrices> SalePrice { get; set; }
        /// <summary>
        /// BazeDTO and IntervalDTO rows sit beside the data-layer lists in the same payload.
        /// </summary>
        public List<BazeDTO> BazeInfo { get; set; }
        public List<IntervalDTO> IntervalPishrafteInfo { get; set; }
        public List<GetCheckDarJaryanDTO> ListGetCheckDarJaryan { get; set; }
        public List<Drivers> DriversInfo { get; set; }
        public List<Cars> CarsInfo { get; set; }
        public List<TMPFTS_Service> TMPFTS_Info { get; set; }
        public List<LicenseRoll> LicenseRolls { get; set; }
        public List<Roll> Rolls { get; set; }
        /// <summary>
        /// Years are plain strings, so any ordering or parsing is up to the reader.
        /// </summary>
        public List<string> Years { get; set; }
        public List<ProvinceList> ManagementProvinceList { get; set; }
        public List<CityList> ManagementCityList { get; set; }
        public List<RegionList> ManagementRegionList { get; set; }
        public List<MasirList> ManagementMasirList { get; set; }
        public List<UserList> ManagementUserList { get; set; }
        public List<MamoorPakhshList> MamoorPakhshList { get; set; }
        public List<MamoorMotalebatList> MamoorMotalebatList { get; set; }
    }

    public class DeviceSettingInfoDTO
    {
        public DeviceSetting DeviceSettingInfo { get; set; }
        public List<Line> LineInfo { get; set; }
        public List<Anbars> AnbarInfo { get; set; }
        public List<LicenseRoll> LicenseRolls { get; set; }
        public List<Roll> Rolls { get; set; }
        /// <summary>
        /// SubModules appears only in this narrower class, not in GeneralInfoDTO.
        /// </summary>
        public List<SubModuleDTO> SubModules { get; set; }
    }

    public class GetCheckDarJaryanDTO
    {
        /// <summary>
        /// Integer key of the row; Shmo is a second integer field at the end.
        /// </summary>
        public int RdfGetCheck { get; set; }
        public string SerialGetCheck { get; set; }
        public string ShomareHesabGetCheck { get; set; }
        public string BankNameGetCheck { get; set; }
        /// <summary>
        /// The only numeric amount in this row; account, bank and serial values are strings.
        /// </summary>
        public decimal PriceGetCheck { get; set; }
        public string ExternalExplainGetCheck { get; set; }
        /// <summary>
        /// Both dates are strings, so comparing them as dates needs parsing.
        /// </summary>
        public string GetDateGetCheck { get; set; }
        public string SarDateGetCheck { get; set; }
        public int Shmo { get; set; }
    }
}

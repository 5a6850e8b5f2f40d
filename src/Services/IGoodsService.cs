/*
 * Declares goods lookups and changes: single, grouped, paged and selected product lists, line and
 * stock data, sale prices, barcode additions and deletions, AnbarGardani and EnteghalBeinAnbarha
 * records, and BMA records. Return shapes differ: most calls return the payload and fill the
 * ResultModel they are given, but AddAnbarGardani returns a ResultModel<bool>.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IGoodsService
    {
        Task<GoodDTO> ReturnOneGoodsInformation(long ProductID, int VisitorID, ResultModel<GoodDTO> ResultModel);
        Task<GoodsGroupDTO> ReturnGoodsGroupInformations(int VisitorID, ResultModel<GoodsGroupDTO> resultModel);
        Task<GoodsDTO> ReturnGoodsInformations(int VisitorID, ResultModel<GoodsDTO> resultModel, int page);
        Task<LineGoodsDTO> ReturnLineGoodsInformations(int VisitorID, ResultModel<LineGoodsDTO> resultModel);
        Task<StocksDTO> ReturnStockInformation(int VisitorID, ResultModel<StocksDTO> resultModel);
        Task<SalePricesDTO> ReturnSalePrices(int VisitorID, ResultModel<SalePricesDTO> resultModel);
        Task<List<BarcodeDTO>> AddBarCode(ResultModel<List<BarcodeDTO>> ResultModel, List<BarcodeDTO> ResultDetails);
        Task<ResultModel<bool>> AddAnbarGardani(AnbarGardaniResult Result, ResultModel<bool> ResultModel, string AnbarGardaniGUID);
        Task<bool> DeleteBarCode(ResultModel<bool> ResultModel, BarcodeDTO ResultDetails);
        Task<long> AddEnteghalBeinAnbarha(EnteghalBeinAnbarhaResult Result, ResultModel<long> ResultModel, int VisitorID, string VisitorName);
        /// <summary>
        /// shkaList chooses which goods come back, unlike the paged ReturnGoodsInformations, which
        /// takes a page number.
        /// </summary>
        Task<GoodsDTO> ReturnSomeGoodsInformations(int VisitorID, ResultModel<GoodsDTO> resultModel, List<int> shkaList);
        Task<GoodsRRD_DTO> ReturnGoodsForRRD(int VisitorID, ResultModel<GoodsRRD_DTO> resultModel, ConditionDTO condition);
        Task<int> AddBMA(List<string> ResultBMA, ResultModel<int> ResultModel, int userId);
        /// <summary>
        /// OldBmaID names the record to replace, and ResultBMA carries the new values as strings,
        /// in the same form AddBMA takes.
        /// </summary>
        Task<bool> UpdateBMA(List<string> ResultBMA, ResultModel<bool> ResultModel, int userId, string OldBmaID);
        Task<BmaAndSubDTO> GetBMA(ResultModel<BmaAndSubDTO> ResultModel, int userId, string BMAID);
    }
}

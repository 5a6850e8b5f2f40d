/*
 * GoodDTO describes one item: a single Goods and a single SalePrices, plus barcode, line-goods and
 * stock lists. GoodsGroupDTO wraps a GoodsGroup list.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class GoodDTO
    {
        public Goods Good { get; set; }
        public List<BarcodeDTO> BarcodeInfo { get; set; }
        public List<LineGoods> LineGoodsInfo { get; set; }
        public List<Stocks> StocksInfo { get; set; }
        /// <summary>
        /// A single SalePrices object here, whereas GoodsDTO carries a list.
        /// </summary>
        public SalePrices SalePrice { get; set; }
    }

    public class GoodsGroupDTO
    {
        public List<GoodsGroup> GoodsGroupInfo { get; set; }
    }
}

/*
 * GoodsDTO bundles goods, barcode and sale-price lists with one Metadata object. LineGoodsDTO
 * wraps just a LineGoods list.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class GoodsDTO
    {
        public List<Goods> GoodsInfo { get; set; }
        public List<BarcodeDTO> BarcodeInfo { get; set; }
        public List<SalePrices> SalePrice { get; set; }
        public Metadata MetadataInfo { get; set; }
    }

    public class LineGoodsDTO
    {
        public List<LineGoods> LineGoodsInfo { get; set; }
    }
}

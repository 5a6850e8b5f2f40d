/*
 * Pairs a long ProductID, the same type as Goods.ProductID, with an int LineID.
 */
namespace ZenneVan.Models.Data
{
    public class LineGoods
    {

        public long ProductID { get; set; }

        public int LineID { get; set; }

    }

}

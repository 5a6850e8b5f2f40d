/*
 * Holds factor, visit and order IDs. GoodsList is a Task<GoodsDTO>, so a reader must await it to
 * reach the goods data.
 */
using System.Threading.Tasks;

namespace ZenneVan.Models.DTO
{
    public class FactorDTO
    {
        public int FactorID { get; set; }
        public int VisitID { get; set; }
        public int OrderID { get; set; }
        public Task<GoodsDTO> GoodsList { get; set; }
    }
}

/*
 * GoodsRRD_DTO pairs two lists, goods rows and rack-row rows, with no link field between them.
 * GoodsRddFilterDTO holds item identity and quantities of mixed types: integer Mohvah and
 * Mojkajoz, and decimal MohvahBasteBandi, TedBasteBandi and Mojkavah.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class GoodsRRD_DTO
    {
        public List<GoodsRddFilterDTO> GoodsRddFilter { get; set; }
        public List<RddFilterDTO> RddFilter { get; set; }        
    }

    public class GoodsRddFilterDTO
    {
        public int Shka { get; set; }
        public string KalaCode { get; set; }
        public string KalaName { get; set; }
        public int Mohvah { get; set; }
        public decimal MohvahBasteBandi { get; set; }
        /// <summary>
        /// Packaging values are decimals, while Mohvah is an integer.
        /// </summary>
        public decimal TedBasteBandi { get; set; }
        public decimal Mojkavah { get; set; }
        public int Mojkajoz { get; set; }
    }

    public class RddFilterDTO
    {
        /// <summary>
        /// The ID is a string, not a number.
        /// </summary>
        public string RackRowsID { get; set; }
        public string RowName { get; set; }
        public string RackName { get; set; }
        public bool MovahEffect { get; set; }
    }
}

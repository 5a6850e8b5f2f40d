/*
 * Holds six lists of rows for one request: received checks, issued checks, sale factors, buy
 * factors, and two CustActDTO lists. Each row type has its own date string and decimal amount, so
 * the lists cannot be merged without mapping fields.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class InfoForRassDTO
    {
        public List<getchkDTO> GetCheck { get; set; }
        public List<putchkDTO> PutCheck { get; set; }
        public List<sailfactDTO> SailFact { get; set; }
        public List<buyfactDTO> BuyFact { get; set; }

        /// <summary>
        /// Daryaft and Pardakht share the CustActDTO row type.
        /// </summary>
        public List<CustActDTO> Daryaft { get; set; }
        public List<CustActDTO> Pardakht { get; set; }
    }

    public class getchkDTO
    {
        public string getdate { get; set; }
        public string sardate { get; set; }
        public decimal getchkmab { get; set; }
        public string getchkdis { get; set; }
        public int ghno { get; set; }
        /// <summary>
        /// getchkDTO carries two integer reference fields, ghno and GhnoPardakht.
        /// </summary>
        public int GhnoPardakht { get; set; }
    }
    public class putchkDTO
    {
        public string putdate { get; set; }
        public string sardate { get; set; }
        public decimal putchkmab { get; set; }
        /// <summary>
        /// ghno is int in the check rows but long in CustActDTO.
        /// </summary>
        public int ghno { get; set; }
        public string putchkdis { get; set; }
    }

    public class sailfactDTO
    {
        public string date { get; set; }
        /// <summary>
        /// A second date string beside date; this type does not relate them.
        /// </summary>
        public string t_date { get; set; }
        public decimal all_fel { get; set; }
        /// <summary>
        /// The factor number is long.
        /// </summary>
        public long shfacfo { get; set; }
    }

    public class buyfactDTO
    {
        public string DATE { get; set; }
        public decimal all { get; set; }
        public long shfackh { get; set; }
    }

    public class CustActDTO
    {
        public string date { get; set; }
        public int act_id { get; set; }
        /// <summary>
        /// Each row has both credit-side and debit-side decimal amounts.
        /// </summary>
        public decimal act_bes { get; set; }
        public decimal act_bed { get; set; }
        public string act_dis { get; set; }
        public long ghno { get; set; }
    }
}

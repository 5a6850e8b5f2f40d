/*
 * Describes one receipt. DaryaftDTO holds header values, a cash amount and a Takhfifi amount, plus
 * lists of PosInfo and CheckInfo rows. Each row carries its own decimal amount, so a full total
 * means adding PriceNaghd to the sums of both lists.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class DaryaftDTO
    {
        public string CustomerName { get; set; }
        public int ghno { get; set; }
        /// <summary>
        /// Kept as a string, so no date parsing or validation happens here.
        /// </summary>
        public string Date { get; set; }
        public string UserName { get; set; }
        public decimal PriceNaghd { get; set; }
        public decimal Takhfifi { get; set; }
        /// <summary>
        /// The property has the same name as its element type; C# resolves both uses without
        /// conflict.
        /// </summary>
        public List<PosInfo> PosInfo { get; set; }
        public List<CheckInfo> CheckInfo { get; set; }
    }

    public class PosInfo
    {
        public decimal PosPrice { get; set; }
        public string PosBankName { get; set; }
        public string PosBankShhe { get; set; }
        public string PosShPeygiri { get; set; }
    }

    public class CheckInfo
    {
        public decimal CheckPrice { get; set; }
        public string CheckSerial { get; set; }
        public string CheckBankName { get; set; }
        public string CheckBankShhe { get; set; }
        /// <summary>
        /// SarDate is a string like Date, so the type enforces no format.
        /// </summary>
        public string SarDate { get; set; }
    }
}

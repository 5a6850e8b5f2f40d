/*
 * Carries a header list and a detail list. SubBMAFilterDTO rows point to a BMAFilterDTO row by
 * matching the BMAID string, so a reader groups details under headers by equal BMAID values. Both
 * levels carry Confirm and Reject flags with user IDs and names, plus an Active flag. Dates and
 * times are separate strings.
 */
using System;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class BmaAndSubDTO
    {
        public List<BMAFilterDTO> BMAFilter { get; set; }
        public List<SubBMAFilterDTO> SubBMAFilter { get; set; }
    }

    public class BMAFilterDTO
    {
        public string BMAID { get; set; }
        public string Explain { get; set; }
        /// <summary>
        /// The date and the time are kept apart as strings, so a full timestamp has to be built by
        /// combining each pair.
        /// </summary>
        public string DateStart { get; set; }
        public string TimeStart { get; set; }
        public string DateRecive { get; set; }
        public string TimeRecive { get; set; }
        public int VisitorID { get; set; }
        public string VisitorName { get; set; }
        /// <summary>
        /// Confirm and Reject are independent bools, each with its own user ID and name.
        /// </summary>
        public bool Confirm { get; set; }
        public int ConfirmUserID { get; set; }
        public string ConfirmUserName { get; set; }
        public bool Reject { get; set; }
        public int RejectUserID { get; set; }
        public string RejectUserName { get; set; }
        public bool Active { get; set; }
    }

    public class SubBMAFilterDTO
    {
        public string SubBMAID { get; set; }
        /// <summary>
        /// Links this row to a header row by string equality on BMAID.
        /// </summary>
        public string BMAID { get; set; }
        public int Shka { get; set; }
        /// <summary>
        /// A single string, with no structure imposed here.
        /// </summary>
        public string RaRoValues { get; set; }
        /// <summary>
        /// All four quantity fields are decimals.
        /// </summary>
        public decimal Single { get; set; }
        public decimal Joz { get; set; }
        public decimal KolTablet { get; set; }
        public decimal KolCounted { get; set; }
        public bool Confirm { get; set; }
        public int ConfirmUserID { get; set; }
        public bool Reject { get; set; }
        public int RejectUserID { get; set; }
        public bool Active { get; set; }
        public string RejectUserName { get; set; }
        public string ConfirmUserName { get; set; }
        public string Naka { get; set; }
        public string Coka { get; set; }
        /// <summary>
        /// Mohvah is an integer and MohvahBasteBandi a decimal, matching GoodsRddFilterDTO.
        /// </summary>
        public int Mohvah { get; set; }
        public decimal MohvahBasteBandi { get; set; }
    }
}

/*
 * Holds a count submission: AnbarGardaniResult carries the header values (VisitorID, SysID,
 * Explain, AnbarGardaniGUID as a string) and a SubResult list of AnbarGardaniDTO rows.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class AnbarGardaniDTO
    {
        public int Shka { get; set; }                 
        /// <summary>
        /// Each row keeps its count in two fields: a decimal TedVahCounted and an integer
        /// TedJozCounted.
        /// </summary>
        public decimal TedVahCounted { get; set; }  
        public int TedJozCounted { get; set; }       
        public int AnbarID { get; set; }     
        public string Explain { get; set; }
    }

    public class AnbarGardaniResult
    {
        public List<AnbarGardaniDTO> SubResult { get; set; } 
        public int VisitorID { get; set; }
        public int SysID { get; set; }
        public string Explain { get; set; }
        public string AnbarGardaniGUID { get; set; }
    }
}

/*
 * Describes a transfer. EnteghalBeinAnbarhaResult is the header (ID, Date as a string, Desc,
 * LineID) and holds a list of EnteghalBeinAnbarhaDTO rows. Each row names a source and a
 * destination, each by integer ID and by name, along with one product and its quantities.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class EnteghalBeinAnbarhaDTO
    {
        public int Rdf { get; set; }
        public int AnbardID { get; set; }
        public string AnbarName { get; set; }
        /// <summary>
        /// ProductID and InUnit are long, while the other IDs in this file are int.
        /// </summary>
        public long ProductID { get; set; }                  
        public string ProductName { get; set; }                   
        public long InUnit { get; set; }            
        /// <summary>
        /// Quantity is split across two fields: a decimal TedVah and an integer TedJoz.
        /// </summary>
        public decimal TedVah { get; set; }         
        public int TedJoz { get; set; }               
        public int DestinationAnbardID { get; set; }  
        public string DestinationAnbarName { get; set; }  
    }

    public class EnteghalBeinAnbarhaResult
    {
        public int ID { get; set; }
        public List<EnteghalBeinAnbarhaDTO> EnteghalBeinAnbar { get; set; } 
        public string Date { get; set; }
        public string Desc { get; set; }
        public int LineID { get; set; }
    }
}

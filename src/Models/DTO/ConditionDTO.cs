/*
 * Holds two lists of integer IDs; either list is null unless a caller assigns it.
 */
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class ConditionDTO
    {
        public List<int> AnbarIDs { get; set; } 
        public List<int> GroupKalaIDs { get; set; }       
    }
}

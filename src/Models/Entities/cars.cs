/*
 * Holds one vehicle record with its name, color and plate, two nullable single-precision weights
 * and an optional visitor key.
 */
using System;

namespace ZenneVan.Models.Entities
{
    public class cars
    {
        public int rdf_car { get; set; }
        public string name { get; set; }
        public string color { get; set; }
        public string sh_pelak { get; set; }
        public Single? vazn { get; set; }
        public Single? vazn_bar { get; set; }
        public int? rdf_vis { get; set; }
    }
}

/*
 * Holds one goods group with an int key, a nullable ParentGroupID so that a group may have no
 * parent, and ordering and status ints.
 */
using System;

namespace ZenneVan.Models.Data
{
    public class GoodsGroup
    {
        public int GoodsGroupID { get; set; }
        public string GoodsGroupName { get; set; }
        public Nullable<int> ParentGroupID { get; set; }
        public bool Active { get; set; }
        public int GoodsGroupLineID { get; set; }
        public int GroupKalaForoshStatus { get; set; }
        public int ShowOrder { get; set; }
    }
}

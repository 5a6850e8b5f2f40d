namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Customer group bound to a line and a price number.
    /// </summary>
    public class CustomerGroup
    {
        public int CustomerGroupID { get; set; }
        public string CustomerGroupName { get; set; }
        public int CustomerGroupLineID { get; set; }
        public int CustomerGroupPrice { get; set; } // شماره قیمت مربوط به Customer Group

    }
}

/*
 * Wrapper classes that expose lists of ZenneVan.Models.Data types for transport. CustomerDTO is
 * the widest: it has customer, MasirDay and LineCustomer lists plus a Metadata object.
 * CustomerOneDTO keeps only the customer and line lists. Most of the other wrappers hold a single
 * list, and CustomerManWithCheckSayadiDTO holds one string.
 */
using ZenneVan.Models.Data;
using System.Collections.Generic;

namespace ZenneVan.Models.DTO
{
    public class CustomerDTO
    {
        public List<Customer> CustomerInfo { get; set; }
        public List<MasirDay> MasirDayInfo { get; set; }
        public List<LineCustomer> LineInfo { get; set; }
        /// <summary>
        /// Unlike the list members, this is one object, and it is null unless assigned.
        /// </summary>
        public Metadata MetadataInfo { get; set; }
    }

    public class CustomerOneDTO
    {
        public List<Customer> CustomerInfo { get; set; }
        public List<LineCustomer> LineInfo { get; set; }
    }

    public class CustomerActDTO
    {
        public List<CustomerActs> CustomerActsInfo { get; set; }
    }

    public class CustomerActDetailDTO
    {
        public List<CustomerActDetails> CustomerActDetailsInfo { get; set; }
    }

    public class LineCustomerDTO
    {
        public List<LineCustomer> LineCustomerInfo { get; set; }
    }

    public class CustomerManWithCheckSayadiDTO
    {
        /// <summary>
        /// A single string rather than a list or structured type.
        /// </summary>
        public string ManInfo { get; set; }
    }

    public class CustomerGroupsDTO
    {
        public List<CustomerGroup> CustomerGroupInfo { get; set; }
    }
}

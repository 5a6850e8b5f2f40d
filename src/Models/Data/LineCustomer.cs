/*
 * Pairs one CustomerID with one LineId as a plain link row.
 */
namespace ZenneVan.Models.Data
{
    public class LineCustomer
    {

        public int CustomerID { get; set; }

        public int LineId { get; set; }

    }

}

/*
 * Holds fourteen decimal totals in one flat row, all reading as zero when unset. SumAll is a
 * stored value rather than one computed from the other members, so it changes only when it is set
 * directly.
 */
namespace ZenneVan.Models.Data
{
    public class ManagementNaghdinegi
    {
        public decimal Sandogh { get; set; }
        public decimal CheckDaryafti { get; set; }
        public decimal CheckPardakhti { get; set; }
        public decimal Bank { get; set; }
        public decimal Bedehkar { get; set; }
        public decimal Bestankar { get; set; }
        public decimal VisitorsBedehkar { get; set; }
        public decimal VisitorsBestankar { get; set; }
        public decimal WorkBedehkar { get; set; }
        public decimal WorkBestankar { get; set; }
        public decimal Anbar { get; set; }
        public decimal Darai { get; set; }
        public decimal SumAll { get; set; }
        public decimal SumRialiAnbar { get; set; }
    }
}

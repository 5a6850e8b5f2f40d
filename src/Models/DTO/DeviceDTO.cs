/*
 * Pairs a CPUID string with a Token string; this type checks neither value.
 */
namespace ZenneVan.Models.DTO
{
    public class DeviceDTO
    {
        public string CPUID { get; set; }
        public string Token { get; set; }
    }
}

/*
 * Login payload with user name, password, device CPU id and app version code, each marked Required
 * for model validation.
 */
namespace ZenneVan.Models
{
    using System.ComponentModel.DataAnnotations;

    public class AuthenticateRequest
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string UserPassword { get; set; }

        [Required]
        public string cpuId { get; set; }

        [Required]
        public string VersionCode { get; set; }
    }
}

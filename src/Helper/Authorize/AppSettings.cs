/*
 * Holds the secret JwtMiddleware uses as the token signing key.
 */
namespace ZenneVan.Helper.Authorize
{
    public class AppSettings
    {
        public string Secret { get; set; }
    }
}

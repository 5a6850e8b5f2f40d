/*
 * Maps named settings to fixed numeric keys; the values are explicit and not contiguous, so member
 * order means nothing.
 */
namespace ZenneVan.Models.Enums
{
    public enum Overal_SettingEnum
    {
        FTPAddresKalaImage = 324,
        UserFTP = 325,
        PassFTP = 326,
        WebAddresKalaImage = 327,
        CyrevelVersion = 94,
        IPAddresLocal = 335,
        IPAddresStatic = 336,
    }
}

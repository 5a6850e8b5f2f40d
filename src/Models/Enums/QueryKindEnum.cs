/*
 * Two query kinds numbered from 1, so a default value of 0 matches neither.
 */
namespace ZenneVan.Models.Enums
{
    public enum QueryKindEnum
    {
        SetTrrigerForCustomer = 1,
        SetTrrigerForKaAct = 2
    }
}

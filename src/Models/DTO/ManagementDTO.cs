/*
 * Declares an empty class that holds no fields or properties.
 */
namespace ZenneVan.Models.DTO
{
	public class ManagementDTO
	{
	}
}

/*
 * Exposes EditCustomer under the DTO namespace without adding any members of its own.
 */
using ZenneVan.Models.Data;

namespace ZenneVan.Models.DTO
{
	public class EditCustomerDTO : EditCustomer
	{
	}
}

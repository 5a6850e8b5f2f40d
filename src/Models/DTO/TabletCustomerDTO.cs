/*
 * Exposes TabletCustomer under the DTO namespace without adding any members.
 */
using ZenneVan.Models.Data;

namespace ZenneVan.Models.DTO
{
	public class TabletCustomerDTO: TabletCustomer
	{
	}
}

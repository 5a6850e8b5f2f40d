/*
 * Declares the contract for taraz records: adding one, listing them through a DateAndLineFilter
 * for a visitor or a driver, fetching one by ID, and updating its confirmation. Every method takes
 * the calling visitor's ID and a ResultModel typed to match its own return value.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface ITarazService
    {
        /// <summary>
        /// Adding and confirming also take the visitor's name alongside the ID.
        /// </summary>
        Task<int> AddTaraz(int VisitorID, ResultModel<int> resultModel, TarazDetails tarazDetail, string VisitorName);
        Task<List<MojavezKhoroujDTO>> GetListTaraz(int VisitorID, ResultModel<List<MojavezKhoroujDTO>> resultModel, DateAndLineFilter filter);
        Task<ListFactorsDTO> GetTaraz(int VisitorID, ResultModel<ListFactorsDTO> resultModel, int ID);
        Task<bool> UpdateIsConfirmTaraz(int VisitorID, ResultModel<bool> resultModel, ConfirmTarazDTO tarazInfo, string VisitorName);
        Task<List<MojavezKhoroujDTO>> GetListTarazForDriver(int VisitorID, ResultModel<List<MojavezKhoroujDTO>> resultModel, DateAndLineFilter filter);
    }
}

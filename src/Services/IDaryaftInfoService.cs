/*
 * Declares two asynchronous calls: a read keyed by Ghno and an add that takes a visitor ID, a DTO
 * and a GUID string.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IDaryaftInfoService
    {
        Task<DaryaftDTO> ReturnDaryaftInformations(int Ghno, ResultModel<DaryaftDTO> resultModel);
        Task<PishDaryaftDTO> AddPishDaryaft(int VisitorID, PishDaryaftDTO pishDaryaft, ResultModel<PishDaryaftDTO> resultModel, string PishDaryaftGUID);
    }
}

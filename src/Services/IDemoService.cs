/*
 * Declares a synchronous email send built from four contact strings and an asynchronous
 * program-version lookup.
 */
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IDemoService
    {
        ResultModel<bool> SendEmail(string Name, string Cell, string Address, string CompanyName, ResultModel<bool> resultModel);
        Task<ProgramVersionDTO> GetProgramVersions(ResultModel<ProgramVersionDTO> resultModel);
    }
}

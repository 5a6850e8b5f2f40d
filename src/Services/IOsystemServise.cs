/*
 * Declares one asynchronous lookup that returns the Line list for a given UserSelect.
 */
using ZenneVan.Helper;
using ZenneVan.Models;
using ZenneVan.Models.Data;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IOsystemServise
    {
        Task<List<Line>> ReturnLines(UserSelect user, ResultModel<List<Line>> resultModel);
    }
}

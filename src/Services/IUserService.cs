/*
 * Declares user access: authenticating a request with a ResultModel for the outcome, and fetching
 * a UserSelect by ID or from an HttpContext.
 */
using ZenneVan.Helper;
using ZenneVan.Models;
using Microsoft.AspNetCore.Http;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    public interface IUserService
    {
        Task<AuthenticateResponse> Authenticate(AuthenticateRequest model,ResultModel<AuthenticateResponse> res);
        Task<UserSelect> GetById(int id);
        Task<UserSelect> GetByContext(HttpContext httpContext);
    }
}

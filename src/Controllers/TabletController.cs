using System.Threading.Tasks;
using ZenneVan.Helper;
using ZenneVan.Helper.Authorize;
using ZenneVan.Models;
using ZenneVan.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace ZenneVan.Controllers
{
    [Route("[controller]")]
    [ApiController]
    public class TabletController : Controller
    {
        private IUserService _userService;

        public TabletController(IUserService userService)
        {
            _userService = userService;
        }

        [AuthorizeTablet]
        [HttpPost]
        [Route("echo")]
        public async Task<IActionResult> Echo()
        {
            var user = await _userService.GetByContext(HttpContext);

            return Ok(user.UserFulName + "  -  " + user.UserId);
        }
    }
}

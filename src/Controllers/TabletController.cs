/*
 * Handles tablet login and a token check. Authenticate passes the request and its result model to
 * the user service, which can write a message into the model, and every path answers 200 with that
 * model. Echo sits behind AuthorizeTablet, so it runs only after JwtMiddleware has put the user
 * and CpuId into HttpContext.Items and the filter has accepted them.
 */
using System;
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

        /// <summary>
        /// Login: Result holds the user and the token the other actions need; Status is false,
        /// with Authenticate's message, when the user, the password or the device is refused.
        /// </summary>
        [HttpPost]
        [Route("authenticate")]
        public async Task<IActionResult> Authenticate([FromBody] AuthenticateRequest model)
        {
            var ResultModel = new ResultModel<AuthenticateResponse>();
            try
            {
                ResultModel.Result = await _userService.Authenticate(model, ResultModel);
                // Status depends only on whether a response came back, because a refused login
                // leaves Result null.
                ResultModel.Status = ResultModel.Result != null;
                return Ok(ResultModel);
            }
            catch (Exception ex)
            {
                // Exceptions are reported in the body and not as an HTTP error, so a client must
                // read the model to tell a server failure from success.
                ResultModel.Error = ToolBox.DetailedException(ex);
                ResultModel.setErrorServer();
                return Ok(ResultModel);
            }
        }

        [AuthorizeTablet]
        [HttpPost]
        [Route("echo")]
        public async Task<IActionResult> Echo()
        {
            // The filter has already answered 401 for requests with no attached user, so this
            // lookup works on a request that JwtMiddleware has filled in.
            var user = await _userService.GetByContext(HttpContext);

            return Ok(user.UserFulName + "  -  " + user.UserId);
        }
    }
}

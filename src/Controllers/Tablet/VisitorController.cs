/*
 * Serves three tablet-authorized POST endpoints that return a visitor list and that visitor's
 * online or offline location data through a visitor service. Each action creates a result model,
 * passes it into the service call, which may fill it, and stores the returned payload in its
 * Result. On any exception the same model goes to the inherited DetailedException and is still
 * returned with Ok, so clients must read the model rather than the HTTP status. The visitor list
 * is scoped by the user resolved from the current HttpContext, while the location endpoints take
 * the visitor ID from the form.
 */
using ZenneVan.Helper;
using ZenneVan.Helper.Authorize;
using ZenneVan.Models;
using ZenneVan.Models.DTO;
using ZenneVan.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Options;
using System;
using System.Threading.Tasks;

namespace ZenneVan.Controllers.Tablet
{
    [ApiController]
    public class VisitorController : BaseController
    {
        private IUserService _userService;
        private IVisitorService _VisitorService;
        public VisitorController(IUserService userService)
        {
            _userService = userService;
            // The visitor service is built here with its parameterless constructor rather than
            // taken from the container, so replacing it means changing this line.
            _VisitorService = new VisitorService();
        }

        [AuthorizeTablet]
        [HttpPost("getVisitors")]
        public async Task<IActionResult> GetVisitors()
        {
            var ResultModel = new ResultModel<VisitorDTO>();
            try
            {
                // If this returns null, the UserId access below throws, and the catch turns that
                // into an error model.
                var user = await _userService.GetByContext(HttpContext);
                // Result is assigned only after the await completes, so when the service throws it
                // stays unset.
                ResultModel.Result = await _VisitorService.ReturnVisitors(user.UserId, ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception ex)
            {
                DetailedException(ex, ResultModel);
                return Ok(ResultModel);
            }
        }

        [AuthorizeTablet]
        [HttpPost("getOnlineVisitorLocations")]
        public async Task<IActionResult> GetOnlineVisitorLocations([FromForm] int VisitorID)
        {
            var ResultModel = new ResultModel<VisitorOnlieLocationDTO>();
            try
            {
                ResultModel.Result = await _VisitorService.ReturnVisitorOnlineLocation(VisitorID, ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception ex)
            {
                DetailedException(ex, ResultModel);
                return Ok(ResultModel);
            }
        }
        [AuthorizeTablet]
        [HttpPost("getOfflineVisitorLocations")]
        public async Task<IActionResult> GetOfflineVisitorLocations([FromForm] int VisitorID, [FromForm] string Date)
        {
            var ResultModel = new ResultModel<VisitorOfflinLocationDTO>();
            try
            {
                // Date is passed on as a raw string, so any parsing or format rules belong to the
                // service.
                ResultModel.Result = await _VisitorService.ReturnVisitorOfflineLocation(VisitorID, Date, ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception ex)
            {
                DetailedException(ex, ResultModel);
                return Ok(ResultModel);
            }
        }
    }
}

/*
 * Website actions that forward to a DemoService created in the controller's own constructor. Each
 * action builds a ResultModel and lets the service fill it. Every path returns that model with
 * 200. On an exception, the exception and the model go to BaseController's DetailedException
 * first.
 */
using System;
using System.Threading.Tasks;
using ZenneVan.Controllers.Tablet;
using ZenneVan.Helper;
using ZenneVan.Models;
using ZenneVan.Models.DTO;
using ZenneVan.Services;
using Microsoft.AspNetCore.Mvc;

namespace ZenneVan.Controllers.WebSite
{
    public class DemoController : BaseController
    {
        private IDemoService _DemoService;

        public DemoController()
        {
            _DemoService = new DemoService();
        }

        [HttpPost]
        [Route("sendEmail")]
        public async Task<IActionResult> SendEmail(string Name, string Cell, string Address, string CompanyName)
        {
            var ResultModel = new ResultModel<bool>();
            try
            {
                // The service returns a model that replaces the variable. If the service throws,
                // the catch still holds the model created above.
                ResultModel = _DemoService.SendEmail(Name, Cell, Address, CompanyName, ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception exp)
            {
                this.DetailedException(exp, ResultModel);

                return Ok(ResultModel);
            }
        }

        [HttpPost]
        [Route("getProgramVersions")]
        public async Task<IActionResult> GetProgramVersions()
        {
            var ResultModel = new ResultModel<ProgramVersionDTO>();
            try
            {
                ResultModel.Result = await _DemoService.GetProgramVersions(ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception exp)
            {
                this.DetailedException(exp, ResultModel);

                return Ok(ResultModel);
            }
        }
    }
}

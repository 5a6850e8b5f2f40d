using System;
using ZenneVan.Helper;
using Microsoft.AspNetCore.Mvc;

namespace ZenneVan.Controllers.Tablet
{
    /// <summary>
    /// Shared base of the tablet and website controllers; their actions answer under
    /// /{controller}/{route}.
    /// </summary>
    [Route("[controller]")]
    [ApiController]
    public abstract class BaseController : Controller
    {
        /// <summary>
        /// Writes the exception into the envelope and marks it failed, keeping any message the
        /// service already set.
        /// </summary>
        protected void DetailedException<T>(Exception exception, ResultModel<T> resultModel) where T : new()
        {
            resultModel.Error = ToolBox.DetailedException(exception);
            resultModel.setErrorServer();
        }
    }
}

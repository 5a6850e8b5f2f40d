/*
 * Exposes POST endpoints for tablet clients. Each one creates an empty ResultModel for a single
 * DTO type and awaits the matching Return method on the management service, passing that model in.
 * The service builds the DTO from a ManagementFilters body, or from an optional line id for the
 * dashboard. Every action stores the returned value in Result and answers 200 OK. Exceptions are
 * caught in each action, handed with the model to the base controller's DetailedException, and
 * still answered with 200 OK, so callers judge success from the model rather than the HTTP status.
 * The only state the actions share is the service instance built in the constructor.
 */
using ZenneVan.Helper;
using ZenneVan.Helper.Authorize;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using ZenneVan.Services;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace ZenneVan.Controllers.Tablet
{
    /// <summary>
    /// Because of ApiController, a complex parameter such as ManagementFilters is bound from the
    /// request body even where [FromBody] is not written, so actions with and without that
    /// attribute read the filter the same way. Simple parameters such as Page and LineID are bound
    /// from the route or query string instead.
    /// </summary>
    [ApiController]
    public class ManagementController : BaseController
    {
        /// <summary>
        /// Used by every action of one controller instance; it is set once in the constructor and
        /// never reassigned.
        /// </summary>
        private IManagementService _ManagementService;
        /// <summary>
        /// Supplied by the dependency injection container through the constructor.
        /// </summary>
        private IUserService _userService;

        /// <summary>
        /// Stores the injected user service and builds the management service that every action
        /// delegates to.
        /// </summary>
        public ManagementController(IUserService userService)
        {
            _userService = userService;
            // The management service is created with its parameterless constructor rather than
            // taken from the container, so each controller instance gets its own object and its
            // dependencies are not chosen by the container.
            _ManagementService = new ManagementService();
        }

        /// <summary>
        /// LineID is null when the client omits it, and that null goes straight to the service,
        /// which decides what an absent line means. This is the only action that takes no filter
        /// body.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getDashboardInformations")]
        public async Task<IActionResult> GetDashboardInformations(int? LineID)
        {
            // Created before the try block so the catch branch can pass the same instance to
            // DetailedException and return it to the client.
            ResultModel<ManagementDashboardDTO> ResultModel = new ResultModel<ManagementDashboardDTO>();
            try
            {
                // The model is handed to the service, and the service's return value is then
                // stored in Result. The assignment runs only after the await completes, so if the
                // service throws, Result is not set here and the catch branch takes over.
                ResultModel.Result = await _ManagementService.ReturnManagementDashboard(LineID, ResultModel);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                // Any exception from the service call lands here. The response is still 200 OK
                // carrying the model, so a client cannot detect a failure from the status code
                // alone.
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// From this action on, the service methods take the result model first and the filter
        /// second, whereas the dashboard call passes its line id before the model.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getBedehkaranGhadimi")]
        public async Task<IActionResult> GetBedehkaranGhadimi([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementBedehkaranGhadimiDTO> ResultModel = new ResultModel<ManagementBedehkaranGhadimiDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnBedehkaranGhadimi(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// Same flow as GetBedehkaranGhadimi, differing only in the DTO type and the service method
        /// called.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getBestankaranGhadimi")]
        public async Task<IActionResult> GetBestankaranGhadimi([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementBestankaranGhadimiDTO> ResultModel = new ResultModel<ManagementBestankaranGhadimiDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnBestankaranGhadimi(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// The route template is spelled getComission, and clients must use that spelling because
        /// attribute routes match the template text, not the method name.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getComission")]
        public async Task<IActionResult> GetComission([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementComissionDTO> ResultModel = new ResultModel<ManagementComissionDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnComission(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Page is a simple int read from the query string or route while the filter comes from the
        /// body, so a request supplies both parts. The page value is passed to the service without
        /// any check here.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getCustomerList")]
        public async Task<IActionResult> GetCustomerList(int Page, [FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementCustomersListDTO> ResultModel = new ResultModel<ManagementCustomersListDTO>();
            try
            {
                // Page is the third argument, after the model and the filter; GetProductList
                // passes its arguments in the same order.
                ResultModel.Result = await _ManagementService.ReturnCustomerList(ResultModel, mf, Page);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Takes no page number, unlike GetCustomerList, so the whole filtered result comes back in
        /// one ManagementFactorsListSeederDTO.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getFactorsListSeeder")]
        public async Task<IActionResult> GetFactorsListSeeder([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementFactorsListSeederDTO> ResultModel = new ResultModel<ManagementFactorsListSeederDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnFactorsListSeeder(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// The offline and online location reports are separate endpoints with separate DTOs and
        /// service calls, and both take the same filter body.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getLocationOffline")]
        public async Task<IActionResult> GetLocationOffline([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementLocationOfflineDTO> ResultModel = new ResultModel<ManagementLocationOfflineDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnLocationOffline(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Shares GetLocationOffline's input but returns ManagementLocationOnlineDTO, so a change
        /// to one location report does not carry over to the other.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getLocationOnline")]
        public async Task<IActionResult> GetLocationOnline([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementLocationOnlineDTO> ResultModel = new ResultModel<ManagementLocationOnlineDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnLocationOnline(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// The return detail and the sell detail below use the same filter and the same flow but
        /// call different service methods.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getCustActReturnDetail")]
        public async Task<IActionResult> GetCustActReturnDetail([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementCustActReturnDetailDTO> ResultModel = new ResultModel<ManagementCustActReturnDetailDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnCustActReturnDetail(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// There is no [FromBody] here, yet ApiController still binds the complex filter from the
        /// body, so this action reads its input exactly as GetCustActReturnDetail does.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getCustActSellDetail")]
        public async Task<IActionResult> GetCustActSellDetail(ManagementFilters mf)
        {
            ResultModel<ManagementCustActSellDetailDTO> ResultModel = new ResultModel<ManagementCustActSellDetailDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnCustActSellDetail(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// The net buy and net sale item details are independent calls that differ only in their
        /// DTO and service method.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getNetBuyItemsDetail")]
        public async Task<IActionResult> GetNetBuyItemsDetail(ManagementFilters mf)
        {
            ResultModel<ManagementNetBuyItemsDetailDTO> ResultModel = new ResultModel<ManagementNetBuyItemsDetailDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnNetBuyItemsDetail(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Like the net buy detail, the filter is bound from the body by ApiController inference
        /// rather than by an explicit attribute.
        /// </summary>
        [AuthorizeTablet] 
        [HttpPost("getNetSaleItemsDetail")]
        public async Task<IActionResult> GetNetSaleItemsDetail(ManagementFilters mf)
        {
            ResultModel<ManagementNetSaleItemsDetailDTO> ResultModel = new ResultModel<ManagementNetSaleItemsDetailDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnNetSaleItemsDetail(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// The cheque and list reports come in pairs: GetPaymentCheque and GetPaymentList here, and
        /// GetReceivedCheque and GetReceivedList further down, each with its own DTO.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getPaymentCheque")]
        public async Task<IActionResult> GetPaymentCheque(ManagementFilters mf)
        {
            ResultModel<ManagementPaymentChequeDTO> ResultModel = new ResultModel<ManagementPaymentChequeDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnPaymentCheque(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        [AuthorizeTablet]
        [HttpPost("getPaymentList")]
        public async Task<IActionResult> GetPaymentList(ManagementFilters mf)
        {
            ResultModel<ManagementPaymentListDTO> ResultModel = new ResultModel<ManagementPaymentListDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnPaymentList(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Declares [FromBody] explicitly, but the filter is bound the same way as in the
        /// neighbouring actions that omit the attribute.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getPreInvoiceList")]
        public async Task<IActionResult> GetPreInvoiceList([FromBody] ManagementFilters mf)
        {
            ResultModel<ManagementPreInvoiceListDTO> ResultModel = new ResultModel<ManagementPreInvoiceListDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnPreInvoiceList(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Paged like GetCustomerList, but the filter has no [FromBody]. Under ApiController
        /// inference it is still read from the body, while Page comes from the query string or
        /// route.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getProductList")]
        public async Task<IActionResult> GetProductList(int Page, ManagementFilters mf)
        {
            ResultModel<ManagementProductListDTO> ResultModel = new ResultModel<ManagementProductListDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnProductList(ResultModel, mf, Page);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// Counterpart of GetPaymentCheque, with its own DTO and service method.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getReceivedCheque")]
        public async Task<IActionResult> GetReceivedCheque(ManagementFilters mf)
        {
            ResultModel<ManagementReceivedChequeDTO> ResultModel = new ResultModel<ManagementReceivedChequeDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnReceivedCheque(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// Counterpart of GetPaymentList, with the same filter input and catch-and-return flow.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getReceivedList")]
        public async Task<IActionResult> GetReceivedList(ManagementFilters mf)
        {
            ResultModel<ManagementReceivedListDTO> ResultModel = new ResultModel<ManagementReceivedListDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnReceivedList(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }

        /// <summary>
        /// Like every endpoint in this controller, this is a POST, which lets the filter travel in
        /// the request body.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getVisitorsSale")]
        public async Task<IActionResult> GetVisitorsSale(ManagementFilters mf)
        {
            ResultModel<ManagementVisitorsSaleDTO> ResultModel = new ResultModel<ManagementVisitorsSaleDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnVisitorsSale(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// The sale analysis here and the purchase analysis below are separate service calls built
        /// from the same filter type.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getTahlilForooshKhales")]
        public async Task<IActionResult> GetTahlilForooshKhales(ManagementFilters mf)
        {
            ResultModel<ManagementTahlilForooshKhalesDTO> ResultModel = new ResultModel<ManagementTahlilForooshKhalesDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnTahlilForooshKhales(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        [AuthorizeTablet]
        [HttpPost("getTahlilKharidKhales")]
        public async Task<IActionResult> GetTahlilKharidKhales(ManagementFilters mf)
        {
            ResultModel<ManagementTahlilKharidKhalesDTO> ResultModel = new ResultModel<ManagementTahlilKharidKhalesDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnTahlilKharidKhales(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// Result is typed ManagementSoodDTO, and the service's return value is stored as it comes,
        /// with no further processing in the controller.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getSood")]
        public async Task<IActionResult> GetSood(ManagementFilters mf)
        {
            ResultModel<ManagementSoodDTO> ResultModel = new ResultModel<ManagementSoodDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnSood(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// Follows the shared pattern, so a failure still returns 200 OK with whatever
        /// DetailedException leaves on the model.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getNaghdinegi")]
        public async Task<IActionResult> GetNaghdinegi(ManagementFilters mf)
        {
            ResultModel<ManagementNaghdinegiDTO> ResultModel = new ResultModel<ManagementNaghdinegiDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnNaghdinegi(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
        /// <summary>
        /// The route name and the method name both use the TFBAE form, so the client calls getTFBAE
        /// as written.
        /// </summary>
        [AuthorizeTablet]
        [HttpPost("getTFBAE")]
        public async Task<IActionResult> GetTFBAE(ManagementFilters mf)
        {
            ResultModel<ManagementTFBAEDTO> ResultModel = new ResultModel<ManagementTFBAEDTO>();
            try
            {
                ResultModel.Result = await _ManagementService.ReturnTFBAE(ResultModel, mf);
                return Ok(ResultModel);
            }
            catch (Exception exc)
            {
                // As in every action, the catch returns Ok rather than an error status. Changing
                // this in one action alone would make it report failures differently from the
                // other twenty-three.
                DetailedException(exc, ResultModel);
                return Ok(ResultModel);
            }
        }
    }
}

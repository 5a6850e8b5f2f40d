using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenneVan.Services
{
    /// <summary>
    /// Every report takes the caller's VisitorID, a report-specific filter and a ResultModel typed
    /// to match its return value, so the data and any status details travel together. The day,
    /// month and year comparison reports share DateAndLineFilter and differ only in result shape:
    /// day and year return lists, while the month report returns a single
    /// ResForushVisitorAndGroupKalaMonthDTO wrapper. Callers switching between the three periods
    /// must handle that difference. A new report should follow the same parameter order so it
    /// matches the existing calls.
    /// </summary>
    public interface IReportSupervisorService
    {

        /// <summary>
        /// get Forosh Visitor
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<ForoshVisitorDTO>> GetForoshVisitor(int VisitorID, ForoshVisitorFilter filter, ResultModel<List<ForoshVisitorDTO>> resultModel);


        /// <summary>
        ///  get Tahlili Khales Riz Aghlam Forush
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<TahliliKhalesRizAghlamForushDTO>> GetTahliliKhalesRizAghlamForush(int VisitorID, TahliliKhalesRizAghlamForushFilter filter, ResultModel<List<TahliliKhalesRizAghlamForushDTO>> resultModel);



        /// <summary>
        ///  get Tahlili Bargashtiha
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<TahliliBargashtihaDTO>> GetTahliliBargashtiha(int VisitorID, TahliliBargashtihaFilter filter, ResultModel<List<TahliliBargashtihaDTO>> resultModel);


        /// <summary>
        /// get Simple And Professional Step Goals
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<SimpleAndProfessionalStepGoalsDTO>> GetSimpleAndProfessionalStepGoals(int VisitorID, SimpleAndProfessionalStepGoalsFilter filter, ResultModel<List<SimpleAndProfessionalStepGoalsDTO>> resultModel);


        /// <summary>
        ///  get Visitor Target
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<VisitorTargetDTO>> GetVisitorTarget(int VisitorID, VisitorTargetFilter filter, ResultModel<List<VisitorTargetDTO>> resultModel);


        /// <summary>
        ///get Report Compare Forosh Visitors by days
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<ForushVisitorAndGroupKalaDayDTO>> GetReportCompareForushVisitorsDay(int VisitorID, DateAndLineFilter filter, ResultModel<List<ForushVisitorAndGroupKalaDayDTO>> resultModel);


        /// <summary>
        ///get Report Compare Forosh Visitors by months
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<ResForushVisitorAndGroupKalaMonthDTO> GetReportCompareForushVisitorsMonth(int VisitorID, DateAndLineFilter filter, ResultModel<ResForushVisitorAndGroupKalaMonthDTO> resultModel);




        /// <summary>
        ///get Report Compare Forosh Visitors by years
        /// </summary>
        /// <param name="VisitorID"></param>
        /// <param name="filter"></param>
        /// <param name="resultModel"></param>
        /// <returns></returns>
        Task<List<ForushVisitorAndGroupKalaYearDTO>> GetReportCompareForushVisitorsYear(int VisitorID, DateAndLineFilter filter, ResultModel<List<ForushVisitorAndGroupKalaYearDTO>> resultModel);
    }
}

using Dapper;
using DotNetBox.Data;
using ZenneVan.Contracts.Repositories;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Entities;
using ZenneVan.Models.Filter;
using ZenneVan.Utilities;
using System.Data.SqlClient;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        /// <summary>
        /// Parameterless, so the service can be built without arguments; adding parameters changes
        /// how every caller or container must create it.
        /// </summary>
        public ReportSupervisorService()
        {
        }
    }
}

using Dapper;
using ZenneVan.Interfaces;
using ZenneVan.Models.Data;
using ZenneVan.Models.Submit;
using ZenneVan.Models.ViewModel;
using Microsoft.Extensions.Primitives;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using static Dapper.SqlMapper;
using static System.Net.Mime.MediaTypeNames;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        /// <summary>
        /// Collapses returned-goods lines into one row per shka. Name, code, units per package and
        /// group come from the first line of each group, so lines with differing values for these
        /// under one shka keep only the first. Null amounts, quantities and shares count as zero;
        /// an empty input gives an empty list.
        /// </summary>
        List<ForushDarBazeZamani> ReturnList(List<AllBargashti> Forushdarbazezamani)
        {
            //گروه‌بندی اطلاعات

            var listForushDarBazeZamani = Forushdarbazezamani
                .GroupBy(read => new { read.shka })
                .Select(g => new ForushDarBazeZamani
                {
                    shka = g.Key.shka,
                    naka = g.FirstOrDefault().naka,
                    coka = g.FirstOrDefault().coka,
                    BPricekol_Taf_mosh = g.Sum(i => i.kol_price_tafif).GetValueOrDefault(),
                    Btedjoz_mosh = g.Sum(a => a.tedjoz.GetValueOrDefault()),
                    Btedvah_mosh = g.Sum(a => a.tedvah.GetValueOrDefault()),
                    BVisSahm_mosh = Convert.ToDecimal(g.Sum(i => i.vis_sahm.GetValueOrDefault())),
                    mohvah = g.FirstOrDefault().mohvah,
                    GroupKalaRdf = g.FirstOrDefault().group_rdf

                })
                .Distinct().ToList();

            return listForushDarBazeZamani;

        }
    }
}

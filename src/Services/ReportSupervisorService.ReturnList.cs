/*
 * Builds per-product summary rows of type ForushDarBazeZamani, grouping by shka through three
 * ReturnList overloads. The first overload turns AllBargashti lines into rows that carry only the
 * B*_mosh totals. The second copies group_rdf into GroupKalaRdf on each incoming row, then passes
 * the rows to the third with vis_rdf 0. The third sums every N, B and KH field per shka and
 * derives each KH*_mosh value. Null nullable amounts count as zero through GetValueOrDefault.
 */
using ZenneVan.Models.Data;
using Microsoft.Extensions.Primitives;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using static System.Net.Mime.MediaTypeNames;

namespace ZenneVan.Services
{
    public partial class ReportSupervisorService : IReportSupervisorService
    {
        /// <summary>
        /// Each group holds at least one line, so FirstOrDefault always returns a line, and naka,
        /// coka, mohvah and group_rdf come from the first line seen for that shka. For example, two
        /// lines with shka 5 and tedjoz values 3 and null give Btedjoz_mosh 3.
        /// </summary>
        List<ForushDarBazeZamani> ReturnList(List<AllBargashti> Forushdarbazezamani)
        {
            //گروه‌بندی اطلاعات

            return Forushdarbazezamani
                .GroupBy(read => new { read.shka })
                .Select(g => new ForushDarBazeZamani
                {
                    shka = g.Key.shka,
                    naka = g.FirstOrDefault().naka,
                    coka = g.FirstOrDefault().coka,
                    BPricekol_Taf_mosh = g.Sum(i => i.kol_price_tafif).GetValueOrDefault(),
                    Btedjoz_mosh = g.Sum(a => a.tedjoz.GetValueOrDefault()),
                    Btedvah_mosh = g.Sum(a => a.tedvah.GetValueOrDefault()),
                    BVisSahm_mosh = g.Sum(i => i.vis_sahm.GetValueOrDefault()),
                    mohvah = g.FirstOrDefault().mohvah,
                    GroupKalaRdf = g.FirstOrDefault().group_rdf

                })
                .Distinct().ToList();
        }

        /// <summary>
        /// Collapses sales lines into one row per shka with their gross, returned and net totals,
        /// as the merge below does; the sales lines name their goods group group_rdf.
        /// </summary>
        List<ForushDarBazeZamani> ReturnList(List<ForushDarBazeZamani> Forushdarbazezamani)
        {
            // This changes the caller's own rows in place, so the list passed in also shows the
            // new GroupKalaRdf. It must run before the merge, because the merge reads GroupKalaRdf
            // from the first row of each group.
            Forushdarbazezamani.ForEach(read => read.GroupKalaRdf = read.group_rdf);
            // Every row returned by this overload carries vis_rdf 0.
            return ReturnList(Forushdarbazezamani, 0);
        }

        /// <summary>
        /// Merges the rows of sales and of customers' returns that ReturnList made into one row
        /// per shka for vis_rdf. The _mosh net figures are the gross sales less the customers'
        /// returns.
        /// </summary>
        List<ForushDarBazeZamani> ReturnList(List<ForushDarBazeZamani> Forushdarbazezamani, int vis_rdf)
        {
            // Groups keep the order in which each shka first appears. KH*_mosh is the N total less
            // the B*_mosh total. For example, rows for shka 7 with Ntedvah 10 and 4 and
            // Btedvah_mosh 2 and 1 give KHtedvah_mosh 14 − 3 = 11.
            return Forushdarbazezamani
                .GroupBy(read => new { read.shka })
                .Select(g => new ForushDarBazeZamani
                {
                    vis_rdf = vis_rdf,
                    shka = g.Key.shka,
                    naka = g.FirstOrDefault().naka,
                    coka = g.FirstOrDefault().coka,
                    mohvah = g.FirstOrDefault().mohvah,
                    GroupKalaRdf = g.FirstOrDefault().GroupKalaRdf,
                    Ntedvah = g.Sum(a => a.Ntedvah),
                    Ntedjoz = g.Sum(a => a.Ntedjoz.GetValueOrDefault()),
                    NPricekol_Taf = g.Sum(a => a.NPricekol_Taf.GetValueOrDefault()),
                    Btedvah = g.Sum(a => a.Btedvah.GetValueOrDefault()),
                    Btedjoz = g.Sum(a => a.Btedjoz.GetValueOrDefault()),
                    BPricekol_Taf = g.Sum(a => a.BPricekol_Taf.GetValueOrDefault()),
                    KHtedvah = g.Sum(a => a.KHtedvah.GetValueOrDefault()),
                    KHtedjoz = g.Sum(a => a.KHtedjoz.GetValueOrDefault()),
                    KHPricekol_Taf = g.Sum(a => a.KHPricekol_Taf.GetValueOrDefault()),
                    Btedvah_mosh = g.Sum(a => a.Btedvah_mosh),
                    Btedjoz_mosh = g.Sum(a => a.Btedjoz_mosh),
                    BPricekol_Taf_mosh = g.Sum(a => a.BPricekol_Taf_mosh),
                    BVisSahm_mosh = g.Sum(a => a.BVisSahm_mosh),
                    KHtedvah_mosh = g.Sum(a => a.Ntedvah) - g.Sum(a => a.Btedvah_mosh),
                    KHtedjoz_mosh = g.Sum(a => a.Ntedjoz.GetValueOrDefault()) - g.Sum(a => a.Btedjoz_mosh),
                    KHPricekol_Taf_mosh = g.Sum(a => a.NPricekol_Taf.GetValueOrDefault()) - g.Sum(a => a.BPricekol_Taf_mosh)
                })
                .ToList();
        }
    }
}

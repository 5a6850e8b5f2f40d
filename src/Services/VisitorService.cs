/*
 * Loads visitors under a supervisor and their recorded GPS locations. Both ReturnVisitors
 * overloads walk the supervisor_rdf hierarchy from the given visitor with a recursive CTE. They
 * keep active visitors whose sys_vis line is among the lines LocalDataBase lists for that user.
 * The location methods find the visitor's device through rdf_device and read GetVisitorLocations
 * newest first. The offline variant limits the rows to one Persian date and merges consecutive
 * nearby points through GetVisitorPoints. Errors set resultModel.Message and are rethrown.
 */
using ZenneVan.Helper.Authorize;
using ZenneVan.Models;
using ZenneVan.Models.DTO;
using ZenneVan.Helper;
using System;
using System.Threading.Tasks;
using System.Data;
using ZenneVan.Models.Data;
using ZenneVan.Models.Entities;
using System.Linq;
using Microsoft.AspNetCore.Http.Features;

namespace ZenneVan.Services
{
    public class VisitorService : IVisitorService
    {
        /// <summary>
        /// The body has no await. The query result is read with .Result, so the task completes
        /// synchronously.
        /// </summary>
        public async Task<VisitorDTO> ReturnVisitors(int VisitorID, ResultModel<VisitorDTO> resultModel)
        {
            var err = string.Empty;
            try
            {
                VisitorDTO visitorDTO = new VisitorDTO();
                // With no access lines, "in (null)" matches no line, so the tree comes back empty.
                var lines = string.Join(",", LocalDataBase.ReturnAccessLines(VisitorID).Where(l => l != "").DefaultIfEmpty("null"));
                // The anchor row is the visitor itself, and each recursion step adds the direct
                // reports of the rows found so far. If 10 supervises 11 and 11 supervises 12,
                // starting at 10 yields 10, 11 and 12. The active filter applies only after the
                // walk, so the active reports of an inactive supervisor still appear. A visitor
                // linked to several allowed lines appears once per line.
                var Qtext = $@"
WITH vis AS (
    SELECT visitors.*
    FROM visitors
    WHERE visitors.vis_rdf = {VisitorID}
 
UNION ALL
 
    SELECT child.*
    FROM visitors child
    JOIN vis v
      ON child.supervisor_rdf = v.vis_rdf
)

select v.*,s.SysID from vis v
inner join sys_vis s on v.vis_rdf = s.shvis
where s.SysID in ({lines}) and v.active = 't'

";
                var read = ToolBox.RunTask<Visitor>(Qtext).Result;
                visitorDTO.VisitorInfo = new System.Collections.Generic.List<Models.Data.Visitors>();
                // A missing cell number is shown as "--".
                visitorDTO.VisitorInfo.AddRange(read.Select(read => new Models.Data.Visitors()
                {
VisitorCellNumber = read.vis_cell ?? "--",
VisitorID = read.vis_rdf,
VisitorLineID = read.SysID,
VisitorName = read.vis_name
                }).ToList());
                return visitorDTO;
            }
            catch (Exception ex)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + err;
                throw ex;
            }
        }
        public async Task<VisitorOnlieLocationDTO> ReturnVisitorOnlineLocation(int VisitorID, ResultModel<VisitorOnlieLocationDTO> resultModel)
        {
            var err = string.Empty;
            try
            {
                VisitorOnlieLocationDTO visitorDTO = new VisitorOnlieLocationDTO();
                // If the visitor has no device, @DeviceRdf is NULL, the comparison matches nothing
                // and the list comes back empty. TOP 1 with descending order returns only the
                // latest point.
                var Qtext = $@"declare @DeviceRdf int = (select v.rdf_device from visitors v where v.vis_rdf = {VisitorID})
select top 1
g.DeviceID as 'DeviceID',
g.DateAndTime as 'DateTime',
g.Longitude as 'Long',
g.Latitude as 'Lat',
g.PersianTime as 'PersianDate'
from  GetVisitorLocations g
where g.DeviceID = @DeviceRdf
order by DateAndTime desc";
                var read = ToolBox.RunTask<VisitorLocations>(Qtext).Result;
                visitorDTO.VisitorLocationInfo = new System.Collections.Generic.List<Models.Data.VisitorLocations>();
                // The stored Persian date gets the time of day appended. DateTime holds
                // milliseconds, which are converted and formatted, giving for example "<date> :
                // 14:05:09".
                visitorDTO.VisitorLocationInfo.AddRange(read.Select(read => new Models.Data.VisitorLocations()
                {
DateTime = read.DateTime,
DeviceID = read.DeviceID,
Lat = read.Lat,
Long = read.Long,
PersianDate = read.PersianDate+" : " + ToolBox.convertMillisecondsToDateTime(read.DateTime).ToString("HH:mm:ss"),
VisitorID = VisitorID

                }).ToList());
                return visitorDTO;
            }
            catch (Exception ex)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + err;
                throw ex;
            }
        }
        public async Task<VisitorOfflinLocationDTO> ReturnVisitorOfflineLocation(int VisitorID, string Date, ResultModel<VisitorOfflinLocationDTO> resultModel)
        {
            var err = string.Empty;
            try
            {
                VisitorOfflinLocationDTO visitorDTO = new VisitorOfflinLocationDTO();
                // The Date text must equal PersianTime exactly. Single quotes are doubled to stay
                // inside the literal.
                var Qtext = $@"declare @DeviceRdf int = (select v.rdf_device from visitors v where v.vis_rdf = {VisitorID})
select
g.DeviceID as 'DeviceID',
g.DateAndTime as 'DateTime',
g.Longitude as 'Long',
g.Latitude as 'Lat',
g.PersianTime as 'PersianDate'
from  GetVisitorLocations g
where g.DeviceID = @DeviceRdf And g.PersianTime = '{Date?.Replace("'", "''")}'
order by DateAndTime desc";
                var read = ToolBox.RunTask<VisitorLocations>(Qtext).Result;
                visitorDTO.VisitorLocationInfo = new System.Collections.Generic.List<Models.Data.VisitorLocations>();
                visitorDTO.VisitorLocationInfo.AddRange(read.Select(read => new Models.Data.VisitorLocations()
                {
DateTime = read.DateTime,
DeviceID = read.DeviceID,
Lat = read.Lat,
Long = read.Long,
PersianDate = read.PersianDate+" : " + ToolBox.convertMillisecondsToDateTime(read.DateTime).ToString("HH:mm:ss"),
VisitorID = VisitorID

                }).ToList());
                // The raw newest-first points are replaced by grouped stays.
                visitorDTO.VisitorLocationInfo =GetVisitorPoints(visitorDTO.VisitorLocationInfo);
                return visitorDTO;
            }
            catch (Exception ex)
            {
                resultModel.Message = "خطا در بازيابي اطلاعات از سرور" + err;
                throw ex;
            }
        }
        /// <summary>
        /// Groups runs of consecutive points that lie within 30 CalculateDistance units of the
        /// run's first point, measured from that first point and not from the previous one. A run
        /// stops at the first farther point. For A, B, C, D with B and C near A and D far, the
        /// result is one stay at A's position (DateTime = A, DateTime1 = C) followed by D alone.
        /// Because the input is newest first, DateTime is the later end of the stay. Output points
        /// leave VisitorID and DeviceID at their defaults.
        /// </summary>
        private System.Collections.Generic.List<VisitorLocations> GetVisitorPoints(System.Collections.Generic.List<VisitorLocations> _points)
        {
            System.Collections.Generic.List<VisitorLocations> _resultPoint = new System.Collections.Generic.List<VisitorLocations>();
            try
            {
                if (_points.Count > 0)
                {
                    var Points = _points.ToList();
                    var PointTemp = _points.ToList();
                    for (int i = 0; i < Points.Count; i++)
                    {
                        PointTemp.Remove(Points[i]);
                        var a = new System.Collections.Generic.List<VisitorLocations>();
                        a.Add(Points[i]);
                        foreach (var item in PointTemp)
                        {
                            var distance = ToolBox.CalculateDistance(Points[i].Lat, Points[i].Long, item.Lat, item.Long);

                            if (distance < 30)
                            {
                                a.Add(item);
                            }
                            else
                            {
                                break;
                            }
                        }
                        // The index jumps past the merged run so that its members are not
                        // revisited. With i = 0 and a run of 3, i becomes 2 and the loop moves on
                        // to 3.
                        if (a.Count > 1)
                        {
                            _resultPoint.Add(new VisitorLocations()
                            {
                                Lat = Points[i].Lat,
                                Long = Points[i].Long,
                                DateTime = a[0].DateTime,
                                DateTime1 = a[a.Count - 1].DateTime,
                                PersianDate = Points[i].PersianDate
                            });
                            for (int j = i; j < i + a.Count; j++)
                            {
                                PointTemp.Remove(Points[j]);
                            }
                            i = i + a.Count - 1;
                        }
                        else
                        {
                            _resultPoint.Add(new VisitorLocations()
                            {
                                Lat = Points[i].Lat,
                                Long = Points[i].Long,
                                DateTime = Points[i].DateTime,
                                PersianDate = Points[i].PersianDate
                            });
                            PointTemp.Remove(Points[i]);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return _resultPoint;
        }


        /// <summary>
        /// Same hierarchy query as the instance overload, but the access lines are joined as they
        /// are, without dropping empty entries or the "null" default.
        /// </summary>
        public static System.Collections.Generic.List<Models.Data.Visitors> ReturnVisitors(int UserID)
        {
            var lines = string.Join(",", LocalDataBase.ReturnAccessLines(UserID));
            var Qtext = $@"
WITH vis AS (
    SELECT visitors.*
    FROM visitors
    WHERE visitors.vis_rdf = {UserID}
 
UNION ALL
 
    SELECT child.*
    FROM visitors child
    JOIN vis v
      ON child.supervisor_rdf = v.vis_rdf
)

select v.*,s.SysID from vis v
inner join sys_vis s on v.vis_rdf = s.shvis
where s.SysID in ({lines}) and v.active = 't'

";
            var read = ToolBox.RunTask<Visitor>(Qtext).Result;
            return read.Select(read => new Models.Data.Visitors()
            {
VisitorCellNumber = read.vis_cell ?? "--",
VisitorID = read.vis_rdf,
VisitorLineID = read.SysID,
VisitorName = read.vis_name
            }).ToList();
        }

}
}

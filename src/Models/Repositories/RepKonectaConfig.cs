using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenneVan.Helper;
using ZenneVan.Models.DTO;
using ZenneVan.Models.Entities;

namespace ZenneVan.Models.Repositories
{
    /// <summary>
    /// Reads the goal settings that the visitor target report needs. It holds nothing open; it is
    /// disposable so callers can keep it in a using block.
    /// </summary>
    public class RepKonectaConfig : IDisposable
    {
        /// <summary>
        /// The chosen target periods (vis_goals rows) with their period dates and the names of
        /// what each target is set on; no column for the province, city or region names is known.
        /// </summary>
        public List<IntervalDTO> ReportInterval(List<int> IntervalID)
        {
            var Parameters = new List<SqlParameter>();
            return ToolBox.RunTask<IntervalDTO>(@"
select 
  vg.rdf                          as 'ID'
, b.[name]                        as 'IntervalName'
, b.sta                           as 'StartInterval'
, b.end_                          as 'EndInterval'
, v.vis_name                      as 'VisitorName'
, cg.group_name                   as 'CusGroupName'
, kg.group_name                   as 'KaGroupName'
, inv.naka                        as 'ProductName'
, masir.name                      as 'PathName'
, ISNULL(vg.PriceTarget,0)        as 'PriceTarget'
, ISNULL(vg.CountTarget,0)        as 'CountTarget'
, vg.vis_rdf                      as 'VisID'
, ISNULL(vg.CustomerGroupRdf,0)   as 'CusGroupRdf'
, ISNULL(vg.KalaGroupRdf,0)       as 'KalaGroupRdf'
, ISNULL(vg.InventoryID,0)        as 'InventoryID'
from vis_goals vg
inner join baze b on vg.baze_rdf = b.rdf
inner join visitors v on vg.vis_rdf = v.vis_rdf
left join custgroup cg on vg.CustomerGroupRdf = cg.group_rdf
left join kagroup kg on vg.KalaGroupRdf = kg.group_rdf
left join inventory inv on vg.InventoryID = inv.shka
left join masir on vg.PathID = masir.rdf_masir
where " + ToolBox.InQuery("vg.rdf", IntervalID, Parameters), Parameters).Result;
        }

        /// <summary>
        /// The goods groups with their parents, for walking the group tree.
        /// </summary>
        public List<kagroup> KaGroup()
        {
            return ToolBox.RunTask<kagroup>("select group_rdf, ParentGroupRdf, group_name from kagroup").Result;
        }

        public void Dispose()
        {
        }
    }
}

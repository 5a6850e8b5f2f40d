/*
 * Calls VisitorController actions directly as user 1 and checks the visitor tree, the per-user XML
 * settings and the location reports. The constructor seeds five visitors: 1 with no supervisor, 2
 * and 4 under 1, 3 under 2, and 5 alone. Visitor 4 is inactive, and visitors 1, 2 and 3 carry
 * devices 7, 8 and 9, which the location rows refer to. LocalDataBase.AddXML and AddInformation
 * must run before GetVisitors, because the allowed lines are read from those stored settings.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using ZenneVan.Controllers.Tablet;
using ZenneVan.Helper;
using ZenneVan.Models.Data;
using ZenneVan.Models.DTO;

namespace ZenneVan.Tests
{
    public class VisitorTests
    {
        readonly StandIn Db = new StandIn();

        public VisitorTests()
        {
            StandIn.Run(@"insert into visitors (vis_rdf, vis_name, vis_cell, supervisor_rdf, active, rdf_device) values
(1, 'Sara', '0912', null, 't', 7), (2, 'Reza', null, 1, 't', 8), (3, 'Nima', null, 2, 't', 9), (4, 'Omid', null, 1, 'f', null), (5, 'Mina', null, null, 't', null)");
        }

        [Fact]
        public void GetVisitors_GivesTheActiveVisitorTreeOnTheUsersLines()
        {
            StandIn.Run("insert into sys_vis values (10, 1), (10, 2), (20, 3), (10, 4), (10, 5)");
            LocalDataBase.AddXML(1);
            LocalDataBase.AddInformation(1, new DeviceSetting() { LinesList = "10", ShowAllPrice = "0" });

            var model = StandIn.Envelope<VisitorDTO>(StandIn.As(new VisitorController(StandIn.Users), 1).GetVisitors().Result);

            Assert.Equal(new[] { 1, 2 }, model.Result.VisitorInfo.Select(v => v.VisitorID).OrderBy(v => v));
            Assert.All(model.Result.VisitorInfo, v => Assert.Equal(10, v.VisitorLineID));
            // Visitor 2 has no phone number, so "--" is expected in its place.
            Assert.Equal("--", model.Result.VisitorInfo.Single(v => v.VisitorID == 2).VisitorCellNumber);
        }

        [Fact]
        public void AddInformation_AgainReplacesTheStoredSettings()
        {
            LocalDataBase.AddXML(1);
            LocalDataBase.AddInformation(1, new DeviceSetting() { LinesList = "10", MojoodiType = 1, TRHS = 3, ShowAllPrice = "0" });
            LocalDataBase.AddInformation(1, new DeviceSetting() { LinesList = "20", MojoodiType = 2, TRHS = 5, ShowAllPrice = "0" });

            var doc = XDocument.Load(string.Format("{0}\\\\LocalDB{1}.xml", AppContext.BaseDirectory, 1));

            // The second call's values are expected: MojoodiType under WithEhtesabPishFactorOrNot
            // and TRHS under SyncDayCount. The line list also becomes only "20".
            Assert.Equal(("2", "5"), ((string)doc.Root.Element("WithEhtesabPishFactorOrNot"), (string)doc.Root.Element("SyncDayCount")));
            Assert.Equal(new[] { "20" }, LocalDataBase.ReturnAccessLines(1));
        }

        [Fact]
        public void GetOnlineVisitorLocations_GivesTheLatestPointOfTheVisitorsDevice()
        {
            // Devices 7 and 8 belong to visitors 1 and 2. For visitor 1, only device 7's point
            // with the larger millisecond time is expected.
            StandIn.Run(@"insert into GetVisitorLocations values
(7, 1700000000000, 51.40, 35.70, '1402/08/23'), (7, 1700000600000, 51.41, 35.71, '1402/08/23'), (8, 1700000900000, 50.00, 30.00, '1402/08/23')");

            var model = StandIn.Envelope<VisitorOnlieLocationDTO>(StandIn.As(new VisitorController(StandIn.Users), 1).GetOnlineVisitorLocations(1).Result);

            var point = Assert.Single(model.Result.VisitorLocationInfo);
            Assert.Equal(1700000600000, point.DateTime);
            Assert.Equal(35.71, point.Lat);
            // PersianDate joins the stored date text and a time of day taken from DateTime,
            // separated by " : ".
            Assert.Equal("1402/08/23 : 01:53:20", point.PersianDate);
        }

        [Fact]
        public void GetOfflineVisitorLocations_MergesNearPointsOfThatDate()
        {
            // The first two points differ by 0.00001 in each coordinate and are expected to merge.
            // The third is far from them, and the fourth is on another date.
            StandIn.Run(@"insert into GetVisitorLocations values
(7, 1000, 51.40000, 35.70000, '1402/08/23'), (7, 2000, 51.40001, 35.70001, '1402/08/23'), (7, 3000, 51.50000, 35.80000, '1402/08/23'),
(7, 4000, 51.40000, 35.70000, '1402/08/24')");

            var model = StandIn.Envelope<VisitorOfflinLocationDTO>(StandIn.As(new VisitorController(StandIn.Users), 1).GetOfflineVisitorLocations(1, "1402/08/23").Result);

            Assert.Equal(2, model.Result.VisitorLocationInfo.Count);
            // The far point comes first. The merged pair keeps the later time in DateTime and the
            // earlier one in DateTime1.
            Assert.Equal(3000, model.Result.VisitorLocationInfo[0].DateTime);
            Assert.Equal((2000, 1000), (model.Result.VisitorLocationInfo[1].DateTime, model.Result.VisitorLocationInfo[1].DateTime1));
        }
    }
}

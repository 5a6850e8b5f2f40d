using System.Linq;
using Xunit;
using ZenneVan.Controllers.WebSite;
using ZenneVan.Models.DTO;

namespace ZenneVan.Tests
{
    public class DemoTests
    {
        readonly StandIn Db = new StandIn();

        [Fact]
        public void GetProgramVersions_ListsTheVersions()
        {
            StandIn.Run("insert into Programversions values (1, 'Basic'), (2, 'Pro')");

            var model = StandIn.Envelope<ProgramVersionDTO>(new DemoController().GetProgramVersions().Result);

            Assert.True(model.Status);
            Assert.Equal(new[] { "Basic", "Pro" }, model.Result.ProgramVersionInfo.Select(v => v.VersionName));
        }
    }
}

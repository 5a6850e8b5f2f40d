using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using ZenneVan.Controllers.WebSite;
using ZenneVan.Models.DTO;

namespace ZenneVan.Tests
{
    public class DemoTests
    {
        /// <summary>
        /// Made anew for each test, since xUnit builds a fresh class instance per test; the tests
        /// reach the database only through StandIn's static members.
        /// </summary>
        readonly StandIn Db = new StandIn();

        [Fact]
        public void GetProgramVersions_ListsTheVersions()
        {
            StandIn.Run("insert into Programversions values (1, 'Basic'), (2, 'Pro')");

            var model = StandIn.Envelope<ProgramVersionDTO>(new DemoController().GetProgramVersions().Result);

            Assert.True(model.Status);
            Assert.Equal(new[] { "Basic", "Pro" }, model.Result.ProgramVersionInfo.Select(v => v.VersionName));
        }

        /// <summary>
        /// Needs the test CA in SSL_CERT_FILE (README's test command).
        /// </summary>
        [Fact]
        public void SendEmail_ReachesTheMailServerWithTheFourFields()
        {
            var received = new List<string>();
            using var stop = new CancellationTokenSource();
            Startup.SmtpHost = "localhost";
            Startup.SmtpPort = FreePort();
            // Not awaited: the server keeps serving in the background, adding each received mail's
            // text to received, until stop is cancelled.
            _ = SmtpStandIn.Program.Run(Startup.SmtpPort, received.Add, stop.Token);

            var model = StandIn.Envelope<bool>(new DemoController().SendEmail("Ali Ahmadi", "09120000000", "Tehran, Azadi St.", "Pars Co").Result);

            Assert.True(model.Result, model.Error.message);
            // Exactly one mail must have arrived; its printed text carries the subject and all
            // four fields.
            var mail = Assert.Single(received);
            Assert.Contains("Subject: درخواست دمو", mail);
            foreach (var field in new[] { "Ali Ahmadi", "09120000000", "Tehran, Azadi St.", "Pars Co" })
                Assert.Contains(field, mail);
            stop.Cancel();
        }

        [Fact]
        public void SendEmail_WithNoMailServerSaysTheMailWasNotSent()
        {
            Startup.SmtpHost = "localhost";
            Startup.SmtpPort = FreePort();

            // No server is started, so the connection to the just-freed port fails.
            var model = StandIn.Envelope<bool>(new DemoController().SendEmail("Ali", "0912", "Tehran", "Pars").Result);

            Assert.False(model.Status);
            Assert.Equal("خطا در فرستادن ميل", model.Message);
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick any free port; stopping the listener frees it again for the
            // test's own use.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}

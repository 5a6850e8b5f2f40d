// Stand-in for the SMTP server that DemoService sends through, for tests and local runs only: it
// listens on 127.0.0.1 with STARTTLS under the localhost certificate that make-cert makes, and
// prints each message it receives (from, to, subject, body). The service trusts make-cert's test CA
// through SSL_CERT_FILE. Usage: dotnet run --project stubs/Smtp -- [port]   (default 2525)
using System;
using System.Buffers;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace SmtpStandIn
{
    public static class Program
    {
        public static Task Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 2525;
            Console.WriteLine("SMTP stand-in listening on 127.0.0.1:" + port);
            return Run(port, Console.WriteLine, CancellationToken.None);
        }

        /// <summary>
        /// Serves until cancelled, handing each message to Print as text.
        /// </summary>
        public static Task Run(int Port, Action<string> Print, CancellationToken Cancellation)
        {
            var certificate = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(CertificateFolder(), "localhost.pfx"), "");
            var options = new SmtpServerOptionsBuilder()
                .ServerName("localhost")
                .Endpoint(endpoint => endpoint.Endpoint(new System.Net.IPEndPoint(System.Net.IPAddress.Loopback, Port)).Certificate(certificate))
                .Build();
            var services = new ServiceProvider();
            services.Add(new PrintingStore(Print));
            return new SmtpServer.SmtpServer(options, services).StartAsync(Cancellation);
        }

        /// <summary>
        /// stubs/Smtp/cert, where make-cert writes; found from the program's or the tests' output
        /// folder.
        /// </summary>
        static string CertificateFolder()
        {
            for (var folder = new DirectoryInfo(AppContext.BaseDirectory); folder != null; folder = folder.Parent)
            {
                var cert = Path.Combine(folder.FullName, "stubs", "Smtp", "cert");
                if (Directory.Exists(cert))
                    return cert;
            }
            throw new DirectoryNotFoundException("stubs/Smtp/cert not found: run stubs/Smtp/make-cert first");
        }

        class PrintingStore : MessageStore
        {
            readonly Action<string> Print;

            public PrintingStore(Action<string> print) => Print = print;

            public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
            {
                var message = await MimeMessage.LoadAsync(new MemoryStream(buffer.ToArray()), cancellationToken);
                Print(string.Join(Environment.NewLine,
                    "From: " + message.From,
                    "To: " + message.To,
                    "Subject: " + message.Subject,
                    message.TextBody));
                return SmtpResponse.Ok;
            }
        }
    }
}

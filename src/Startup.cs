/*
 * Reads connection and mail settings into static fields, registers services and builds the request
 * pipeline. The host calls the constructor first, then ConfigureServices, then Configure, so the
 * static fields are filled before either later method runs. ConfigureServices makes sure
 * TabletSettings.xml exists next to the binaries, then wires controllers, auth, the AppSettings
 * options, the scoped user service, and API versioning with one Swagger document per version.
 * Configure serves a Swagger UI endpoint for each discovered version, then chains HTTPS
 * redirection, versioning, routing, authentication, authorization, the JWT middleware, CORS and
 * the controller endpoints.
 */
using System;
using System.IO;
using ZenneVan.Helper.Authorize;
using ZenneVan.Services;
using ZenneVan.Versioning;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.AspNetCore.Mvc.Versioning;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;
using Microsoft.IdentityModel.Tokens;

namespace ZenneVan
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
            // Static copies of the ConnectionStrings entries Server, DataBaseName and CellNumber;
            // any code can read them once Startup is constructed, and a missing key leaves null.
            Startup.Server = configuration.GetConnectionString("Server");
            Startup.DataBaseName = configuration.GetConnectionString("DataBaseName");
            Startup.CellNumber = configuration.GetConnectionString("CellNumber");
            Startup.SmtpHost = configuration["Smtp:Host"];
            // GetValue<int> yields 0 when Smtp:Port is absent, while a non-numeric value throws
            // during construction.
            Startup.SmtpPort = configuration.GetValue<int>("Smtp:Port");
        }

        public IConfiguration Configuration { get; }
        public static string Server;
        public static string DataBaseName;
        public static string CellNumber;
        /// <summary>
        /// The mail server DemoService sends through (Smtp:Host and Smtp:Port).
        /// </summary>
        public static string SmtpHost;
        public static int SmtpPort;

        public void ConfigureServices(IServiceCollection services)
        {
            // Runs before any registration; failures are only printed, so startup continues
            // without the file.
            CheckAndCreateTabletSettingsXml();

            services.AddCors();
            services.AddControllers();
            services.AddAuthentication();
            services.AddAuthorization();
            services.Configure<AppSettings>(Configuration.GetSection("AppSettings"));
            services.AddScoped<IUserService, UserService>();

            services.AddApiVersioning(options =>
            {
                options.DefaultApiVersion = new ApiVersion(1, 0);
                // Requests that name no version are handled as 1.0, and responses report the
                // supported versions in headers.
                options.AssumeDefaultVersionWhenUnspecified = true;
                options.ReportApiVersions = true;
                // MyErrorResponseProvider adds nothing to the default provider, so version errors
                // keep the default format.
                options.ErrorResponses = new MyErrorResponseProvider();
            });
            // Group names are "v1", "v2", ..., the names Configure's Swagger endpoints use.
            services.AddVersionedApiExplorer(options =>
            {
                options.GroupNameFormat = "'v'VVV";
                options.SubstituteApiVersionInUrl = true;
            });
            services.AddTransient<IConfigureOptions<SwaggerGenOptions>, ConfigureSwaggerOptions>();
            // SwaggerDefaultValues fills in parameter descriptions, defaults, required flags and
            // deprecation for each operation.
            services.AddSwaggerGen(options => options.OperationFilter<SwaggerDefaultValues>());
        }

        private void CheckAndCreateTabletSettingsXml()
        {
            try
            {
                // Determine the path to TabletSettings.xml
                string xmlFilePath = Path.Combine(AppContext.BaseDirectory, "TabletSettings.xml");

                // If file doesn't exist, create it with default content
                if (!File.Exists(xmlFilePath))
                {
                    // An existing file is never rewritten, so edited values survive restarts; a
                    // new file gets both HasLocation and CheckForExpire set to true.
                    var doc = new System.Xml.XmlDocument();
                    var root = doc.CreateElement("TabletSettings");
                    doc.AppendChild(root);

                    var hasLocation = doc.CreateElement("HasLocation");
                    hasLocation.InnerText = "true";
                    root.AppendChild(hasLocation);

                    var checkForExpire = doc.CreateElement("CheckForExpire");
                    checkForExpire.InnerText = "true";
                    root.AppendChild(checkForExpire);

                    // Save can throw, for example on a read-only directory; the catch below keeps
                    // startup going.
                    doc.Save(xmlFilePath);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error creating TabletSettings.xml: " + ex.Message);
            }
        }


        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IApiVersionDescriptionProvider provider)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            app.UseSwagger();
            app.UseSwaggerUI(options =>
            {
                foreach (var description in provider.ApiVersionDescriptions)
                {
                    // These paths match the document names ConfigureSwaggerOptions registers from
                    // the same descriptions, so each version's JSON resolves; labels are the
                    // upper-cased group names, e.g. V1.
                    options.SwaggerEndpoint($"/swagger/{description.GroupName}/swagger.json",
                        description.GroupName.ToUpperInvariant());
                }
            });

            app.UseHttpsRedirection();
            app.UseApiVersioning();
            app.UseRouting();
            // Authentication sits between routing and authorization, the order ASP.NET Core needs
            // for endpoint authorization to see the authenticated user.
            app.UseAuthentication();
            app.UseAuthorization();
            app.UseMiddleware<JwtMiddleware>();

            app.UseCors(x => x
                .AllowAnyMethod()
                .AllowAnyHeader()
                .AllowAnyOrigin()); // allow any origin; calls carry bearer tokens in the Authorization header

            // Maps attribute-routed controllers; this must come after UseRouting.
            app.UseEndpoints(endpoints => { endpoints.MapControllers(); });
        }
    }
}

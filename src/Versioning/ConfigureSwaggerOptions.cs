using System;
using Microsoft.AspNetCore.Mvc.ApiExplorer;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using ZenneVan.Helper;
using ZenneVan.Services;
using Microsoft.OpenApi.Models;
using Swashbuckle.AspNetCore.SwaggerGen;

namespace ZenneVan.Versioning
{
    /// <summary>
    /// Configures the Swagger generation options.
    /// </summary>
    /// <remarks>This allows API versioning to define a Swagger document per API version after the
    /// <see cref="IApiVersionDescriptionProvider"/> service has been resolved from the service container.</remarks>
    public class ConfigureSwaggerOptions : IConfigureOptions<SwaggerGenOptions>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigureSwaggerOptions"/> class.
        /// </summary>
        /// <param name="provider">The <see cref="IApiVersionDescriptionProvider">provider</see> used to generate Swagger documents.</param>
        public ConfigureSwaggerOptions(IApiVersionDescriptionProvider provider) =>
            _provider = provider;

        /// <summary>
        /// Configures the Swagger generation options.
        /// </summary>
        /// <param name="options">The Swagger generation options.</param>
        /// <remarks>This allows API versioning to define a Swagger document per API version after the
        /// <see cref="IApiVersionDescriptionProvider"/> service has been resolved from the service container.</remarks>
        public void Configure(SwaggerGenOptions options)
        {
            // add a swagger document for each discovered API version
            foreach (var description in _provider.ApiVersionDescriptions)
            {
                options.SwaggerDoc(description.GroupName, CreateInfoForApiVersion(description));
            }
        }

        /// <summary>
        /// Called once per API version, so both lookups below run again for every version.
        /// </summary>
        static OpenApiInfo CreateInfoForApiVersion( ApiVersionDescription description)
        {
            // Configure is synchronous, so these calls block until the lookups finish.
            string cyrevelVersion =  ToolBox.GetCyrevelVersion().Result;
            string expireDate = ToolBox.GetTabletExpirationDate().Result;

            // A blank value shows as "!!!", so a missing expiry date or version stands out in the
            // title instead of leaving an empty gap.
            if (string.IsNullOrWhiteSpace(expireDate)) 
                expireDate = "!!!";

            if (string.IsNullOrWhiteSpace(cyrevelVersion))
                cyrevelVersion = "!!!";

            // For example, "2.1" gives "1.9.0 (2.1) Force Windows : 3.9.0".
            string cyrevelWebVersion = ServiceSettingsService.AndroidVersion + $" ({cyrevelVersion})" + " Force Windows : " + ServiceSettingsService.WindowsVersionForce;

            // Every version's document gets this same version text and title. Only the deprecation
            // note below differs between versions.
            var info = new OpenApiInfo()
            {
                Title = $"Cyrevel Web {cyrevelWebVersion} API's - {expireDate}",
                Version = cyrevelWebVersion,
                Description = string.Format($"ZenneVan's for integration with UI " + "\r\n\r\n © Copyright {0} . All rights reserved.", DateTime.Now.Year),
            };

            if (description.IsDeprecated)
            {
                info.Description += " This API version has been deprecated.";
            }

            return info;
        }

        readonly IApiVersionDescriptionProvider _provider;
    }
}

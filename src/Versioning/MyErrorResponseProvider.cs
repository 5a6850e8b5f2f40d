/*
 * Subclass of the default API-versioning error response provider that adds no behavior, so
 * versioning errors keep the default response format.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Versioning;

namespace ZenneVan.Versioning
{
    class MyErrorResponseProvider : DefaultErrorResponseProvider
    {
        public MyErrorResponseProvider()
        {

        }
    }
}

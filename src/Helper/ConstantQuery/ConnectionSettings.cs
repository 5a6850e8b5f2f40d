namespace ZenneVan.Helper.ConstantQuery
{
    public class ConnectionSettings
    {
        /// <summary>
        /// Built from the Server and DataBaseName connection strings that Startup copies from the
        /// settings.
        /// </summary>
        protected static string ReturnConnectionString()
        {
            return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True", Startup.Server, Startup.DataBaseName);
        }
    }
}

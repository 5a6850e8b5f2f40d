namespace ZenneVan.Utilities
{
    /// <summary>
    /// Messages shown to the user; the name of what is missing follows NullVaulue_MSG.
    /// </summary>
    public static class ApiResources
    {
        public const string NullVaulue_MSG = "مقداري انتخاب نشده است : ";
    }
}

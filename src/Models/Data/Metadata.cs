namespace ZenneVan.Models.Data
{
    /// <summary>
    /// Paging information of a paged list: the page sent, its size and the whole count.
    /// </summary>
    public class Metadata
    {
        public int CurrentPage { get; set; }
        public int PageSize { get; set; }
        public int TotalCount { get; set; }
        public int TotalPages { get; set; }
    }
}

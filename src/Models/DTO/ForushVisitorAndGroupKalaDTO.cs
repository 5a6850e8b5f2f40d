namespace ZenneVan.Models.DTO
{
    /// <summary>
    /// A visitor's net sales of one goods group; the day, month and year reports add their period.
    /// </summary>
    public class ForushVisitorAndGroupKalaDTO
    {
        public int VisID { get; set; }
        public string VisName { get; set; }
        public int GroupKalaRdf { get; set; }
        public string GroupKalaName { get; set; }
        public decimal Price { get; set; }
    }

    public class ForushVisitorAndGroupKalaDayDTO : ForushVisitorAndGroupKalaDTO
    {
        public string Date { get; set; }
    }

    /// <summary>
    /// Week is the Name of one of the month's weeks in ResForushVisitorAndGroupKalaMonthDTO.weeks.
    /// </summary>
    public class ForushVisitorAndGroupKalaMonthDTO : ForushVisitorAndGroupKalaDTO
    {
        public string Month { get; set; }
        public string Week { get; set; }
    }

    public class ForushVisitorAndGroupKalaYearDTO : ForushVisitorAndGroupKalaDTO
    {
        public string Year { get; set; }
    }
}

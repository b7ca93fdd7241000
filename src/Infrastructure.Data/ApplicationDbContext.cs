namespace Infrastructure.Data
{
    /// <summary>
    /// Context of the Data layer; its assembly holds the repository classes.
    /// </summary>
    public class ApplicationDbContext
    {
    }
}

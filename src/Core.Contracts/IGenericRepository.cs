namespace Core.Contracts
{
    /// <summary>
    /// Generic definition that the repository contracts implement.
    /// </summary>
    /// <typeparam name="T">Entity handled by the repository.</typeparam>
    public interface IGenericRepository<T>
    {
    }
}

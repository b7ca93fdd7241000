namespace Core.Contracts.Services
{
    /// <summary>
    /// Generic definition that the business service contracts implement.
    /// </summary>
    /// <typeparam name="T">Entity handled by the service.</typeparam>
    public interface IGenericService<T>
    {
    }
}

using Core.Contracts.Services;

namespace Core.Business.Services
{
    /// <summary>
    /// Generic business service of the Business layer.
    /// </summary>
    /// <typeparam name="T">Entity handled by the service.</typeparam>
    public class GenericService<T> : IGenericService<T>
    {
    }
}

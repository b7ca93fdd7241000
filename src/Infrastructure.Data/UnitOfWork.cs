using Core.Contracts;

namespace Infrastructure.Data
{
    /// <summary>
    /// Unit of work of the Data layer.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
    }
}

namespace Core.Contracts
{
    /// <summary>
    /// Contract of the unit of work of the Data layer.
    /// </summary>
    public interface IUnitOfWork
    {
    }
}

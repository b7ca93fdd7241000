namespace Core.Contracts
{
    /// <summary>
    /// Contract of the ADO repository of the Data layer.
    /// </summary>
    public interface IDataRepository
    {
    }
}

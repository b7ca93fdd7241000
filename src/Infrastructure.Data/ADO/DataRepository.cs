using Core.Contracts;
using System;

namespace Infrastructure.Data.ADO
{
    /// <summary>
    /// ADO repository of the Data layer.
    /// </summary>
    public class DataRepository : IDataRepository
    {
        /// <summary>
        /// Connection string of the database.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// Creates the repository for a database.
        /// </summary>
        /// <param name="connectionString">Connection string of the database.</param>
        /// <exception cref="ArgumentNullException">The connection string is null.</exception>
        public DataRepository(string? connectionString) =>
            _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
    }
}

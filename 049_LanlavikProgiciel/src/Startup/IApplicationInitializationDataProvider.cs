using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Interface used to initialize the application
    /// </summary>
    public interface IApplicationInitializationDataProvider
    {
        /// <summary>
        /// Returns all the SQL Server instances of the machine.
        /// </summary>
        /// <returns> List of the machines SQL Server instances</returns>
        IEnumerable<string> GetSqlServerInstances(out BusinessResult br);

        /// <summary>
        /// Get the list of SQL Server available
        /// </summary>
        ///<returns>Instance key(instance.databasename) and its representative values</returns>
        BusinessResult<ReadOnlyCollection<SqlServerInstance>> GetSqlServerInstances();

        /// <summary>
        /// returns the current SQL Server instance 
        /// </summary>
        ///<returns>Instance key(instance.databasename) and its representative values</returns>
        BusinessResult<SqlServerInstance> GetCurrentSqlServerInstance();
    }
}

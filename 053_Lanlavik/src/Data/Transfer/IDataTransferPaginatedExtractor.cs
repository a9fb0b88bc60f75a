using System.Data.SqlClient;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Manage a paginated extraction behind import
    /// </summary>
    public interface IDataTransferPaginatedExtractor
    {
        /// <summary>
        /// Execute the extraction process for one page
        /// </summary>
        /// <param name="container">Datacontainer to put extracted rows in</param>
        /// <returns>Return a value indicating if there is another page to request, according to the container's content</returns>
        bool Extract(IDataTransferContainer container);
    }
}

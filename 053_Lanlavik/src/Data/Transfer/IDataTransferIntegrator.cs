using System.Linq;
using System.Data.SqlClient;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data.Transfer
{
    /// <summary>
    /// Integration behind import
    /// </summary>
    public interface IDataTransferIntegrator
    {
        /// <summary>
        /// Execute the integration process with the datas from the conatiner
        /// </summary>
        /// <param name="container">Datacontainer containing import behind datas</param>
        void Integrate(IDataTransferContainer container);
    }
}

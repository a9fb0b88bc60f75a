using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Production
{
    /// <summary>
    /// Service en charge de la lecture des métatables
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IMetaBaseService
    {
        /// <summary>
        /// Lit les metatables stockées dans le C.F.
        /// </summary>
        /// <returns>Les métatables</returns>
        [OperationContract]
        Data.BusinessResult<List<MetaTable>> LireListeMetaTable();
    }
}

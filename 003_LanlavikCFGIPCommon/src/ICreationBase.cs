using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Contrat du service CreationBase.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICreationBase : IServiceBase
    {
        ///<summary>
        ///	CreationBaseSQL  Proxy for ICreationBase
        ///</summary>
        [OperationContract]
        void CreationBaseSQL(string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult);

        ///<summary>
        ///	CreationBaseValdico  Proxy for ICreationBase
        ///</summary>
        [OperationContract]
        string CreationBaseValdico(string cheminBase, string repertoireBaseSQL, out global::Lanlavik.Data.BusinessResult businessResult);

        ///<summary>
        ///	CreationBaseSQLSansDonnees  Proxy for ICreationBase
        ///</summary>
        [OperationContract]
        void CreationBaseSQLSansDonnees(string cheminBase, string typeApplication, string scriptSQL, string repertoireBaseSQL, bool useReferenceScript, out global::Lanlavik.Data.BusinessResult businessResult);
    }
}

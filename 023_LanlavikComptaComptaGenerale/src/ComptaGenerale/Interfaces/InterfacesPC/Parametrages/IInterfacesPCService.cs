using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
    /// <summary>
    /// Contrat de services de la gestion des interfaces PC
    /// </summary>
    [StandardFaults]
    [ServiceContract]
    public interface IInterfacesPCService : IServiceBase
    {
        /// <summary>
        /// Permet l'importation des interfaces PC
        /// </summary>
        [OperationContract]
        BusinessResult RecevoirInterfacesPC(ContexteFichierFormatCSVVersSQLInterfacesPC contexte, Guid identifiantTraitement);

        /// <summary>
        /// Permet l'exportation des interfaces PC
        /// </summary>
        [OperationContract]
        BusinessResult EnvoyerInterfacesPC(ContexteSQLVersFichierFormatCSVInterfacesPC contexte, Guid identifiantTraitement);
    }
}

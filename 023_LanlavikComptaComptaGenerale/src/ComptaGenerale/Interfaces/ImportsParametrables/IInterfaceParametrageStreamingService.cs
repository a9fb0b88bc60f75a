/*
 * Declares a WCF service contract for saving and loading two kinds of file, help and
 * pre-processing. Both save operations share one parameter type and one result type, and so do
 * both load operations.
 */
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    [StandardFaults]
    [ServiceContract]
    public interface IInterfaceParametrageStreamingService : IServiceBase
    {
        #region Contrat d'interface

        /// <summary>
        /// The save operations differ only by name, and each name must stay distinct because WCF
        /// rejects overloaded operations within one contract unless an explicit Name is given.
        /// </summary>
        [OperationContract]
        RetourEnregistrerFichier EnregistrerFichierAide(ParamEnregistrerFichier paramEnregistrerFichierAide);

        [OperationContract]
        RetourEnregistrerFichier EnregistrerFichierPreTraitement(ParamEnregistrerFichier paramEnregistrerFichierPretraitement);
        
        [OperationContract]
        RetourChargerFichier ChargerFichierAide(ParamChargerFichier paramChargerFichierAide);
        
        [OperationContract]
        RetourChargerFichier ChargerFichierPreTraitement(ParamChargerFichier paramChargerFichierPreTraitement);
        #endregion
    }
}

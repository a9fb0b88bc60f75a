using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Contrat WCF du service IInterfaceParametrageStreamingServiceV1
    /// </summary>
    [ServiceContract(Name = "IInterfaceParametrageStreamingServiceV1")]
    [StandardFaults]
    public interface IInterfaceParametrageStreamingServiceV1Dynamic_ForWCF
    {
        /// <summary>
        /// Permet de télécharger un fichier d'aide paramétré pour l'itf
        /// </summary>
        /// <param name="paramChargerFichierAide"></param>
        /// <returns>StreamResponse avec definition de chargement du fichier si paramétré</returns>
        [OperationContract]
        RetourChargerFichierV1 ChargerFichierAide(ParamChargerFichierV1 paramChargerFichierAide);

        /// <summary>
        /// Permet de télécharger un fichier de pré-traitement
        /// </summary>
        /// <param name="paramChargerFichierPreTraitement"></param>
        /// <returns>StreamResponse avec definition de chargement du fichier si paramétré</returns>
        [OperationContract]
        RetourChargerFichierV1 ChargerFichierPreTraitement(ParamChargerFichierV1 paramChargerFichierPreTraitement);

        /// <summary>
        /// Permet d’importer un fichier ECR qui sera soit de journaux soit de comptes en balance
        /// </summary>
        [OperationContract]
        RetourImportFichierECRV1 ImporterFichierECR(ImportFichierECRParamV1 importFichierECRParam);
    }
}

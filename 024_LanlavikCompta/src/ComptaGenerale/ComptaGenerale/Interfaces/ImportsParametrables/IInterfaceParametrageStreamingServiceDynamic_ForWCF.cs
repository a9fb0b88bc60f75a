#region Imports...
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.ServiceModel.Streaming;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Service de streaming d'interface de parametrage
    /// </summary>
    [ServiceContract(Name = "IInterfaceParametrageStreamingService")]
    [StandardFaults]
    public interface IInterfaceParametrageStreamingServiceDynamic_ForWCF
    {
        #region InterfaceParametrage

        /// <summary>
        /// Permet d'enregistrer un fichier dans la bdd, ou de relire celui déjà présent en fonction de l'action
        /// </summary>
        [OperationContract]
        RetourEnregistrerFichier EnregistrerFichierAide(ParamEnregistrerFichier paramEnregistrerFichierAide);

        /// <summary>
        /// Permet d'enregistrer un fichier dans la bdd, ou de relire celui déjà présent en fonction de l'action
        /// </summary>
        [OperationContract]
        RetourEnregistrerFichier EnregistrerFichierPreTraitement(ParamEnregistrerFichier paramEnregistrerFichierPretraitement);

        /// <summary>
        /// Permet de récupérer le fichier d'aide
        /// </summary>
        [OperationContract]
        RetourChargerFichier ChargerFichierAide(ParamChargerFichier paramChargerFichierAide);

        /// <summary>
        /// Permet de récupérer le fichier de pré-traitement
        /// </summary>
        [OperationContract]
        RetourChargerFichier ChargerFichierPreTraitement(ParamChargerFichier paramChargerFichierPreTraitement);
        #endregion
    }
}

using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Streaming contract for mail templates and the current user's signature. Loads return typed
    /// stream responses, while saves and deletes return only ResponseBase. The save and delete for
    /// a template share ModeleMailStreamParameters, and the save and delete for a signature share
    /// SignatureMailStreamParameters. The signature operations take no user argument; they act on
    /// the current caller.
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface IParametresInternetStreamingService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Permet de charger la liste des modèles de mails
        /// </summary>
        [OperationContract]
        ModeleMailStreamResponse ChargerModelesMail();

        /// <summary>
        /// Permet d'enregistrer un modèle de mail à partir des paramètres donnés
        /// </summary>
        /// <returns>L'identifaint du modèle de Mail</returns>
        [OperationContract]
        ServiceModel.Streaming.ResponseBase EnregistrerModeleMail(ModeleMailStreamParameters parametreModele);

        /// <summary>
        /// Permet de supprimer un modèle de mail à partir des paramètres donnés
        /// </summary>
        [OperationContract]
        ServiceModel.Streaming.ResponseBase SupprimerModeleMail(ModeleMailStreamParameters parametreModele);

        /// <summary>
        /// Permet de charger la signature de mail de l'utilisateur courant
        /// </summary>
        [OperationContract]
        SignatureMailStreamResponse ChargerUtilisateurSignatureMail();

        /// <summary>
        /// Permet d'enregistrer la signature de mail à partir des paramètres donnés
        /// </summary>
        [OperationContract]
        ServiceModel.Streaming.ResponseBase EnregistrerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature);

        /// <summary>
        /// Permet de supprimer la signature de mail à partir des paramètres donnés
        /// </summary>
        [OperationContract]
        ServiceModel.Streaming.ResponseBase SupprimerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature);
    }
}

using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    #region Interface

    /// <summary>Classe définissant les opérations de service utilisées dans le cadre des utilisateurs</summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "IUtilisateurStreamingService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IUtilisateurStreamingServiceDynamic_ForWCF
    {
        #region Service
        
        /// <summary>
        /// Service permettant d'enregistrer la photo de l'utilisateur
        /// </summary>
        /// <param name="paramPhotoUtilisateur">Paramètres envoyés en streaming</param>
        /// <returns>Response</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPhotoUtilisateur(ParamEnregistrementPhotoUtilisateurCollaboratif paramPhotoUtilisateur);

        #endregion
    }
    #endregion
}

using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs
{
    /// <summary>
    /// Streaming WCF contract for sending a user's photo to the collaborative side. It returns a
    /// ResponseBase rather than a BusinessResult, so callers read the result from that response
    /// type.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IUtilisateurStreamingService : IServiceBase
    {
        /// <summary>
        /// Service d'envoi de la photo de l'utilisateur vers collaboratif
        /// </summary>
        /// <param name="paramPhotoUtilisateur">Paramètres contenant les indications d'envoi pour la photo de l'utilisateur</param>
        /// <returns>Réponse de l'envoi de la photo sur collaboratif</returns>
        [OperationContract]
        ResponseBase EnregistrerPhotoUtilisateur(ParamEnregistrementPhotoUtilisateurCollaboratif paramPhotoUtilisateur);
    }
}

/*
 * WCF streaming contract for personne physique photos: one operation receives a photo through a
 * streaming parameter object, the other sends a photo back as a StreamResponse, looked up by user
 * identifier.
 */
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface IPhotoPersonnePhysiqueStreamingService : IServiceBase
    {
        /// <summary>
        /// The photo travels inside the parameter object, and the result is a
        /// ResponseSendFileStream, not a BusinessResult.
        /// </summary>
        [OperationContract]
        ResponseSendFileStream EnregistrerPhotoPersonnePhysique(ParametrePhotoPersonnePhysiqueStreaming parametrePhotoPersonnePhysiqueStreaming);

        /// <summary>
        /// Récupérer la photo d'une personne physique liée depuis user Id
        /// </summary>
        /// <param name="utilisateurId"></param>
        /// <returns></returns>
        [OperationContract]
        StreamResponse LirePhotoPersonnePhysiqueParUtilisateurId(ParametreLirePhotoPersonnePhysiqueParUtilisateurId utilisateurId);
    }
}

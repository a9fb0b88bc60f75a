/*
 * Stores and serves person photos through streamed service calls, both backed by
 * PersonnePhysiqueDalSql. An upload reads the whole incoming stream into a byte array before
 * writing it. A download wraps the stored bytes in a MemoryStream that is closed only after the
 * operation completes.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.StreamingSQL;
using Lanlavik.Data;
using System.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.IO;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Services de gestion des photo des personnes physiques grâce au streaming
    /// </summary>
    public class PhotoPersonnePhysiqueStreamingService : IPhotoPersonnePhysiqueStreamingService, Lanlavik.ServiceModel.IServiceBase
    {

        public ResponseSendFileStream EnregistrerPhotoPersonnePhysique(ParametrePhotoPersonnePhysiqueStreaming parametrePhotoPersonnePhysiqueStreaming)
        {
            ResponseSendFileStream tempResponse = new ResponseSendFileStream();

            tempResponse.Br = new BusinessResult();

            // Only Id and Photo are set; the entity just carries the photo update, with TiersId
            // used as the person id.
            PersonnePhysique personnePhysique = new PersonnePhysique()
            {
                Id = parametrePhotoPersonnePhysiqueStreaming.TiersId,
                Photo = ConversionHelper.ConvertitStreamEnTableau(parametrePhotoPersonnePhysiqueStreaming.InStream),
            };

            tempResponse.Br.Merge(PersonnePhysiqueDalSql.ModifierPhotoPersonnePhysique(personnePhysique, null));

            return tempResponse;
        }
        public StreamResponse LirePhotoPersonnePhysiqueParUtilisateurId(ParametreLirePhotoPersonnePhysiqueParUtilisateurId utilisateurId)
        {
            StreamResponse reponse = new StreamResponse();
            reponse.Br = new BusinessResult();

            BusinessResult<byte[]> businessResponse = PersonnePhysiqueDalSql.LirePhotoPersonnePhysiqueParUtilisateurId(utilisateurId.UtilisateurId);
            reponse.Br.Merge(businessResponse);

            // A null Value means there is no photo: Stream stays null and only the result is
            // returned.
            if (reponse.Br.IsSuccess && businessResponse.Value != null)
            {
                reponse.Stream = new MemoryStream(businessResponse.Value);
                // The stream must stay open while the reply is being sent, so it is closed in
                // OperationCompleted rather than before returning.
                OperationContext.Current.OperationCompleted += (sender, args) =>
                {
                    if (reponse.Stream != null)
                    {
                        reponse.Stream.Close();
                    }
                };
            }

            return reponse;
        }
    }
}

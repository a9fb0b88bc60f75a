/*
 * Hands the secondary licence to external callers as a stream. It copies the context from
 * param.Contexte, calls LicenceStreamingService and turns a failure into an ErrorId and
 * ErrorMessage on a SimpleBusinessResult. It then passes the stream through and defers disposing
 * it until the WCF operation completes.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Compta.External.Administrations.Dossiers;
using Lanlavik.Compta.External.Administrations.Security;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.External.Administrations.Licence
{
    /// <summary>
    /// Service permettant d'accéder aux informations de licence - V1.0
    /// </summary>
    [ServiceSecurityBehavior(typeof(ServiceAccessDecisionMaker))]
    public class LicenceStreamingServiceV1 : ServiceBase, ILicenceStreamingServiceV1
    {
        /// <inherited/>
        public SimpleStreamResponse ObtientLicenceSecondaire(LicenceSecondaireParametres param)
        {
            ServiceContext.Current.CopyFromExternalContext(param.Contexte);
            SimpleStreamResponse reponse = new SimpleStreamResponse();
            reponse.BusinessResult = new SimpleBusinessResult();

            // Accès au streaming service
            StreamResponse response = new LicenceStreamingService().ObtientLicenceSecondaire();

            // The stream is still returned when the call fails, alongside the error fields.
            if (!response.Br.IsSuccess)
            {
                // Only the first violation is reported; any further ones are dropped.
                reponse.BusinessResult.ErrorId = response.Br.Violations[0].ErrorKind;
                reponse.BusinessResult.ErrorMessage = response.Br.Violations[0].Message;
            }

            // Stockage du résultat dans la réponse classique du service
            reponse.Stream = response.Stream;

            //Ajout de la libération des ressources car le service est en mode streaming.
            if (reponse != null && OperationContext.Current != null)
            {
                // In WCF streaming the returned stream is read after this method returns, so
                // disposing it here would cut off the transfer. The OperationCompleted handler
                // disposes it once sending is done.
                OperationContext.Current.OperationCompleted += delegate
                {
                    if (reponse.Stream != null)
                    {
                        reponse.Stream.Dispose();
                    }
                };
            }
            return reponse;
        }
    }
}

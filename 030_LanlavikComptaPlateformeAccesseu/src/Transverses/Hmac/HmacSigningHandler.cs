using System.Threading;
using System.Threading.Tasks;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    /// <summary>
    /// Permet de gérer l'authentification HMAC entre les APP COMPTA et les executables
    /// </summary>
    public class HmacSigningHandler : System.Net.Http.HttpClientHandler
    {
        /// <summary>
        /// Derives from HttpClientHandler, so it is the last step and sends the request itself;
        /// anything added to the request after signing is not covered.
        /// </summary>
        private readonly string _callerId;
        private readonly byte[] _secret;
        private readonly ISignatureCalculator _signatureCalculator;
        private readonly IMessageRepresentationBuilder _messageRepresentationBuilder;

        public HmacSigningHandler(ISignatureCalculator signatureCalculator, IMessageRepresentationBuilder messageRepresentationBuilder, string callerId, byte[] secret)
        {
            _callerId = callerId;
            _secret = secret;
            _signatureCalculator = signatureCalculator;
            _messageRepresentationBuilder = messageRepresentationBuilder;
        }

        /// <summary>
        /// Permet de créer un requête Http et d'envoyer cette requête à la Web API </summary>
        /// <param name="request"> - Objets de requêtes HTTP.</param>
        /// <param name="cancellationToken"> - Permet d'abandonner la requête HTML </param>
        protected override async Task<System.Net.Http.HttpResponseMessage> SendAsync(System.Net.Http.HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // On ajoute le callerId et la date comme headers
            if (!request.Headers.Contains(ConstantesHmac.HeaderCallerId))
            {
                // A CallerId already on the request, such as one from the headers passed to
                // BuildHttpClient, is kept and signed instead of _callerId.
                request.Headers.Add(ConstantesHmac.HeaderCallerId, _callerId);
            }

            // Reset on every send, and set before the representation is built, because that step
            // rejects requests without a Date.
            request.Headers.Date = System.DateTimeOffset.UtcNow;

            // On mappe le message avec la representation linéaire depuis le builder
            string linearRepresentation = _messageRepresentationBuilder.BuildRepresentation(request);

            // On calcule la signature depuis le convertisseur
            string signature = _signatureCalculator.Signature(_secret, linearRepresentation);

            // On set la signature dans les headers de la requête
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue(ConstantesHmac.AuthorizatonSchemeAuthHmac, signature);

            // On envoi la requête
            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}

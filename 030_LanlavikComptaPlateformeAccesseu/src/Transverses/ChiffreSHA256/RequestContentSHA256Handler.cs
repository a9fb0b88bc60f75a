using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac;
using System;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.ChiffreSHA256
{
    /// <summary>
    /// Classe pour chiffrer le contenu avec <see cref="HmacSignatureCalculator"/> pour la gestion de l'authentification entre les APP COMPTA et les executables
    /// </summary>
    public class RequestContentSHA256Handler : DelegatingHandler
    {
        /// <summary>
        /// When false, requests go out without Content-SHA256; ExecuteUploadFile passes false.
        /// </summary>
        private readonly bool _withContentHmacSignature;

        /// <param name="withContentHmacSignature"> - True pour ajouter la signature du contenu dans la méthode HMAC source false sinon </param>
        public RequestContentSHA256Handler(bool withContentHmacSignature)
        {
            _withContentHmacSignature = withContentHmacSignature;
        }

        /// <summary>
        /// Fonction qui chiffre le contenue d'une requete </summary>
        /// <param name="request"> - Objets de requêtes HTTP.</param>
        /// <param name="cancellationToken"> - Permet d'abandonner la requête HTML </param>
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // Si on n'a pas de contenu on envoi la requete sans compléter les headers
            // Ou Si on ne veut pas inclure de signature on envoi sans le calcul
            if (request.Content == null || !_withContentHmacSignature)
            {
                return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            }

            // On envoi la requete en calculant la signature
            byte[] buffer = await request.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
            // ReadAsByteArrayAsync buffers the content, so the body can still be sent after being
            // read here.
            byte[] hash = SHA256.Create().ComputeHash(buffer);

            // Base64 of the 32-byte digest, 44 characters. This handler is outer in
            // BuildHttpClient, so the header exists before HmacSigningHandler signs.
            request.Content.Headers.Add(ConstantesHmac.ContentHeaderSHA256, Convert.ToBase64String(hash));

            return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        }
    }
}

/*
 * Checks that the SHA-256 request handler adds a content-hash header only when it is built with
 * true. The handler sits in front of a stub inner handler, so HttpMessageInvoker runs the pipeline
 * and the request is captured instead of sent. Each case gets its own stub, and the assertions
 * read the captured request after the invoker's using block has ended.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.ChiffreSHA256;
using Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac;
using Xunit;

namespace Lanlavik.Tests.Compta.Plateforme.Accesseurs.Transverses.ChiffreSHA256
{
    public class RequestContentSHA256HandlerTests
    {
        // Avec la signature du contenu demandée, le corps envoyé porte l'en-tête Content-SHA256 (base64
        // du SHA-256 du corps) et reste lisible ; sans elle (envoi de fichier), l'en-tête est absent.
        [Fact]
        public async Task SendAsync_AjouteLeSHA256DuCorpsSeulementSiDemande()
        {
            // Because the stub is the InnerHandler, no network call is made and the request
            // reaches the assertions exactly as the SHA-256 handler left it.
            var recu = new RecepteurRequete();
            using (var client = new HttpMessageInvoker(new RequestContentSHA256Handler(true) { InnerHandler = recu }))
            {
                await client.SendAsync(new HttpRequestMessage(HttpMethod.Post, "https://platform.example/api") { Content = new StringContent("abc") }, CancellationToken.None);
            }

            // SHA-256 de "abc" en base64.
            Assert.Equal("ungWv48Bz+pBQUDeXa4iI7ADYaOWF3qctBD/YfIAFa0=", recu.Requete.Content.Headers.GetValues(ConstantesHmac.ContentHeaderSHA256).Single());
            // Reading the body after the hash was computed shows that hashing left the content
            // readable, with its original text.
            Assert.Equal("abc", await recu.Requete.Content.ReadAsStringAsync());

            // A fresh stub for the false case keeps the header check from seeing the request
            // captured by the first send.
            var recuSansSignature = new RecepteurRequete();
            using (var client = new HttpMessageInvoker(new RequestContentSHA256Handler(false) { InnerHandler = recuSansSignature }))
            {
                await client.SendAsync(new HttpRequestMessage(HttpMethod.Post, "https://platform.example/api") { Content = new StringContent("abc") }, CancellationToken.None);
            }

            // For the false case only the absence of the header is asserted; the body is not
            // checked here.
            Assert.False(recuSansSignature.Requete.Content.Headers.Contains(ConstantesHmac.ContentHeaderSHA256));
        }

        /// <summary>
        /// Terminal handler: it keeps the last request it received and answers with an empty 200,
        /// so SendAsync completes.
        /// </summary>
        private sealed class RecepteurRequete : HttpMessageHandler
        {
            public HttpRequestMessage Requete { get; private set; }

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requete = request;
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK));
            }
        }
    }
}

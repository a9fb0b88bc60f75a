/*
 * Tests the e-invoicing API's authentication call against a fake HTTP client factory. The factory
 * records the last request body and X-ApiKey header and answers every request with a fixed token.
 * The password mixes an apostrophe, a double quote and a backslash, so the body parses as JSON
 * only if those characters are escaped correctly.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Lanlavik.CFGIP.Common.Http;
using Lanlavik.CFGIP.General.Production.Dematerialisation.Api;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lanlavik.Tests.CFGIP.General.Production.Dematerialisation.Api
{
    public class EFactureApiTests
    {
        // Le corps de l'authentification est un JSON valide : une apostrophe, un guillemet ou une
        // barre oblique inverse dans le mot de passe y arrivent tels quels.
        [Fact]
        public void Authorize_SendsTheCredentialsAsJson()
        {
            var fabrique = new FauxHttpClientFactory();
            var api = new EFactureApi(new GestionErreurCecurity(), fabrique);

            // .Result blocks until the asynchronous call finishes, which keeps the test
            // synchronous.
            var resultat = api.Authorize("jean", "l'a\"b\\c", "cle").Result;

            Assert.True(resultat.IsSuccess);
            Assert.Equal("jeton", resultat.Value);
            JObject corps = JObject.Parse(fabrique.DernierCorps);
            Assert.Equal("jean", (string)corps["login"]);
            Assert.Equal("l'a\"b\\c", (string)corps["password"]);
        }

        /// <summary>
        /// Fabrique de clients HTTP qui répond à toute requête par un jeton et garde le dernier corps envoyé.
        /// </summary>
        internal sealed class FauxHttpClientFactory : IHttpClientFactory
        {
            /// <summary>
            /// The value is recorded on the factory rather than on the client, so it survives the
            /// fresh HttpClient that each DonnerHttpClient call builds; a later request overwrites
            /// it.
            /// </summary>
            public string DernierCorps { get; private set; }

            public string DerniereCleApi { get; private set; }

            public HttpClient DonnerHttpClient()
            {
                return new HttpClient(new Gestionnaire(this));
            }

            private sealed class Gestionnaire : HttpMessageHandler
            {
                private readonly FauxHttpClientFactory _fabrique;

                public Gestionnaire(FauxHttpClientFactory fabrique)
                {
                    _fabrique = fabrique;
                }

                protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
                {
                    _fabrique.DernierCorps = request.Content == null ? null : await request.Content.ReadAsStringAsync();
                    // Takes the first X-ApiKey value, or null when the header is missing, so a
                    // test can tell an absent key from an empty one.
                    _fabrique.DerniereCleApi = request.Headers.Contains("X-ApiKey") ? request.Headers.GetValues("X-ApiKey").First() : null;
                    return new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("{\"token\":\"jeton\"}", Encoding.UTF8, "application/json") };
                }
            }
        }
    }
}

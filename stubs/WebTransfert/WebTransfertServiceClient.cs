// Stand-in for the client of the web transfer server (Lanlavik.Compta.External.WebTransfertService,
// a service reference to the vendor's file transfer server, which no registry serves). It talks
// HTTP to the server address of the preferences: every call carries the company name and the
// shared key (headers X-Entreprise, X-Cle); a package is deposited by a POST of its bytes on
// "envois" (its description and fingerprint in headers), fetched by "receptions" (a ticket, then
// the bytes with their fingerprint in X-Empreinte), and the deposits waiting for a recipient are
// listed by a GET on "attentes". A failure status raises a WebException with the server's text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace Lanlavik.Compta.External.WebTransfertService
{
    /// <summary>
    /// Client du serveur de web-transfert.
    /// </summary>
    public class WebTransfertServiceClient : IDisposable
    {
        private readonly HttpClient _httpClient;

        private readonly Uri _adresse;

        public WebTransfertServiceClient(Uri adresse, string entreprise, string cle)
        {
            _adresse = new Uri(adresse.AbsoluteUri.EndsWith("/", StringComparison.Ordinal) ? adresse.AbsoluteUri : adresse.AbsoluteUri + "/");
            _httpClient = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
            _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("X-Entreprise", entreprise ?? string.Empty);
            _httpClient.DefaultRequestHeaders.TryAddWithoutValidation("X-Cle", cle ?? string.Empty);
        }

        /// <summary>
        /// Vérifie que le serveur reconnaît l'entreprise et sa clé.
        /// </summary>
        public void Authentifier()
        {
            using (HttpResponseMessage reponse = _httpClient.GetAsync(new Uri(_adresse, "authentification")).GetAwaiter().GetResult())
            {
                VerifierStatut(reponse);
            }
        }

        /// <summary>
        /// Dépose un paquet, avec sa description et son empreinte.
        /// </summary>
        public void EnvoyerDossier(TInfosEnvoi infos, Stream contenu, string empreinte)
        {
            var requete = new HttpRequestMessage(HttpMethod.Post, new Uri(_adresse, "envois"))
            {
                Content = new StreamContent(contenu)
            };
            requete.Headers.TryAddWithoutValidation("X-Infos-Envoi", Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(infos))));
            requete.Headers.TryAddWithoutValidation("X-Empreinte", empreinte ?? string.Empty);
            using (HttpResponseMessage reponse = _httpClient.SendAsync(requete).GetAwaiter().GetResult())
            {
                VerifierStatut(reponse);
            }
        }

        /// <summary>
        /// Demande le téléchargement d'un dépôt ; rend son ticket.
        /// </summary>
        public TDownloadTicket DebuterReception(TDownloadInfos infos)
        {
            var contenu = new StringContent(JsonConvert.SerializeObject(infos), Encoding.UTF8, "application/json");
            using (HttpResponseMessage reponse = _httpClient.PostAsync(new Uri(_adresse, "receptions"), contenu).GetAwaiter().GetResult())
            {
                VerifierStatut(reponse);
                return JsonConvert.DeserializeObject<TDownloadTicket>(reponse.Content.ReadAsStringAsync().GetAwaiter().GetResult());
            }
        }

        /// <summary>
        /// Télécharge le dépôt du ticket dans le flux ; rend l'empreinte annoncée par le serveur.
        /// </summary>
        public string Recevoir(string ticket, Stream destination)
        {
            using (HttpResponseMessage reponse = _httpClient.GetAsync(new Uri(_adresse, "receptions/" + Uri.EscapeDataString(ticket ?? string.Empty)), HttpCompletionOption.ResponseHeadersRead).GetAwaiter().GetResult())
            {
                VerifierStatut(reponse);
                using (Stream source = reponse.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                {
                    source.CopyTo(destination);
                }

                IEnumerable<string> empreintes;
                return reponse.Headers.TryGetValues("X-Empreinte", out empreintes) ? empreintes.FirstOrDefault() : null;
            }
        }

        /// <summary>
        /// Liste (en JSON) les dépôts en attente pour le destinataire.
        /// </summary>
        public string ListerAttentes(string destinataire, string site, bool tous)
        {
            string requete = "attentes?destinataire=" + Uri.EscapeDataString(destinataire ?? string.Empty)
                + "&site=" + Uri.EscapeDataString(site ?? string.Empty) + "&tous=" + (tous ? "true" : "false");
            using (HttpResponseMessage reponse = _httpClient.GetAsync(new Uri(_adresse, requete)).GetAwaiter().GetResult())
            {
                VerifierStatut(reponse);
                return reponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
            }
        }

        private static void VerifierStatut(HttpResponseMessage reponse)
        {
            if (!reponse.IsSuccessStatusCode)
            {
                string texte = reponse.Content == null ? null : reponse.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                throw new WebException(string.IsNullOrWhiteSpace(texte) ? string.Format("{0} : {1}", reponse.RequestMessage?.RequestUri, reponse.StatusCode) : texte);
            }
        }

        public void Dispose()
        {
            _httpClient.Dispose();
        }
    }
}

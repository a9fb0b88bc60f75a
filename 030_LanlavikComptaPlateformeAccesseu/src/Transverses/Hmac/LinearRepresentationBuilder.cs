using System.Linq;
using System.Net.Http;
using System.Text;
using Lanlavik.Data;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    /// <summary>
    /// Builder pour la représentation linéaire d'une requête</summary>
    public class LinearRepresentationBuilder : IMessageRepresentationBuilder
    {
        /// <summary>
        /// Construis la représentation linéare de la requête notemment pour les codes HMAC <br />
        /// On prend les informations en header comme : <br />
        /// HttpMethod, RequestUrl, Date et CallerId <br />
        /// On peut également prendre le Content-MD5 si la propriété de la request contient le contenu <br />
        /// </summary>
        /// <remarks> La méthode sera appelée depuis le HmacSigningHandler SendAsync de la requête </remarks>
        public string BuildRepresentation(HttpRequestMessage requestMessage)
        {
            // Returns null only when CallerId is absent or empty, or Date is missing.
            if (!EstRequeteValide(requestMessage))
            {
                return null;
            }

            StringBuilder representationBuilder = new StringBuilder();
            {
                // Pieces are joined with no separator: method, path, UTC date, caller id, then the
                // optional MD5. For a PUT to /a/b?x=1 the string starts "PUT/a/b", because
                // AbsolutePath leaves the query out of the signature.
                representationBuilder.Append(requestMessage.Method.Method);
            }

            {
                representationBuilder.Append(requestMessage.RequestUri.AbsolutePath);
            }

            {
                // UTC to the second, day first; the platform must rebuild the same text.
                representationBuilder.Append(requestMessage.Headers.Date.Value.UtcDateTime.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            }

            {
                // Takes the first non-empty CallerId value; EstRequeteValide has shown one exists,
                // so First cannot throw.
                representationBuilder.Append(requestMessage.Headers.GetValues(ConstantesHmac.HeaderCallerId).First(s => !s.IsNullOrEmpty()));
            }

            // Body headers enter the string only through ContentMD5, when set.
            if (requestMessage.Content != null && requestMessage.Content.Headers.ContentMD5 != null)
            {
                representationBuilder.Append(System.Convert.ToBase64String(requestMessage.Content.Headers.ContentMD5));
            }

            return representationBuilder.ToString();
        }

        private bool EstRequeteValide(HttpRequestMessage requestMessage)
        {
            System.Collections.Generic.IEnumerable<string> callerIdValues;
            bool hasCallerIdValues = requestMessage.Headers.TryGetValues(ConstantesHmac.HeaderCallerId, out callerIdValues);
            if (hasCallerIdValues)
            {
                bool callerIdNotEmpty = callerIdValues.Any(s => !s.IsNullOrEmpty());
                if (!callerIdNotEmpty)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            bool hasDate = requestMessage.Headers.Date.HasValue;
            if (!hasDate)
            {
                return false;
            }

            return true;
        }
    }
}

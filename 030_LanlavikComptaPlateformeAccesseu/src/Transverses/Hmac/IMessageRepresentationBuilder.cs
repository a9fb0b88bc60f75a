using System.Net.Http;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses.Hmac
{
    /// <summary>
    /// Helper de génération d'en-têtes HMAC
    /// </summary>
    public interface IMessageRepresentationBuilder
    {
        /// <summary>
        /// Génère un en-tête de sécurité
        /// </summary>
        string BuildRepresentation(HttpRequestMessage requestMessage);
    }
}

using System.IO;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Réponse d'un service externe V1 renvoyant un flux : le résultat métier circule en en-tête, le flux est le
    /// seul membre du corps.
    /// </summary>
    [MessageContract]
    public class StreamResponseExterne
    {
        /// <summary>
        /// Résultat métier de l'appel.
        /// </summary>
        [MessageHeader]
        public SimpleBusinessResult Br { get; set; }

        /// <summary>
        /// Flux renvoyé.
        /// </summary>
        [MessageBodyMember]
        public Stream Stream { get; set; }
    }
}

using System.IO;
using System.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Réponse d'un service externe renvoyant un flux : le flux est le seul membre du corps.
    /// </summary>
    [MessageContract]
    public class StreamResponseExterneV2 : ResponseBaseExterneV2
    {
        /// <summary>
        /// Flux renvoyé.
        /// </summary>
        [MessageBodyMember]
        public Stream Stream { get; set; }
    }
}

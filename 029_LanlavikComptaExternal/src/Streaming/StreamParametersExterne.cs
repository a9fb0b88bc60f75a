using System.IO;
using System.ServiceModel;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Paramètres d'un service externe recevant un flux : le flux est le seul membre du corps.
    /// </summary>
    [MessageContract]
    public class StreamParametersExterne : ParametersBaseExterne
    {
        /// <summary>
        /// Flux reçu.
        /// </summary>
        [MessageBodyMember]
        public Stream InStream { get; set; }
    }
}

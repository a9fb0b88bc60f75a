using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Conteneur de message résultat pour un streaming
    /// </summary>
    [MessageContract]
    public class ConsultationMvtResultat : StreamResponse
    {
        /// <summary>
        /// An explicit parameterless constructor, so the message type can be instantiated without
        /// arguments. Keep it if other constructors are added.
        /// </summary>
        public ConsultationMvtResultat()
        { }
    }
}

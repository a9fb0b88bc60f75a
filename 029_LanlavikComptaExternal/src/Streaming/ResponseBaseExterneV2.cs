using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.Streaming
{
    /// <summary>
    /// Réponse commune des services externes en flux de la comptabilité : le résultat métier
    /// circule en en-tête.
    /// </summary>
    [MessageContract]
    public class ResponseBaseExterneV2
    {
        /// <summary>
        /// Résultat métier de l'appel.
        /// </summary>
        [MessageHeader]
        public SimpleBusinessResultV2 Br { get; set; }
    }
}

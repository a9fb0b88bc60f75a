using System.IO;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Réponse du streaming des écritures
    /// </summary>
    [MessageContract]
    public class EcritureStreamReponseV1
    {
        /// <summary>
        /// Résultat de l'appel
        /// </summary>
        [MessageHeader]
        public SimpleBusinessResult Br { get; set; }

        /// <summary>
        /// Résultat de l'ajout des écritures (erreurs et avertissements)
        /// </summary>
        [MessageHeader]
        public SimpleBusinessResultV2 BusinessResultV2 { get; set; }

        /// <summary>
        /// Flux de retour
        /// </summary>
        [MessageBodyMember]
        public Stream Stream { get; set; }
    }
}

using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Réponse du chargement d'un état : le résultat métier en entête, l'état en corps.
    /// </summary>
    [MessageContract]
    public class EtatStreaming : ResponseBase
    {
        /// <summary>
        /// Etat chargé.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public Etat Etat { get; set; }
    }
}

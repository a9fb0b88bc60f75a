using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Réponse du chargement d'une liste d'états : le résultat métier en entête, les états en corps.
    /// </summary>
    [MessageContract]
    public class ListeEtatStreaming : ResponseBase
    {
        /// <summary>
        /// Etats chargés.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public List<Etat> ListeEtat { get; set; }
    }
}

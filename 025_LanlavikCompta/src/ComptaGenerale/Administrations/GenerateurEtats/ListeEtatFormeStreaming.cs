using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Réponse du chargement des formes d'un état : le résultat métier en entête, les formes en corps.
    /// </summary>
    [MessageContract]
    public class ListeEtatFormeStreaming : ResponseBase
    {
        /// <summary>
        /// Formes de l'état chargées.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public List<EtatForme> ListeEtatForme { get; set; }
    }
}

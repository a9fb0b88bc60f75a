using System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Réponse du chargement d'une liste de formes : le résultat métier en entête, les formes en corps.
    /// </summary>
    [MessageContract]
    public class ListeGeFormeStreaming : ResponseBase
    {
        /// <summary>
        /// Formes chargées.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public List<Forme> ListeForme { get; set; }
    }
}

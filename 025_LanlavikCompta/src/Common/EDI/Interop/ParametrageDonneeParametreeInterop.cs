using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Interopérable réprésentant l'instance de données paramétrées d'une télétransmission EDI à un instant donné.
    /// Utilisé pour l'historisation/comparaison des données paramétrées de télétransmissions EDIs.
    /// </summary>
    [DataContract(Namespace = "")]
    public class ParametrageDonneeParametreeInterop
    {
        /// <summary>
        /// Date de la télétransmission EDI historisée.
        /// </summary>
        [DataMember(Order = 0)]
        public DateTime DateEntitePrincipale { get; set; }

        /// <summary>
        /// Date de l'instance de données paramétrées de la télétransmission.
        /// </summary>
        [DataMember(Order = 1)]
        public DateTime DateInstance { get; set; }
        
        /// <summary>
        /// Liste de ddonnées paramétrée de la télétransmission.
        /// </summary>
        [DataMember(Order = 2)]
        public List<DonneeParametreeInterop> ListeDonneeParametree { get; set; }
    }
}

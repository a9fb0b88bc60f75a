using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Donnée valorisée de type texte enrichi : ses valeurs saisie et figée sont des textes longs stockés à part
    /// </summary>
    [DataContract]
    public class DonneeValoriseeTexteEnrichi : DonneeValorisee
    {
        /// <summary>
        /// Identifiant du texte long de la valeur saisie
        /// </summary>
        [DataMember]
        public Guid ValeurTexteLongSaisieId { get; set; }

        /// <summary>
        /// Identifiant du texte long de la valeur figée
        /// </summary>
        [DataMember]
        public Guid ValeurTexteLongFigeId { get; set; }
    }
}

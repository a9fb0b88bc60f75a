using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique d'un mouvement échangé
    /// </summary>
    [DataContract]
    public class LigneAffectationAnalytiqueV1
    {
        /// <summary>
        /// Ordre de la ligne
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Identifiant de l'axe analytique
        /// </summary>
        [DataMember]
        public Guid AxeAnalytiqueId { get; set; }

        /// <summary>
        /// Identifiant de l'activité
        /// </summary>
        [DataMember]
        public Guid? ActiviteId { get; set; }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        [DataMember]
        public CodeActiviteV1 RadicalCodeActivite { get; set; }

        /// <summary>
        /// Identifiant de la quantité analytique
        /// </summary>
        [DataMember]
        public Guid? QteAnalytiqueId { get; set; }

        /// <summary>
        /// Montant et quantités affectés
        /// </summary>
        [DataMember]
        public MtQtAnalytiqueV1 DonneeAffectation { get; set; }

        /// <summary>
        /// Pourcentage affecté
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }

        /// <summary>
        /// La répartition se fait au prorata
        /// </summary>
        [DataMember]
        public bool EstRepartitionProrata { get; set; }
    }
}

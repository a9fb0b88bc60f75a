using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne d'affectation analytique d'un mouvement, à plat (une ligne par affectation, avec l'identifiant de son mouvement), chargée par pages pour l'interop.
    /// </summary>
    [DataContract]
    public class AffAnaMvtPourInterop
    {
        /// <summary>
        /// Identifiant du mouvement affecté
        /// </summary>
        [DataMember]
        public Guid MvtId { get; set; }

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
        /// Radical du code de l'activité
        /// </summary>
        [DataMember]
        public CodeActivite RadicalCodeActivite { get; set; }

        /// <summary>
        /// Identifiant de la quantité analytique
        /// </summary>
        [DataMember]
        public Guid? QteAnalytiqueId { get; set; }

        /// <summary>
        /// Pourcentage affecté
        /// </summary>
        [DataMember]
        public decimal? Pourcentage { get; set; }

        /// <summary>
        /// Montant et quantités affectés
        /// </summary>
        [DataMember]
        public MtQtAnalytique DonneeAffectation { get; set; }

        /// <summary>
        /// Ordre de la ligne d'affectation
        /// </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Indique si la répartition est faite au prorata
        /// </summary>
        [DataMember]
        public bool EstRepartitionProrata { get; set; }
    }
}

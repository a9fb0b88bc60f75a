using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Classe représentant une participation
    /// </summary>
    [DataContract]
    public class Participation
    {
        #region Propriétés

        /// <summary>
        /// Identifiant de la participation
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Entreprise Société associée
        /// </summary>
        [DataMember]
        public Lanlavik.CFGIP.General.Tiers.Entreprise Entreprise { get; set; }

        /// <summary>
        /// Entreprise Société associée
        /// </summary>
        [DataMember]
        public AssociationEntrepriseTiers Association { get; set; }

        /// <summary>
        /// Pourcentage de détention directe
        /// </summary>
        [DataMember]
        public decimal? PourcentageDetentionDirecte { get; set; }

        /// <summary>
        /// Pourcentage de détention indirecte
        /// </summary>
        [DataMember]
        public decimal? PourcentageDetentionIndirecte { get; set; }

        /// <summary>
        /// Nombre de parts actions
        /// </summary>
        [DataMember]
        public decimal? NbPartsActions { get; set; }

        /// <summary>
        /// Pourcentage de votes
        /// </summary>
        [DataMember]
        public decimal? PourcentageVotes { get; set; }

        /// <summary>
        /// Intégration fiscale de la participation
        /// <para>
        /// Ce champ a été créé pour supporter l'intégration fiscal au niveau des participations, car avant elle était au niveau entreprise. Cependant cette valeur au niveau des participations n'est pas utilisée, non lu ni fixé lors des traitements qu'ils soient fait côté webService ou desktop
        /// </para>
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false)]
        public IntegrationFiscale IntegrationFiscale { get; set; }

        #endregion
    }
}

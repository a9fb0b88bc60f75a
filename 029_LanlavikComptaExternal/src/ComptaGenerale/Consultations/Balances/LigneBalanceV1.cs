using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Consultations.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Ligne de la consultation de balance
    /// </summary>
    [DataContract]
    public class LigneBalanceV1
    {
        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Catégorie du compte
        /// </summary>
        [DataMember]
        public Guid? CategorieId { get; set; }

        /// <summary>
        /// Rubrique du compte
        /// </summary>
        [DataMember]
        public Guid? RubriqueId { get; set; }

        /// <summary>
        /// Sens de solde attendu
        /// </summary>
        [DataMember]
        public TypeSoldeAttenduV1 SoldeAttendu { get; set; }

        /// <summary>
        /// Solde sur la période
        /// </summary>
        [DataMember]
        public decimal SoldeP { get; set; }

        /// <summary>
        /// Solde sur la période précédente
        /// </summary>
        [DataMember]
        public decimal SoldePMoinsUn { get; set; }

        /// <summary>
        /// Le compte a des mouvements sur la période
        /// </summary>
        [DataMember]
        public bool EstMouvementP { get; set; }

        /// <summary>
        /// Le compte a des mouvements sur la période précédente
        /// </summary>
        [DataMember]
        public bool EstMouvementPMoinsUn { get; set; }

        /// <summary>
        /// Variation entre les deux périodes
        /// </summary>
        [DataMember]
        public decimal? Variation { get; set; }

        /// <summary>
        /// Variation entre les deux périodes en pourcentage
        /// </summary>
        [DataMember]
        public decimal? VariationPourcentage { get; set; }
    }
}

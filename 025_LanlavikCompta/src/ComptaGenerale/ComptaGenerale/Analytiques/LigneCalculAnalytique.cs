using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne de calcul analytique (montants et quantités d'un compte réparti sur des activités).
    /// </summary>
    [DataContract]
    public class LigneCalculAnalytique
    {
        /// <summary>
        /// Identifiant de la ligne
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        [DataMember]
        public Guid? MouvementId { get; set; }

        /// <summary>
        /// Classe de l'écriture
        /// </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Quantité 1 au débit
        /// </summary>
        [DataMember]
        public decimal? Quantite1Debit { get; set; }

        /// <summary>
        /// Quantité 1 au crédit
        /// </summary>
        [DataMember]
        public decimal? Quantite1Credit { get; set; }

        /// <summary>
        /// Quantité 2 au débit
        /// </summary>
        [DataMember]
        public decimal? Quantite2Debit { get; set; }

        /// <summary>
        /// Quantité 2 au crédit
        /// </summary>
        [DataMember]
        public decimal? Quantite2Credit { get; set; }

        /// <summary>
        /// Solde fiscal
        /// </summary>
        [DataMember]
        public decimal? SoldeFiscal { get; set; }

        /// <summary>
        /// Solde de gestion
        /// </summary>
        [DataMember]
        public decimal? SoldeGestion { get; set; }

        /// <summary>
        /// Indique une ligne de structure
        /// </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary>
        /// Indique une affectation indirecte
        /// </summary>
        [DataMember]
        public bool EstAffectationIndirecte { get; set; }

        /// <summary>
        /// Niveau de création
        /// </summary>
        [DataMember]
        public int NiveauCreation { get; set; }

        /// <summary>
        /// Niveau de répartition
        /// </summary>
        [DataMember]
        public int NiveauRepartition { get; set; }

        /// <summary>
        /// Activité d'origine
        /// </summary>
        [DataMember]
        public ActiviteCalculAnalytique ActiviteOrigine { get; set; }

        /// <summary>
        /// Activités de la ligne
        /// </summary>
        [DataMember]
        public List<ActiviteCalculAnalytique> ListeActivite { get; set; }
    }
}

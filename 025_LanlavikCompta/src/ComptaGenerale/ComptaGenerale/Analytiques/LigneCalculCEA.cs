using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Ligne du compte d'exploitation analytique : ligne de calcul analytique et montants/quantités
    /// repris par les groupes d'activités.
    /// </summary>
    [DataContract]
    public class LigneCalculCEA
    {
        /// <summary> Identifiant de la ligne. </summary>
        [DataMember]
        public Guid? Id { get; set; }

        /// <summary> Exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Compte. </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary> Classe des écritures. </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary> Montant au débit. </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary> Montant au crédit. </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary> Quantité 1 au débit. </summary>
        [DataMember]
        public decimal? Quantite1Debit { get; set; }

        /// <summary> Quantité 1 au crédit. </summary>
        [DataMember]
        public decimal? Quantite1Credit { get; set; }

        /// <summary> Quantité 2 au débit. </summary>
        [DataMember]
        public decimal? Quantite2Debit { get; set; }

        /// <summary> Quantité 2 au crédit. </summary>
        [DataMember]
        public decimal? Quantite2Credit { get; set; }

        /// <summary> Part du montant au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? MontantDebitGroupe { get; set; }

        /// <summary> Part du montant au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? MontantCreditGroupe { get; set; }

        /// <summary> Part de la quantité 1 au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite1DebitGroupe { get; set; }

        /// <summary> Part de la quantité 1 au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite1CreditGroupe { get; set; }

        /// <summary> Part de la quantité 2 au débit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite2DebitGroupe { get; set; }

        /// <summary> Part de la quantité 2 au crédit reprise par les groupes d'activités. </summary>
        [DataMember]
        public decimal? Quantite2CreditGroupe { get; set; }

        /// <summary> La ligne porte sur une activité de structure. </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary> La ligne vient d'une affectation indirecte. </summary>
        [DataMember]
        public bool EstAffectationIndirecte { get; set; }

        /// <summary> Niveau de création de la ligne. </summary>
        [DataMember]
        public int NiveauCreation { get; set; }

        /// <summary> Niveau de répartition de la ligne. </summary>
        [DataMember]
        public int NiveauRepartition { get; set; }

        /// <summary> Activité d'origine. </summary>
        [DataMember]
        public ActiviteCalculAnalytique ActiviteOrigine { get; set; }

        /// <summary> Activités de la ligne. </summary>
        [DataMember]
        public List<ActiviteCalculAnalytique> ListeActivite { get; set; }
    }
}

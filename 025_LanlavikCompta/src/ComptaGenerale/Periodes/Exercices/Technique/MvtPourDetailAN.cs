using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Technique
{
    /// <summary>
    /// Données exposées du mouvement pour la génération des détails des A-N soldes tiers
    /// </summary>
    [DataContract]
    public class MvtPourDetailAN
    {
        #region Propriétés

        //
        //  entête du mouvement
        //

        /// <summary>
        /// Id du mouvement, où le Flag de validation (MVT.MVT_FLAG) vaut true
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_ID</para>
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        
        /// <summary>
        /// Date du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DATPIECE</para>
        /// </summary>
        [DataMember]
        public DateTime DtPiece { get; set; }

        /// <summary>
        /// Date d'échéance du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DTORIGINE</para>
        /// </summary>
        [DataMember]
        public DateTime? DtOrigine { get; set; }

        /// <summary>
        /// Date valeur 1 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DATE1</para>
        /// </summary>
        [DataMember]
        public DateTime? Date1 { get; set; }

        /// <summary>
        /// Date valeur 2 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DATE2</para>
        /// </summary>
        [DataMember]
        public DateTime? Date2 { get; set; }

        /// <summary>
        /// Quantité 1 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QTE</para>
        /// </summary>
        [DataMember]
        public decimal? Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QTE2</para>
        /// </summary>
        [DataMember]
        public decimal? Quantite2 { get; set; }

        /// <summary>
        /// Quantité 3 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QTE3</para>
        /// </summary>
        [DataMember]
        public decimal? Quantite3 { get; set; }

        /// <summary>
        /// Quantité 4 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QTE4</para>
        /// </summary>
        [DataMember]
        public decimal? Quantite4 { get; set; }

        /// <summary>
        /// Quantité 5 du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QTE5</para>
        /// </summary>
        [DataMember]
        public decimal? Quantite5 { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_NUM</para>
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Numéro pièce du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_PIECE</para>
        /// </summary>
        [DataMember]
        public string NoPiece { get; set; }

        /// <summary>
        /// Qualifiant du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_QUALIFIANT</para>
        /// </summary>
        [DataMember]
        public QualifiantMouvement? QualifiantMvt { get; set; }

        /// <summary>
        /// Type du journal du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : JNAL_TYPE</para>
        /// </summary>
        [DataMember]
        public TypeJournal TypeJournal { get; set; }

        /// <summary>
        /// Texte du libellé du mouvement 
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_LIBELLE</para>
        /// </summary>
        [DataMember]
        public string LibelleMvt { get; set; }

        /// <summary>
        /// Texte du libellé de l'écriture de base
        /// <para>Table : ECR</para>
        /// <para>Champ : JNAL_LIBELLE</para>
        /// </summary>
        [DataMember]
        public string LibelleEcriture { get; set; }

        /// <summary>
        /// Montant au débit du mouvement 
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DEBIT</para>
        /// </summary>
        [DataMember]
        public decimal? MtDebit { get; set; }

        /// <summary>
        /// Montant au crédit du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_CREDIT</para>
        /// </summary>
        [DataMember]
        public decimal? MtCredit { get; set; }

        /// <summary>
        /// Identifiant du compte comptable du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : CPT_ID</para>
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Classe de compte de l'écriture (Up) du mouvement
        /// <para>Table : CPTG</para>
        /// <para>Champ : CPTG_CLASSE14</para>
        /// </summary>
        [DataMember]
        public ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// List des échéances du mouvement
        /// </summary>
        [DataMember]
        public List<EcheanceMouvement> ListeEcheanceMvt { get; set; }

        /// <summary>
        /// Liste des affectations analytiques du mouvement
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> ListeAffectationAnalytique { get; set; }

        /// <summary>
        /// Provenance de l'écriture, valeur spécifique pour les At-Nouveaux de soldes tiers
        /// </summary>
        [DataMember]
        public ProvenanceEcriture ProvenanceEcriture { get; set; }

        //
        //  montants en devise
        //
        /// <summary>
        /// Montant total en débit du mouvement dans la devise associée (uniquement si le mouvement est un mouvement devise)
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_DEBITD</para>
        /// </summary>
        [DataMember]
        public decimal? MtDebitDevise { get; set; }

        /// <summary>
        /// Montant total en crédit du mouvement dans la devise associée (uniquement si le mouvement est un mouvement devise)
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_CREDITD</para>
        /// </summary>
        [DataMember]
        public decimal? MtCreditDevise { get; set; }

        /// <summary>
        /// Taux de change du mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : MVT_TXCHANGE</para>
        /// </summary>
        [DataMember]
        public decimal? TxChange { get; set; }

        /// <summary>
        /// Identifiant de la devise associée au mouvement
        /// <para>Table : MVT</para>
        /// <para>Champ : DEV_ID</para>
        /// </summary>
        [DataMember]
        public string DeviseId { get; set; }

        #endregion
    }
}

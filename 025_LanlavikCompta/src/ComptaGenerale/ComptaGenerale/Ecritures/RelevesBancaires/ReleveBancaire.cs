using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Contract for one bank statement. Unlike OperationReleveBancaire, members use default wire
    /// names, so renaming a property here changes the serialized contract. The old and new balances
    /// are each split into nullable credit and debit amounts.
    /// </summary>
    [DataContract]
    public class ReleveBancaire
    {
        #region Attributs

        #region ReleveBancaire
        /// <summary>
        /// Code identifiant le relevé
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Folder that owns the statement. Its operations carry their own DossierId, which is
        /// expected to be the same value.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire (new IDB00001111)
        /// </summary>
        [DataMember]
        public Guid? CompteBancaireId { get; set; }

        /// <summary>
        /// Identifiant du compte non bancaire
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        // RG_I002_000119
        /// <summary>
        /// Date du solde précédent
        /// </summary>
        [DataMember]
        public DateTime? DateAncienSolde { get; set; }

        // RG_I002_000119
        /// <summary>
        /// Montant créditeur du solde précédent
        /// </summary>
        [DataMember]
        public decimal? AncienSoldeCredit { get; set; }

        // RG_I002_000119
        /// <summary>
        /// Montant débiteur du solde précédent
        /// </summary>
        [DataMember]
        public decimal? AncienSoldeDebit { get; set; }

        /// <summary>
        /// Date de l'import du dernier relevé (Date à laquelle le relevé a été réceptionné depuis le fournisseur de service)
        /// </summary>
        [DataMember]
        public DateTime? DateImport { get; set; }

        /// <summary>
        /// Date du nouveau solde
        /// (date valeur de la derniere opération)
        /// <remarks>
        /// RG_I002_000066 & RG_I002_000067
        /// Le nouveau solde sera renseigné à la fin du chargement par la date de l’opération la plus récente du relevé,
        /// soit par l’attribut DateOpération ou par l’attribut DateValeur si celui-ci est renseigné dans les Operations.
        /// La date du nouveau solde ne peut pas être antérieure ou égale à la date d’ancien solde
        /// </remarks>
        /// </summary>
        [DataMember]
        public DateTime? DateNouveauSolde { get; set; }

        /// <summary>
        /// Montant du nouveau solde créditeur
        /// </summary>
        [DataMember]
        public decimal? NouveauSoldeCredit { get; set; }

        /// <summary>
        /// Montant du nouveau solde débiteur
        /// </summary>
        [DataMember]
        public decimal? NouveauSoldeDebit { get; set; }

        /// <summary>
        /// Booléen indiquant si le relevé bancaire a été validé ou non
        /// </summary>
        [DataMember]
        public bool EstValide { get; set; }

        /// <summary>
        /// Affiche le même nombre de décimales que
        /// les montants de soldes de l'écran des comptes bancaires.
        /// </summary>
        [DataMember]
        public int NbDecimalNouveauSolde { get; set; }

        /// <summary>
        /// Booléen identifiant le format du relevé bancaire
        /// </summary>
        /// <remarks>
        /// RG_I002_000113
        /// Le format de date se déterminera suivant le type du relevé bancaire (OFX ou autre).
        /// S’il est de format OFX, les dates seront au format ACCESS (mm/jj/aaaa) sous forme de variables DATES 
        ///	et sinon au format français dans des variables de type chaînes.
        /// </remarks>
        [DataMember]
        public TypeFormatReleveBancaire? FormatReleveBancaire { get; set; }

        /// <summary>
        /// Affiche le même nombre de décimales que
        /// les montants de soldes de l'écran des comptes bancaires.
        /// </summary>
        [DataMember]
        public int NbDecimalAncienSolde { get; set; }

        /// <summary>
        /// Opérations du relevé
        /// </summary>
        [DataMember]
        public List<OperationReleveBancaire> ListeOperation { get; set; }

        /// <summary>
        /// Origine du fichier (identifiant fournisseur) de relevé bancaire
        /// </summary>
        /// <remarks>
        /// Permet de déterminer le format du relevé bancaire ainsi que sa décompression
        /// </remarks>
        [DataMember]
        public ProvenanceReleveBancaire ProvenanceReleveBancaire { get; set; }

        /// <summary>
        /// Identifiant cabinet Compte
        /// </summary>
        [DataMember]
        public string IdentifiantCompte { get; set; }

        /// <summary>
        /// Identifiant interne Compte
        /// </summary>
        [DataMember]
        public string IdentifiantInterneCompte { get; set; } 
        #endregion

        #endregion

    }
}

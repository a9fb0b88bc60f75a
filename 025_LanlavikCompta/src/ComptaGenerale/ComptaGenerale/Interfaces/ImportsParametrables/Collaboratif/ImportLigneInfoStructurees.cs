/*
 * Holds one import line after it has been split into named accounting fields. These cover the
 * identifiers linking it to its domain, folder and import run, the account with its counterpart
 * and correspondence variants, debit and credit amounts in base and foreign currency, dates, codes
 * and flags, and the anomalies and break types attached to the line. Every property carries
 * DataMember, so the whole line goes through data-contract serialization. InterfaceDossier keeps a
 * list of these lines in ListeInfoStructurees.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Structure de base d'import de lignes.
    /// </summary>
    [DataContract]
    public class ImportLigneInfoStructurees
    {
        #region Propriétés

        #region Champs

        /// <summary>
        /// Each DataMember is serialized under its property name, so renaming a property changes
        /// the contract seen by the other side unless a Name is given in the attribute.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid ImportDossierId { get; set; }
        [DataMember]
        public Guid ImportLigneId { get; set; }
        /// <summary>
        /// Nullable, so a line with no generated entry can carry null instead of Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid? EcritureGenereeId { get; set; }
        /// <summary>
        /// TypeCompte is a non-nullable enum, so an unset value reads as the enum member worth 0
        /// rather than as absent. The same holds for TypeCptCorrespondanceId.
        /// </summary>
        [DataMember]
        public TypeCompte TypeCptContrepartieId { get; set; }
        [DataMember]
        public TypeCompte TypeCptCorrespondanceId { get; set; }
        [DataMember]
        public string CptContrepartieCorrespondance { get; set; }
        [DataMember]
        public string LibelleCpt { get; set; }
        [DataMember]
        public string LibelleCptContrepartie { get; set; }
        [DataMember]
        public string LibelleCptCorrespondance { get; set; }
        /// <summary>
        /// Amounts are nullable decimals, so null means the field was not supplied, which is not
        /// the same as an explicit 0. Code that adds debit and credit must handle both cases.
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }
        [DataMember]
        public decimal? MontantCredit { get; set; }
        [DataMember]
        public string Compte { get; set; }
        [DataMember]
        public string CptContrepartie { get; set; }
        [DataMember]
        public string CptCorrespondance { get; set; }
        [DataMember]
        public int? NumeroLigneOrigine { get; set; }
        [DataMember]
        public int? NoLigneMvt { get; set; }
        [DataMember]
        public decimal? Qte1 { get; set; }
        [DataMember]
        public decimal? Qte2 { get; set; }
        [DataMember]
        public string CleRupture { get; set; }
        [DataMember]
        public string CodeActivite { get; set; }
        [DataMember]
        public string Decoupe { get; set; }
        [DataMember]
        public string CodeActiviteCorrespondance { get; set; }
        [DataMember]
        public string DecoupeCorrespondance { get; set; }
        [DataMember]
        public string CodeDevise { get; set; }
        [DataMember]
        public string CodeJnl { get; set; }
        [DataMember]
        public string CodeJnlCorrespondance { get; set; }
        /// <summary>
        /// Plain bool flags are false when a line is created or when the member is missing from
        /// serialized data.
        /// </summary>
        [DataMember]
        public bool EstRuptureDefaut { get; set; }
        [DataMember]
        public string CodeLettrage { get; set; }
        [DataMember]
        public string CodeTva { get; set; }
        [DataMember]
        public string CodeTvaCorrespondance { get; set; }
        [DataMember]
        public DateTime? Date1 { get; set; }
        [DataMember]
        public DateTime? Date2 { get; set; }
        [DataMember]
        public DateTime? DateEcheance { get; set; }
        [DataMember]
        public DateTime? DatePiece { get; set; }
        [DataMember]
        public DateTime? DatePieceOrigine { get; set; }
        [DataMember]
        public DateTime? DateOrigine { get; set; }
        [DataMember]
        public DateTime? DatePointage { get; set; }
        [DataMember]
        public DateTime? DateValidation { get; set; }
        [DataMember]
        public DateTime? DateFacture { get; set; }
        [DataMember]
        public string DocumentAssocie { get; set; }
        [DataMember]
        public bool EstPointage { get; set; }
        [DataMember]
        public bool EstRuptureSolde { get; set; }
        [DataMember]
        public bool EstCentralisateur { get; set; }
        [DataMember]
        public string LibelleActivite { get; set; }
        [DataMember]
        public string LibelleEcriture { get; set; }
        [DataMember]
        public string LibelleMouvement { get; set; }
        [DataMember]
        public string ModeReglement { get; set; }
        [DataMember]
        public string ModeRgltCorrespondance { get; set; }
        [DataMember]
        public decimal? MontantCreditDevise { get; set; }
        [DataMember]
        public decimal? MontantDebitDevise { get; set; }
        [DataMember]
        public decimal? MontantTva { get; set; }
        [DataMember]
        public string NoFiscal { get; set; }
        [DataMember]
        public string Numero { get; set; }
        [DataMember]
        public string NoPiece { get; set; }
        [DataMember]
        public string NoFacture { get; set; }
        [DataMember]
        public decimal? TauxChangeDevise { get; set; }
        [DataMember]
        public decimal? TauxTva { get; set; }
        [DataMember]
        public string CptCentralisateur { get; set; }
        /// <summary>
        /// Nullable, so a line whose state has not been set can be told apart from every EtatLigne
        /// value.
        /// </summary>
        [DataMember]
        public EtatLigne? EtatLigne { get; set; }
        [DataMember]
        public List<ImportDossierLigneAnomalie> ListeImportAnomalie { get; set; }
        [DataMember]
        public string CompteAuxiliaire { get; set; }
        [DataMember]
        public string LibCompteAuxiliaire { get; set; }
        [DataMember]
        public List<TypeRupture> ListeRupture { get; set; }
        #endregion
        #endregion

        #region Constructeur

        /// <summary>
        /// Only the two collection members are created here. Every other member keeps its default
        /// (null, 0, false or Guid.Empty) until it is set.
        /// </summary>
        public ImportLigneInfoStructurees()
        {
            // DataContractSerializer does not run this constructor when deserializing, so a
            // received line whose payload omits these lists can still have them null. The empty
            // lists are guaranteed only for instances built with new.
            ListeImportAnomalie = new List<ImportDossierLigneAnomalie>();
            ListeRupture = new List<TypeRupture>();
        }

        #endregion Constructeur
    }
}

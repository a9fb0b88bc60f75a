using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe mappée avec une ligne du grand-livre
    /// </summary>
    [DataContract]
    public class ExtractionGrandLivre
    {
        /// <summary>
        /// le Guid est seulement nécessaire pour le binding en ASP... Il pourra éventuellement disparaitre par la suite
        /// </summary>
        [DataMember] [Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Numéro de compte 
        /// </summary>
        [DataMember]
        [MappingName(Name = "Compte")]
        public string Compte { get; set; }

        /// <summary>
        /// Date de la pièce 
        /// </summary>
        [DataMember]
        [MappingName(Name = "DtPiece")]
        public System.Nullable<System.DateTime> DtPiece { get; set; }

        /// <summary>
        /// Numéro de la pièce 
        /// </summary>
        [DataMember]
        [MappingName(Name = "NumeroPiece")]
        public string NumeroPiece { get; set; }

        /// <summary>
        /// Numéro de mouvement de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "NumeroMvt")]
        public string NumeroMvt { get; set; }

        /// <summary>
        /// Numéro de facture de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "NumeroFacture")]
        public string NumeroFacture { get; set; }

        /// <summary>
        /// Code du journal
        /// </summary>
        [DataMember]
        [MappingName(Name = "Journal")]
        public string Journal { get; set; }

        /// <summary>
        /// Code TVA sur la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeTVA")]
        public string CodeTVA { get; set; }

        /// <summary>
        /// Taux TVA sur la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "TauxTVA")]
        public System.Nullable<decimal> TauxTVA { get; set; }

        /// <summary>
        /// Libellé au niveau du mouvement
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibMvt")]
        public string LibMvt { get; set; }

        /// <summary>
        /// Libellé de l'écriture
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibEcriture")]
        public string LibEcriture { get; set; }

        /// <summary>
        /// Montant débit de l'écriture
        /// </summary>
        [DataMember]
        [MappingName(Name = "MtDebit")]
        public System.Nullable<decimal> MtDebit { get; set; }

        /// <summary>
        /// Montant crédit de l'écriture
        /// </summary>
        [DataMember]
        [MappingName(Name = "MtCredit")]
        public System.Nullable<decimal> MtCredit { get; set; }

        /// <summary>
        /// Montant quantité 1 de l'écriture
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte1")]
        public System.Nullable<decimal> Qte1 { get; set; }

        /// <summary>
        /// Montant quantité 2 de l'écriture
        /// </summary>
        [DataMember]
        [MappingName(Name = "Qte2")]
        public System.Nullable<decimal> Qte2 { get; set; }

        /// <summary>
        /// Code lettrage
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeLettrage")]
        public string CodeLettrage { get; set; }

        /// <summary>
        /// Date de pointage de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "DtPointage")]
        public System.Nullable<System.DateTime> DtPointage { get; set; }

        /// <summary>
        /// Date n°1 de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Dt1")]
        public System.Nullable<System.DateTime> Dt1 { get; set; }

        /// <summary>
        /// Date n°2 de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "Dt2")]
        public System.Nullable<System.DateTime> Dt2 { get; set; }

        /// <summary>
        /// Code qualification de mouvement de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "QualifMvtCode")]
        public string QualifMvtCode { get; set; }

        /// <summary>
        /// Libellé qualification de mouvement lié au code de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "QualifMvtLib")]
        public string QualifMvtLib { get; set; }

        /// <summary>
        /// Code devise de la ligne 
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeDevise")]
        public string CodeDevise { get; set; }

        /// <summary>
        /// Taux de change de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "TauxChange")]
        public System.Nullable<decimal> TauxChange { get; set; }

        /// <summary>
        /// Montant débit devise de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "MtDebitDevise")]
        public System.Nullable<decimal> MtDebitDevise { get; set; }

        /// <summary>
        /// Montant crédit devise de la ligne 
        /// </summary>
        [DataMember]
        [MappingName(Name = "MtCreditDevise")]
        public System.Nullable<decimal> MtCreditDevise { get; set; }
        
        /// <summary>
        /// Numéro de compte de contrepartie de la ligne
        /// </summary>
        [DataMember]
        [MappingName(Name = "CptContrepartie")]
        public string CptContrepartie { get; set; }

        /// <summary>
        /// Type de la classe d'ecriture
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture ClasseEcriture { get; set; }

        /// <summary>
        /// Type de journal
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal TypeJournal { get; set; }

        /// <summary>
        /// Indique s'il y'a Lettrage Partiel
        /// </summary>
        [DataMember]
        public bool? EstLettragePartiel { get; set; }

        /// <summary>
        /// Date de valeur du lettrage
        /// </summary>
        [DataMember]
        public DateTime? DtValeurLettrage { get; set; }
    }

    /// <summary>
    /// Filtre sur les comptes à extraire depuis le grand livre ou la balance
    /// </summary>
    [DataContract]
    public class FiltreExtraction
    {
        /// <summary>
        /// Which accounts the extraction keeps. The member carries no explicit Name, so the
        /// property name is the serialized name: renaming it breaks the contract with existing
        /// clients. A caller that never sets it sends the enum's zero value, not an absent field.
        /// </summary>
        [DataMember]
        public EnumCompteRetenu CompteRetenu { get; set; }
        /// <summary>
        /// Plus/minus operator applied together with CompteRetenu and CompteInterval when selecting
        /// accounts. Like the other members, it defaults to the enum's zero value when left unset.
        /// </summary>
        [DataMember]
        public EnumOperateurPlusMoins Operateur { get; set; }
        /// <summary>
        /// Account range used by this filter. The shown code enforces no order or bounds on it, so
        /// consumers must handle a missing range.
        /// </summary>
        [DataMember]
        public IntervalleDeCompte CompteInterval { get; set; }
        /// <summary>
        /// Type de Journal
        /// </summary>
        [DataMember]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal TypeDeJournal { get; set; }
        /// <summary>
        /// Paramètre de filtrage sur les classes d'écriture à prendre en compte
        /// </summary>
        [DataMember]
        public System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> ListeClasseEcriture { get; set; }
        /// <summary>
        /// Argument présence du journal VCLO dans les journaux pris en compte pour l'extraction
        /// </summary>
        [DataMember]
        public bool ContientArgumentJournalAVCLO { get; set; }
    }
}

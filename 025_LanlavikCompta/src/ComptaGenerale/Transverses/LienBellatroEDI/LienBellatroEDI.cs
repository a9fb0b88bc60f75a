/*
 * Data-contract classes that describe an accounting dossier and its electronic declarations, with
 * nothing but get/set properties. DossierEDI is the root: it holds a ClientEDI, a list of
 * AssocieEDI and a list of ExerciceEDI. Each ExerciceEDI holds one list per declaration kind.
 * Those list types derive from DeclarationBaseEDI and share its code, dates, destination and
 * processing list. Associates carry their own DeclarationAssocieEDI and DRPMSAEDI lists.
 * EchangeEDI, CleEchangeEDI and CompteRenduEDI are flat records that no class here holds. No list
 * is created by a constructor, so each stays null until it is assigned or deserialized.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// One associate of a dossier, held in DossierEDI.ListeAssocie. Every property carries
    /// DataMember, so DataContractSerializer writes all of them, sorted alphabetically rather than
    /// in declaration order.
    /// </summary>
    [DataContract]
    public class AssocieEDI
    {
        [DataMember]
        [Key]
        public Guid Id { get; set; }
        
        /// <summary>
        /// Per-associate declaration flags, kept apart from the dossier declarations that
        /// ExerciceEDI groups by fiscal year.
        /// </summary>
        [DataMember]
        public List<DeclarationAssocieEDI> ListeDeclarationAssocie { get; set; }

        /// <summary>
        /// DRPMSA entries of this associate. Unlike the lists in ExerciceEDI, they are not grouped
        /// under a fiscal year.
        /// </summary>
        [DataMember]
        public List<DRPMSAEDI> ListeDRPMSA { get; set; }

        [DataMember]
        public string Nir { get; set; }

        [DataMember]
        public string Nom { get; set; }

        [DataMember]
        public string Prenom { get; set; }

        [DataMember]
        public string NomMarital { get; set; }

        /// <summary>
        /// Nullable, so null stands for a date that is not set; DateSortie follows the same rule.
        /// </summary>
        [DataMember]
        public DateTime? DateEntree { get; set; }

        [DataMember]
        public DateTime? DateSortie { get; set; }

        /// <summary>
        /// Stored as its own string; the class neither computes nor checks it against Nir.
        /// </summary>
        [DataMember]
        public string NirCle { get; set; }
    }

    /// <summary>
    /// Client of a dossier, reached through DossierEDI.Client.
    /// </summary>
    [DataContract]
    public class ClientEDI
    {
        [DataMember]
        public string FormeJuridique { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        [DataMember]
        public string Nom { get; set; }

        [DataMember]
        public string Prenom { get; set; }

        [DataMember]
        public string SIRET { get; set; }

        /// <summary>
        /// Nullable flag with three states: true, false, or null when not given. The plain bool
        /// flags of DossierEDI have no such unset state.
        /// </summary>
        [DataMember]
        public bool? Societe { get; set; }
    }

    /// <summary>
    /// Adds no members, so it serializes only the DeclarationBaseEDI members and the type alone
    /// tells this declaration kind apart; the other empty subclasses below follow the same pattern.
    /// </summary>
    [DataContract]
    public class DAS2EDI : DeclarationBaseEDI
    {
    }

    /// <summary>
    /// Root of the tree: the client, associates, collaborator ids and fiscal years of one dossier,
    /// plus its tax settings as short codes.
    /// </summary>
    [DataContract]
    public class DossierEDI
    {
        [DataMember]
        public string AbreviationCategorieRevenu { get; set; }

        [DataMember]
        public string AbreviationNatureImpot { get; set; }

        [DataMember]
        public string AbreviationRegimeFiscale { get; set; }

        [DataMember]
        public string AbreviationTypeDeclarationTVA { get; set; }

        [DataMember]
        public ClientEDI Client { get; set; }

        [DataMember]
        public string CodeEvaluation { get; set; }

        [DataMember]
        public string CodeGroupe { get; set; }

        [DataMember]
        public string CodeSecteur { get; set; }

        [DataMember]
        public string CodeSite { get; set; }

        /// <summary>
        /// The Convention flags are plain bool, so a payload that omits one deserializes it as
        /// false.
        /// </summary>
        [DataMember]
        public bool ConventionEDIBanque { get; set; }

        [DataMember]
        public bool ConventionEDIBDF { get; set; }

        [DataMember]
        public bool ConventionEDICGA { get; set; }

        [DataMember]
        public bool ConventionEDIDRP { get; set; }

        [DataMember]
        public bool ConventionEDIPaiement { get; set; }

        [DataMember]
        public bool ConventionEDITDFC { get; set; }

        [DataMember]
        public bool ConventionEDITVA { get; set; }

        [DataMember]
        public DateTime? DateCessionActivite { get; set; }

        [DataMember]
        public bool DepotExerciceCA12 { get; set; }

        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable int, so a missing value stays null instead of reading as 0.
        /// </summary>
        [DataMember]
        public int? JourDepot { get; set; }

        [DataMember]
        public List<AssocieEDI> ListeAssocie { get; set; }

        /// <summary>
        /// Only the Guids of collaborators are kept, not objects, so any detail about them has to
        /// be looked up by Guid.
        /// </summary>
        [DataMember]
        public List<Guid> ListeCollaborateurId { get; set; }

        [DataMember]
        public List<ExerciceEDI> ListeExercice { get; set; }

        [DataMember]
        public string Nom { get; set; }

        [DataMember]
        public string PeriodiciteTVA { get; set; }

        [DataMember]
        public string Reference { get; set; }

        [DataMember]
        public Guid ResponsableId { get; set; }
    }

    /// <summary>
    /// Declaration taken from AssocieEDI.ListeDRPMSA. Its amounts are decimal? while the payment
    /// classes below use double, so copying between them needs an explicit cast.
    /// </summary>
    [DataContract]
    public class DRPMSAEDI : DeclarationBaseEDI
    {
        [DataMember]
        public decimal? RevenuProBAAgri { get; set; }

        [DataMember]
        public decimal? RevenuProBICAgri { get; set; }

        [DataMember]
        public decimal? RevenuProBICNonAgri { get; set; }

        [DataMember]
        public decimal? RevenuProBNCAgri { get; set; }

        [DataMember]
        public decimal? RevenuProBNCNonAgri { get; set; }
    }

    [DataContract]
    public class IFUEDI : DeclarationBaseEDI
    {
    }

    /// <summary>
    /// Unlike AcompteISEDI and AcompteTSEDI, MontantAPayer here is nullable, so a missing amount
    /// stays null instead of reading as 0.
    /// </summary>
    [DataContract]
    public class AcompteCVAEEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double? MontantAPayer { get; set; }

        [DataMember]
        public double? RemboursementDemande { get; set; }

        /// <summary>
        /// TelePaiement and TeleMontant are independent members: the class does not tie the amount
        /// to the flag, so a reader checks both.
        /// </summary>
        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }

        /// <summary>
        /// An end date added on top of the base DateImposition and DateGeneration; AcompteISEDI
        /// carries the same member.
        /// </summary>
        [DataMember]
        public DateTime? DateFinDeclaration { get; set; }
    }

    [DataContract]
    public class AcompteISEDI : DeclarationBaseEDI
    {
        [DataMember]
        public DateTime? DateFinDeclaration { get; set; }

        /// <summary>
        /// Non-nullable double: an absent value deserializes as 0, which cannot be told apart from
        /// a real zero amount.
        /// </summary>
        [DataMember]
        public double MontantAPayer { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    /// <summary>
    /// Same members as RCMEDI: a non-nullable amount, the TelePaiement flag and an optional
    /// TeleMontant.
    /// </summary>
    [DataContract]
    public class AcompteTSEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double MontantAPayer { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    [DataContract]
    public class AcompteTVAEDI : DeclarationBaseEDI
    {
        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }

        [DataMember]
        public double TVAAPayer { get; set; }

        /// <summary>
        /// Nullable here but non-nullable in DeclarationTVAEDI, so mapping one to the other must
        /// decide what null becomes.
        /// </summary>
        [DataMember]
        public double? RemboursementDemande { get; set; }
    }

    [DataContract]
    public class CICEEDI : DeclarationBaseEDI
    {
    }

    /// <summary>
    /// Holds the CodeDocument and Destinataire pair that EchangeEDI also carries under the same
    /// names.
    /// </summary>
    [DataContract]
    public class CleEchangeEDI
    {
        [DataMember]
        public string CodeDocument { get; set; }

        [DataMember]
        public string Destinataire { get; set; }
    }

    /// <summary>
    /// A dated text entry; DateCompteRendu stays null when no date is given.
    /// </summary>
    [DataContract]
    public class CompteRenduEDI
    {
        [DataMember]
        public DateTime? DateCompteRendu { get; set; }

        [DataMember]
        public string Texte { get; set; }
    }

    /// <summary>
    /// A labelled convention with the labels of its recipients; ExerciceEDI.ListeConvention holds
    /// these per fiscal year.
    /// </summary>
    [DataContract]
    public class ConventionEDI
    {
        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public List<string> ListeLibelleDestinataire { get; set; }
    }

    [DataContract]
    public class CreancesEDI : DeclarationBaseEDI
    {
    }

    [DataContract]
    public class CRMissionEDI : DeclarationBaseEDI
    {
    }

    [DataContract]
    public class CVAEEDI : DeclarationBaseEDI
    {
    }

    [DataContract]
    public class DeclarationAssocieEDI
    {
        /// <summary>
        /// Non-nullable DateTime: when not set it is DateTime.MinValue, not null.
        /// </summary>
        [DataMember]
        public DateTime DateDeclaration { get; set; }

        /// <summary>
        /// Declaration and EDI are two separate flags, and neither implies the other.
        /// </summary>
        [DataMember]
        public bool Declaration { get; set; }

        [DataMember]
        public bool EDI { get; set; }
    }

    /// <summary>
    /// Members shared by the classes that derive from it. DataContractSerializer writes these base
    /// members before those of the derived class.
    /// </summary>
    [DataContract]
    public class DeclarationBaseEDI
    {
        [DataMember]
        public string CodeDeclaration { get; set; }

        [DataMember]
        public DateTime? DateImposition { get; set; }

        [DataMember]
        public string NomFormatEDI { get; set; }

        [DataMember]
        public bool EDI { get; set; }

        [DataMember]
        public string NomDestinataire { get; set; }

        [DataMember]
        public DateTime? DateGeneration { get; set; }

        [DataMember]
        public string CodeDocument { get; set; }

        /// <summary>
        /// Serialized under the name Rof while EchangeEDI uses ROF. Data contract names are
        /// case-sensitive, so mapping by name does not match the two.
        /// </summary>
        [DataMember]
        public string Rof { get; set; }

        [DataMember]
        public List<TraitementEDI> ListeTraitementEDI { get; set; }
    }

    /// <summary>
    /// Also the base of RemboursementTVAEDI and RemboursementTVAAnnuelleEDI, so any member added
    /// here reaches both.
    /// </summary>
    [DataContract]
    public class DeclarationTVAEDI : DeclarationBaseEDI
    {
        /// <summary>
        /// Non-nullable, like CreditTVA and TVAAPayer, so an absent value reads as 0.
        /// </summary>
        [DataMember]
        public double RemboursementDemande { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double CreditTVA { get; set; }

        [DataMember]
        public double TVAAPayer { get; set; }

        /// <summary>
        /// DateDebut and DateFin are both nullable, so the period may be open at either end.
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }

        [DataMember]
        public string TypeDeclarationTVA { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    [DataContract]
    public class DecLoyerEDI : DeclarationBaseEDI
    {
    }

    /// <summary>
    /// Flat record of one exchange with its destination: dates, amounts, accounting-firm details
    /// and transmission state sit side by side instead of in the dossier tree. Its amounts are
    /// decimal?, unlike the double amounts of the declaration classes.
    /// </summary>
    [DataContract]
    public class EchangeEDI
    {
        [DataMember]
        public string CodeDocument { get; set; }

        [DataMember]
        public string Destinataire { get; set; }

        /// <summary>
        /// Kept as a string while DateGeneration is DateTime?, so comparing the two needs parsing
        /// first.
        /// </summary>
        [DataMember]
        public string DateGenerationDestinataire { get; set; }

        [DataMember]
        public string Siret { get; set; }

        [DataMember]
        public DateTime? DateFinExerciceCourant { get; set; }

        [DataMember]
        public string Millesime { get; set; }

        [DataMember]
        public string Format { get; set; }

        [DataMember]
        public DateTime? DateGeneration { get; set; }

        /// <summary>
        /// The acceptance fields are strings, not bools, so the type does not fix their allowed
        /// values.
        /// </summary>
        [DataMember]
        public string AcceptePED { get; set; }

        [DataMember]
        public string AccepteDestinataire { get; set; }

        [DataMember]
        public DateTime? DateReceptionDestinataire { get; set; }

        [DataMember]
        public DateTime? DateClotureExercicePrecedent { get; set; }

        [DataMember]
        public DateTime? DateConcatenation { get; set; }

        [DataMember]
        public string CategorieRevenu { get; set; }

        [DataMember]
        public string RegimeFiscal { get; set; }

        [DataMember]
        public string NumeroAPE { get; set; }

        [DataMember]
        public string NumeroAttestation { get; set; }

        [DataMember]
        public decimal? ResultatComptable { get; set; }

        [DataMember]
        public decimal? ResultatFiscal { get; set; }

        [DataMember]
        public string SiretCabinetComptable { get; set; }

        [DataMember]
        public string NomCabinetComptable { get; set; }

        [DataMember]
        public string CodePostalCabinetComptable { get; set; }

        [DataMember]
        public string CommuneCabinetComptable { get; set; }

        [DataMember]
        public decimal? MontantCreditTVA { get; set; }

        [DataMember]
        public decimal? MontantDemandeRemboursement { get; set; }

        [DataMember]
        public decimal? MontantTVADu { get; set; }

        [DataMember]
        public string CodeDeclaration { get; set; }

        [DataMember]
        public string Societe { get; set; }

        [DataMember]
        public string MessagesRejet { get; set; }

        [DataMember]
        public string TypeMessage { get; set; }

        /// <summary>
        /// The Teletransmission flags are plain bool and read false when absent from the payload.
        /// </summary>
        [DataMember]
        public bool TeletransmissionArchive { get; set; }

        [DataMember]
        public DateTime? DateDerniereModification { get; set; }

        [DataMember]
        public DateTime? DateTransfertSiege { get; set; }

        [DataMember]
        public DateTime? DateVisa { get; set; }

        [DataMember]
        public string CommentaireVisa { get; set; }

        [DataMember]
        public DateTime? DateEnvoiDestinataire { get; set; }

        [DataMember]
        public string FichierOrigine { get; set; }

        [DataMember]
        public bool TeletransmissionTest { get; set; }

        [DataMember]
        public bool TeletransmissionVisable { get; set; }

        [DataMember]
        public bool TeletransmissionVisee { get; set; }

        [DataMember]
        public string EtatTeletransmission { get; set; }

        [DataMember]
        public decimal? RevenuBAAgricole { get; set; }

        [DataMember]
        public decimal? RevenuBICAgricole { get; set; }

        [DataMember]
        public decimal? RevenuBNCAgricole { get; set; }

        [DataMember]
        public decimal? RevenuBNCNonAgricole { get; set; }

        [DataMember]
        public decimal? RevenuBICNonAgricole { get; set; }

        [DataMember]
        public string FichierConcatene { get; set; }

        [DataMember]
        public string NIR { get; set; }

        [DataMember]
        public string NomAssocie { get; set; }

        [DataMember]
        public string CodeDestinataire { get; set; }

        [DataMember]
        public decimal? MontantAcompteTva { get; set; }

        [DataMember]
        public string NumeroInterchange { get; set; }

        [DataMember]
        public string ROF { get; set; }

        [DataMember]
        public decimal? MontantAPayer { get; set; }

        [DataMember]
        public DateTime? DateLimiteDepot { get; set; }

        [DataMember]
        public string IndicateurTeleReglement { get; set; }

        [DataMember]
        public decimal? MontantTeleReglement { get; set; }

        [DataMember]
        public string AccuseTeleReglement { get; set; }

        [DataMember]
        public decimal? MontantCreditEDI { get; set; }

        /// <summary>
        /// Same name as DeclarationBaseEDI.DateImposition, but EchangeEDI does not derive from that
        /// class, so the two members are unrelated.
        /// </summary>
        [DataMember]
        public DateTime? DateImposition { get; set; }
    }

    /// <summary>
    /// One fiscal year with one list per declaration kind. Each list is typed by its concrete
    /// class, so the serializer reads and writes the derived type without known-type declarations.
    /// </summary>
    [DataContract]
    public class ExerciceEDI
    {
        /// <summary>
        /// Non-nullable dates, unlike most dates in this namespace, so an unset bound reads as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        [DataMember]
        public DateTime DateFin { get; set; }

        [DataMember]
        public bool Cloture { get; set; }

        [DataMember]
        public List<DeclarationTVAEDI> ListeDeclarationTVAEDI { get; set; }

        [DataMember]
        public List<RemboursementTVAEDI> ListeRemboursementTVAEDI { get; set; }

        [DataMember]
        public List<CVAEEDI> ListeCVAEEDI { get; set; }

        [DataMember]
        public List<AcompteCVAEEDI> ListeAcompteCVAEEDI { get; set; }

        [DataMember]
        public List<LiasseFiscaleEDI> ListeLiasseFiscaleEDI { get; set; }

        [DataMember]
        public List<CICEEDI> ListeCICEEDI { get; set; }

        [DataMember]
        public List<AcompteTVAEDI> ListeAcompteTVAEDI { get; set; }

        /// <summary>
        /// Holds SoldeISEDI items under a Liquidation name; ListeLiquidationTSEDI likewise holds
        /// SoldeTSEDI.
        /// </summary>
        [DataMember]
        public List<SoldeISEDI> ListeLiquidationISEDI { get; set; }

        [DataMember]
        public List<AcompteISEDI> ListeAcompteISEDI { get; set; }

        [DataMember]
        public List<SoldeTSEDI> ListeLiquidationTSEDI { get; set; }

        [DataMember]
        public List<AcompteTSEDI> ListeAcompteTSEDI { get; set; }

        [DataMember]
        public List<DecLoyerEDI> ListeDecLoyerEDI { get; set; }

        [DataMember]
        public List<CreancesEDI> ListeCreancesEDI { get; set; }

        [DataMember]
        public List<RCMEDI> ListeRCMEDI { get; set; }

        [DataMember]
        public List<RequeteEDI> ListeRequeteEDI { get; set; }

        [DataMember]
        public List<ConventionEDI> ListeConvention { get; set; }

        /// <summary>
        /// DossierEDI has a member of the same name; the two values are stored independently.
        /// </summary>
        [DataMember]
        public string AbreviationTypeDeclarationTVA { get; set; }

        [DataMember]
        public List<RemboursementTVAAnnuelleEDI> ListeRemboursementTVAAnnuelleEDI { get; set; }

        [DataMember]
        public List<CRMissionEDI> ListeCRMissionEDI { get; set; }
    }

    /// <summary>
    /// ResultatComptable and ResultatFiscal are double? here but decimal? in EchangeEDI.
    /// </summary>
    [DataContract]
    public class LiasseFiscaleEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double? ResultatComptable { get; set; }

        [DataMember]
        public double? ResultatFiscal { get; set; }

        /// <summary>
        /// Nullable flag, null when not given.
        /// </summary>
        [DataMember]
        public bool? Groupe { get; set; }

        [DataMember]
        public string Crt2 { get; set; }
    }

    /// <summary>
    /// Same five members as SoldeTSEDI in another declaration order. No Order is set, so
    /// DataContractSerializer sorts members alphabetically and both classes serialize them in the
    /// same order.
    /// </summary>
    [DataContract]
    public class SoldeISEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double? MontantAPayer { get; set; }

        [DataMember]
        public double? Credit { get; set; }

        [DataMember]
        public double? RemboursementDemande { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    [DataContract]
    public class SoldeTSEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double? MontantAPayer { get; set; }

        [DataMember]
        public double? RemboursementDemande { get; set; }

        [DataMember]
        public double? Credit { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    [DataContract]
    public class RCMEDI : DeclarationBaseEDI
    {
        [DataMember]
        public double MontantAPayer { get; set; }

        [DataMember]
        public bool TelePaiement { get; set; }

        [DataMember]
        public double? TeleMontant { get; set; }
    }

    /// <summary>
    /// Adds nothing to DeclarationTVAEDI; the distinct type separates the items of
    /// ListeRemboursementTVAAnnuelleEDI from those of ListeRemboursementTVAEDI.
    /// </summary>
    [DataContract]
    public class RemboursementTVAAnnuelleEDI : DeclarationTVAEDI
    {
    }

    [DataContract]
    public class RemboursementTVAEDI : DeclarationTVAEDI
    {
    }
}

/*
 * Models an enterprise as a Tiers subtype. Registry and tax identifiers and lifecycle dates sit
 * directly on Entreprise, and most descriptive data sits in an EntrepriseDescription. That
 * description groups the name fields, the head-office and correspondence addresses, and
 * sub-objects for accounting, tax, social, VAT and legal details. Entreprise members use
 * two-letter serialized names starting with E, and the description classes use letters from A. A
 * sub-object left null is serialized as null, so readers must handle every nested level being
 * absent. Enum-typed members that are not nullable fall back to the enum's default member when
 * missing.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    
    [DataContract]
    public class Entreprise : Tiers
    {
        /// <summary>
        /// Serialized as "EA"; the letters continue through EQ.
        /// </summary>
        [DataMember(Name = "EA")]
        public string Siren { get; set; }

        /// <summary>
        /// Date de création : c'est la date des statuts
        /// </summary>
        [DataMember(Name = "EB")]
        public DateTime? CreationDate { get; set; }


        /// <summary>
        /// Date de Cessation : c'est la date de fin d'activité
        /// </summary>
        [DataMember(Name = "EC")]
        public DateTime? CessationDate { get; set; }

        /// <summary>
        /// The description carries its own EntrepriseId key and DateDescription separately from
        /// this object.
        /// </summary>
        [DataMember(Name = "ED")]
        public EntrepriseDescription Description { get; set; }

        /// <summary>
        /// NrTVAIntracommunautaire 
        /// </summary>
        [DataMember(Name = "EE")]
        public string NrTvaIntracommunautaire { get; set; }

        [DataMember(Name = "EF")]
        public string NrFiscal { get; set; }

        [DataMember(Name = "EG")]
        public string NrNationalEmetteur { get; set; }

        [DataMember(Name = "EH")]
        public string NrRCS { get; set; }

        /// <summary>
        /// The registration numbers, dates and places for RCS and RM each come as a nullable date
        /// plus two strings.
        /// </summary>
        [DataMember(Name = "EI")]
        public DateTime? DateInscriptionRCS { get; set; }

        [DataMember(Name = "EJ")]
        public string LieuInscriptionRCS { get; set; }

        [DataMember(Name = "EK")]
        public string NrRM { get; set; }

        [DataMember(Name = "EL")]
        public DateTime? DateInscriptionRM { get; set; }

        [DataMember(Name = "EM")]
        public string LieuInscriptionRM { get; set; }

        [DataMember(Name = "EN")]
        public string Ics { get; set; }

        /// <summary>
        /// A nullable Guid; null means no signatory is set.
        /// </summary>
        [DataMember(Name = "EO")]
        public Guid? AssocieSignataireId { get; set; }

        [DataMember(Name = "EP")]
        public string MotifCreation { get; set; }

        [DataMember(Name = "EQ")]
        public DateTime? DateLiquidation { get; set; }
    }

    /// <summary>
    /// A DateDescription is stored with each description, and EntrepriseId is marked as its key.
    /// </summary>
    [DataContract]
    public class EntrepriseDescription
    {
        [Key]
        [DataMember(Name = "A")]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Not nullable, so when it is absent it deserializes to DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember(Name = "B")]
        public DateTime DateDescription { get; set; }

        /// <summary>
        /// A nullable Int16, unlike the enum-typed fields used elsewhere.
        /// </summary>
        [DataMember(Name = "C")]
        public Int16? RegimeFiscal { get; set; }

        [DataMember(Name = "D")]
        public string CategorieRevenu { get; set; }

        [DataMember(Name = "E")]
        public string CategorieJuridique { get; set; }

        /// <summary>
        /// The two addresses are separate Adresse instances; either may be null.
        /// </summary>
        [DataMember(Name = "F")]
        public Adresse AdresseSiegeSocial { get; set; }

        [DataMember(Name = "G")]
        public Adresse AdresseCorrespondance { get; set; }

        [DataMember(Name = "H")]
        public string CodeApe2 { get; set; }

        [DataMember(Name = "I")]
        public string Denomination { get; set; }

        [DataMember(Name = "J")]
        public string NomCommercial { get; set; }

        [DataMember(Name = "K")]
        public string LibelleActivite { get; set; }

        [DataMember(Name = "L")]
        public string Commentaire { get; set; }

        /// <summary>
        /// Int16? caps the value at 32767.
        /// </summary>
        [DataMember(Name = "M")]
        public Int16? NbPartsSociales { get; set; }

        [DataMember(Name = "N")]
        public decimal? MontantCapital { get; set; }

        /// <summary>
        /// Stored as a Guid reference, not as text.
        /// </summary>
        [DataMember(Name = "O")]
        public Guid? Titre { get; set; }

        [DataMember(Name = "P")]
        public string CodeCPF { get; set; }

        [DataMember(Name = "Q")]
        public System.Collections.Generic.List<string> MentionsLegales { get; set; }

        /// <summary>
        /// Non-nullable, so it takes the default member of TypeDenomination when missing. Nom and
        /// Prenom sit beside Denomination.
        /// </summary>
        [DataMember(Name = "R")]
        public TypeDenomination TypeEntreprise { get; set; }

        [DataMember(Name = "S")]
        public string Nom { get; set; }

        [DataMember(Name = "T")]
        public string Prenom { get; set; }

        /// <summary>
        /// Each of the four sub-objects is independent and may be null.
        /// </summary>
        [DataMember(Name = "U")]
        public EntrepriseDescriptionInfosComptables InformationsComptables { get; set; }

        [DataMember(Name = "V")]
        public EntrepriseDescriptionInfosFiscales InformationsFiscales { get; set; }

        [DataMember(Name = "W")]
        public EntrepriseDescriptionInfosSociales InformationsSociales { get; set; }

        [DataMember(Name = "X")]
        public EntrepriseDescriptionInfosTVA InformationsTva { get; set; }

        [DataMember(Name = "Y")]
        public string CodeNAFU { get; set; }

        /// <summary>
        /// These two members sit beside AdresseCorrespondance; both are nullable.
        /// </summary>
        [DataMember(Name = "Z")]
        public TypeAdresseCorrespondance? TypeAdresseCorrespondance { get; set; }

        [DataMember(Name = "AA")]
        public Guid? IdAssocieAdresseCorrespondance { get; set; }

        /// <summary>
        /// Naming continues with two letters after Z.
        /// </summary>
        [DataMember(Name = "AB")]
        public EntrepriseDescriptionInfosJuridiques InformationsJuridiques { get; set; }
    }

    /// <summary>
    /// Mixes nullable flags, which can be unknown, with non-nullable ones that read as false when
    /// missing from the data.
    /// </summary>
    [DataContract]
    public class EntrepriseDescriptionInfosComptables
    {
        [DataMember(Name = "A")]
        public TypeCynebexNiveau? TypeCynebexNiveau { get; set; }

        [DataMember(Name = "B")]
        public TypeDossier? TypeDossierId { get; set; }

        [DataMember(Name = "C")]
        public TypeComptabiliteTenu? ComptabiliteTenueId { get; set; }

        [DataMember(Name = "D")]
        public ModeTenueComptabilite? ModeTenueComptabiliteId { get; set; }

        [DataMember(Name = "E")]
        public Guid? CodeActiviteId { get; set; }

        [DataMember(Name = "F")]
        public Guid? CategorieServiceId { get; set; }

        [DataMember(Name = "G")]
        public bool? EstBlocageAccesDossier { get; set; }

        [DataMember(Name = "H")]
        public bool? EstDossierDeTest { get; set; }

        [DataMember(Name = "I")]
        public bool? EstDossierEnRepriseBalance { get; set; }

        [DataMember(Name = "J")]
        public bool? EstTenuSurTortalia { get; set; }

        [DataMember(Name = "K")]
        public bool? EstTransferablePosteServeur { get; set; }

        [DataMember(Name = "L")]
        public string LibelleDossierTortalia { get; set; }

        [DataMember(Name = "M")]
        public string MotDePasse { get; set; }

        [DataMember(Name = "N")]
        public TypeFacturationClient? TypeFacturationClientId { get; set; }

        [DataMember(Name = "O")]
        public bool EstGestionDevise { get; set; }

        [DataMember(Name = "P")]
        public bool QualificationRelevesBancairesCynebex { get; set; }

        [DataMember(Name = "Q")]
        public bool RelevesCaisse { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other enum members of this class.
        /// </summary>
        [DataMember(Name = "R")]
        public TypeComptaClient TypeComptaClientId { get; set; }

        /// <summary>
        /// Null when absent, so it is not guaranteed to be an empty list.
        /// </summary>
        [DataMember(Name = "S")]
        public System.Collections.Generic.List<ParametreComptaCollaboratif> ListeParametreComptaCollaboratif { get; set; }

        [DataMember(Name = "T")]
        public bool RelevesBancairesClientAutonome { get; set; }

        [DataMember(Name = "U")]
        public bool EstLieElrenex { get; set; }

        [DataMember(Name = "V")]
        public TypeFacturationElectroniqueClient? TypeFacturationElectroniqueClientId { get; set; }

        [DataMember(Name = "W")]
        public bool? EstTenuSurBobbee { get; set; }
    }

    /// <summary>
    /// Keyed by the string NumeroDeDossier, not by a Guid.
    /// </summary>
    [DataContract]
    public class EntrepriseDescriptionInfosFiscales
    {
        /// <summary>
        /// Valeur COP du numérateur Régime des taxes.
        /// </summary>
        [DataMember(Name = "A")]
        public string RegimeFiscalTVACode { get; set; }

        /// <summary>
        /// Option du régime fiscal.
        /// </summary>
        [DataMember(Name = "B")]
        public TypeChoixOption? OptionRegimeFiscalId { get; set; }

        [DataMember(Name = "C")]
        public bool? EstEntrepriseRelevantDGE { get; set; }

        [DataMember(Name = "D")]
        public string CodeCDI { get; set; }

        [DataMember(Name = "E")]
        public string CodeServiceImpots { get; set; }

        [DataMember(Name = "F")]
        public DateTime? DatePassageReel { get; set; }

        /// <summary>
        /// Non-nullable, so a missing value reads as false.
        /// </summary>
        [DataMember(Name = "G")]
        public bool EstSoumisIS { get; set; }

        [DataMember(Name = "H")]
        public string Cle { get; set; }

        [Key]
        [DataMember(Name = "I")]
        public string NumeroDeDossier { get; set; }

        [DataMember(Name = "J")]
        public string SIE { get; set; }

        /// <summary>
        /// The active flag is stored separately from the IntegrationFiscale object below; either
        /// may be set without the other.
        /// </summary>
        [DataMember(Name = "K")]
        public bool? EstIntegrationFiscaleActive { get; set; }

        [DataMember(Name = "L")]
        public IntegrationFiscale IntegrationFiscale { get; set; }
    }

    /// <summary>
    /// Every member is nullable, so each one can be left unknown.
    /// </summary>
    [DataContract]
    public class EntrepriseDescriptionInfosJuridiques
    {
        [DataMember(Name = "A")]
        public int? DureeVie { get; set; }

        [DataMember(Name = "B")]
        public DateTime? DateDebutActivite { get; set; }

        [DataMember(Name = "C")]
        public DateTime? DateOuvertureProcedure { get; set; }

        [DataMember(Name = "D")]
        public NatureProcedure? NatureProcedure { get; set; }

        [DataMember(Name = "E")]
        public bool? EstPartsSocialesDemembrees { get; set; }

        [DataMember(Name = "F")]
        public DateTime? DateFinActivite { get; set; }

        [DataMember(Name = "G")]
        public DateTime? DateCession { get; set; }
    }

    /// <summary>
    /// Holds a single non-nullable flag, which reads as false when missing.
    /// </summary>
    [DataContract]
    public class EntrepriseDescriptionInfosSociales
    {
        [DataMember(Name = "A")]
        public bool EstTenuSurIsapaye { get; set; }
    }

}

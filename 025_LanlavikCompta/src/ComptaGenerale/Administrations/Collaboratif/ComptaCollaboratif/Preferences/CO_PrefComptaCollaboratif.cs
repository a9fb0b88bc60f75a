/*
 * Holds one set of collaborative accounting preferences as a data contract with no logic of its
 * own. Every public property is marked DataMember, so DataContractSerializer writes and reads all
 * of them. Properties come in pairs. First is a value, which is nullable for bool, int, decimal
 * and enum types and a plain string otherwise. It is tagged with
 * ParametrageComptaCollaboratifPrefAttribute naming its TypeParametrageComptaCollaboratif member.
 * Next comes a bool of the same stem wrapped as Est…Obligatoire, which has no attribute. The class
 * does not link a flag to its value, so any rule tying them together is outside this type.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    using System;
    using System.Runtime.Serialization;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;

    /// <summary>
    /// Only members marked DataMember are serialized, so a new property without it is silently left
    /// out. Each member is serialized under its property name, so renaming a property changes the
    /// data it reads and writes unless DataMember is given an explicit Name. With no Order set,
    /// members are written in alphabetical order, so moving declarations around has no effect on
    /// the output.
    /// </summary>
    [DataContract]
    public class CO_PrefComptaCollaboratif
    {
        /// <summary>
        /// The value is bool? so that null can mean nothing is stored, which is different from
        /// false. A null nullable is written as a nil element rather than being left out. The
        /// attribute pairs this property with
        /// TypeParametrageComptaCollaboratif.AfficherNumeroCompte, so the link comes from that
        /// value and not from the property name.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AfficherNumeroCompte)]
        public bool? AfficherNumeroCompte { get; set; }

        /// <summary>
        /// The flags are plain bool, so a new instance, or one read from data without this member,
        /// holds false. Nothing here stops a flag being true while its paired value is null.
        /// </summary>
        [DataMember]
        public bool EstAfficherNumeroCompteObligatoire { get; set; }

        /// <summary>
        /// This pair follows the same pattern, a bool? value with its flag on the next member. A
        /// null value can sit alongside a flag that is true or false.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.InverserMontantDebitCredit)]
        public bool? InverserMontantDebitCredit { get; set; }

        [DataMember]
        public bool EstInverserMontantDebitCreditObligatoire { get; set; }

        /// <summary>
        /// AfficherNumeroPiece and AfficherDateFacture below are independent bool? pairs. Setting
        /// one never changes the other.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AfficherNumeroPiece)]
        public bool? AfficherNumeroPiece { get; set; }

        [DataMember]
        public bool EstAfficherNumeroPieceObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AfficherDateFacture)]
        public bool? AfficherDateFacture { get; set; }

        [DataMember]
        public bool EstAfficherDateFactureObligatoire { get; set; }

        /// <summary>
        /// Despite the Id suffix, the type is the nullable enum TypeModeDeQualification and not a
        /// number. Null here means no mode is stored, which is distinct from the enum's zero
        /// member.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.ModeQualificationId)]
        public TypeModeDeQualification? ModeQualificationId { get; set; }

        /// <summary>
        /// This flag belongs to ModeQualificationId. Like every Obligatoire flag, it is a plain
        /// bool with no attribute and defaults to false.
        /// </summary>
        [DataMember]
        public bool EstModeQualificationIdObligatoire { get; set; }

        /// <summary>
        /// This is a nullable int, so null means unset and 0 is a stored value. The class applies
        /// no range, so a negative number passes through unchanged.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.NbMaxLigneConsultationBalance)]
        public int? NbMaxLigneConsultationBalance { get; set; }

        [DataMember]
        public bool EstNbMaxLigneConsultationBalanceObligatoire { get; set; }

        /// <summary>
        /// This pair mirrors the balance row limit above but for the GL consultation. It stores its
        /// own int? and flag, with no link between the two limits.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.NbMaxLigneConsultationGL)]
        public int? NbMaxLigneConsultationGL { get; set; }

        [DataMember]
        public bool EstNbMaxLigneConsultationGLObligatoire { get; set; }

        /// <summary>
        /// AutoriserVenteCredit and DetaillerCredits below are separate bool? settings. Neither is
        /// derived from the other inside this class.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AutoriserVenteCredit)]
        public bool? AutoriserVenteCredit { get; set; }

        [DataMember]
        public bool EstAutoriserVenteCreditObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.DetaillerCredits)]
        public bool? DetaillerCredits { get; set; }

        [DataMember]
        public bool EstDetaillerCreditsObligatoire { get; set; }

        /// <summary>
        /// A string value needs no Nullable wrapper because string can already be null. Null and an
        /// empty string are two distinct stored states here. No format check is made on the account
        /// code.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CompteEcartMoins)]
        public string CompteEcartMoins { get; set; }

        [DataMember]
        public bool EstCompteEcartMoinsObligatoire { get; set; }

        /// <summary>
        /// CompteEcartPlus is the counterpart of CompteEcartMoins above. It has its own string and
        /// flag, and neither field is compared with the other.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CompteEcartPlus)]
        public string CompteEcartPlus { get; set; }

        [DataMember]
        public bool EstCompteEcartPlusObligatoire { get; set; }

        /// <summary>
        /// CompteCredit is a free string, with the same null and empty distinction as the other
        /// account strings.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CompteCredit)]
        public string CompteCredit { get; set; }

        [DataMember]
        public bool EstCompteCreditObligatoire { get; set; }

        /// <summary>
        /// The enum member is GererAvancesCredit while the property is GererAvanceCredit. Matching
        /// by name would not pair them; the attribute value is what pairs them.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.GererAvancesCredit)]
        public bool? GererAvanceCredit { get; set; }

        [DataMember]
        public bool EstGererAvanceCreditObligatoire { get; set; }


        /// <summary>
        /// AfficherCompteClientCredit and GererStatistiquesClient below are further independent
        /// bool? settings with their own flags.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AfficherCompteClientCredit)]
        public bool? AfficherCompteClientCredit { get; set; }

        [DataMember]
        public bool EstAfficherCompteClientCreditObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.GererStatistiquesClient)]
        public bool? GererStatistiquesClient { get; set; }

        [DataMember]
        public bool EstGererStatistiquesClientObligatoire { get; set; }

        /// <summary>
        /// The property has the same name as its enum type, TypeControleCaisse. In the
        /// declaration's type position the name resolves to the enum, and in member access it
        /// resolves to the property, by the C# rule for a member named after its type. The
        /// attribute argument is qualified with TypeParametrageComptaCollaboratif, so it is not
        /// ambiguous.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.TypeControleCaisse)]
        public TypeControleCaisse? TypeControleCaisse { get; set; }

        [DataMember]
        public bool EstTypeControleCaisseObligatoire { get; set; }

        /// <summary>
        /// This is a nullable enum of type ModeUtilisation, so null means no mode is stored. As
        /// with ModeQualificationId, the Id suffix does not make it a number.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.ModeUtilisationId)]
        public ModeUtilisation? ModeUtilisationId { get; set; }

        [DataMember]
        public bool EstModeUtilisationIdObligatoire { get; set; }

        /// <summary>
        /// AfficherNumeroFacture is a separate setting from AfficherNumeroPiece above, although
        /// both are bool? display choices.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AfficherNumeroFacture)]
        public bool? AfficherNumeroFacture { get; set; }

        [DataMember]
        public bool EstAfficherNumeroFactureObligatoire { get; set; }

        /// <summary>
        /// The value is a nullable TypeMontantUtilise, so null is distinct from the enum's zero
        /// member.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MontantCalculGraphique)]
        public TypeMontantUtilise? MontantCalculGraphique { get; set; }

        [DataMember]
        public bool EstMontantCalculGraphiqueObligatoire { get; set; }

        /// <summary>
        /// CodeJnlVente is a journal code stored as a plain string. The class does not check it
        /// against any list of journals.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlVente)]
        public string CodeJnlVente { get; set; }

        /// <summary>
        /// This is the flag for CodeJnlVente. It is the last pair before the Encaissement group.
        /// </summary>
        [DataMember]
        public bool EstCodeJnlVenteObligatoire { get; set; }

        #region Encaissement

        /// <summary>
        /// This is the first member of the Encaissement group. The region only groups declarations
        /// and has no effect on serialization or on member order.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AutoriserEcritureBanque)]
        public bool? AutoriserEcritureBanque { get; set; }

        [DataMember]
        public bool EstAutoriserEcritureBanqueObligatoire { get; set; }

        /// <summary>
        /// CodeJnlCommun is followed by one journal code for each of CB, Cheque, Virement,
        /// Prelevement, Especes and Autre. Each is stored independently, and nothing here falls
        /// back to the common code when one of them is null.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlCommun)]
        public string CodeJnlCommun { get; set; }

        [DataMember]
        public bool EstCodeJnlCommunObligatoire { get; set; }

        /// <summary>
        /// This journal code and the five after it follow the same order of means as the Cpt
        /// accounts further down.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlCB)]
        public string CodeJnlCB { get; set; }

        [DataMember]
        public bool EstCodeJnlCBObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlCheque)]
        public string CodeJnlCheque { get; set; }

        [DataMember]
        public bool EstCodeJnlChequeObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlVirement)]
        public string CodeJnlVirement { get; set; }

        [DataMember]
        public bool EstCodeJnlVirementObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlPrelevement)]
        public string CodeJnlPrelevement { get; set; }

        [DataMember]
        public bool EstCodeJnlPrelevementObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlEspeces)]
        public string CodeJnlEspeces { get; set; }

        [DataMember]
        public bool EstCodeJnlEspecesObligatoire { get; set; }

        /// <summary>
        /// CodeJnlAutre closes the list of journal codes by means. The account list later in the
        /// group ends with CptAutre in the same way.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CodeJnlAutre)]
        public string CodeJnlAutre { get; set; }

        [DataMember]
        public bool EstCodeJnlAutreObligatoire { get; set; }

        /// <summary>
        /// The Marchandises block repeats one shape for the suffixes 20, 10, 85, 55, 21 and 0, in
        /// that order. Each suffix has a Cpt string and a Code string, and each of those has its
        /// own flag, which gives 24 members.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA20)]
        public string MarchandisesCptTVA20 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA20Obligatoire { get; set; }

        /// <summary>
        /// Cpt and Code for the same suffix are separate members with separate flags. Setting one
        /// does not set the other.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA20)]
        public string MarchandisesCodeTVA20 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA20Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA10)]
        public string MarchandisesCptTVA10 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA10Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA10)]
        public string MarchandisesCodeTVA10 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA10Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA85)]
        public string MarchandisesCptTVA85 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA85Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA85)]
        public string MarchandisesCodeTVA85 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA85Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA55)]
        public string MarchandisesCptTVA55 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA55Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA55)]
        public string MarchandisesCodeTVA55 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA55Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA21)]
        public string MarchandisesCptTVA21 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA21Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA21)]
        public string MarchandisesCodeTVA21 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA21Obligatoire { get; set; }

        /// <summary>
        /// The suffix 0 is the last Marchandises rate. Its members behave like the others, so an
        /// empty string and null stay distinct.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCptTVA0)]
        public string MarchandisesCptTVA0 { get; set; }

        [DataMember]
        public bool EstMarchandisesCptTVA0Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.MarchandisesCodeTVA0)]
        public string MarchandisesCodeTVA0 { get; set; }

        [DataMember]
        public bool EstMarchandisesCodeTVA0Obligatoire { get; set; }

        /// <summary>
        /// The Prestations block has exactly the same suffixes and layout as the Marchandises
        /// block. A change to one block usually has to be made in the other as well, or the two
        /// will no longer line up.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA20)]
        public string PrestationsCptTVA20 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA20Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA20)]
        public string PrestationsCodeTVA20 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA20Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA10)]
        public string PrestationsCptTVA10 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA10Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA10)]
        public string PrestationsCodeTVA10 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA10Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA85)]
        public string PrestationsCptTVA85 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA85Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA85)]
        public string PrestationsCodeTVA85 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA85Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA55)]
        public string PrestationsCptTVA55 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA55Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA55)]
        public string PrestationsCodeTVA55 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA55Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA21)]
        public string PrestationsCptTVA21 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA21Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA21)]
        public string PrestationsCodeTVA21 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA21Obligatoire { get; set; }

        /// <summary>
        /// PrestationsCptTVA0 and PrestationsCodeTVA0 close the Prestations rate block.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCptTVA0)]
        public string PrestationsCptTVA0 { get; set; }

        [DataMember]
        public bool EstPrestationsCptTVA0Obligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.PrestationsCodeTVA0)]
        public string PrestationsCodeTVA0 { get; set; }

        [DataMember]
        public bool EstPrestationsCodeTVA0Obligatoire { get; set; }

        /// <summary>
        /// CptAuxiliaire is a single string and is independent of the per-rate accounts above.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptAuxiliaire)]
        public string CptAuxiliaire { get; set; }

        [DataMember]
        public bool EstCptAuxiliaireObligatoire { get; set; }

        /// <summary>
        /// Incrementer is a bool? setting, so null, false and true are three distinct stored
        /// states.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.Incrementer)]
        public bool? Incrementer { get; set; }

        [DataMember]
        public bool EstIncrementerObligatoire { get; set; }

        /// <summary>
        /// CptAcompte and the two CptVentes strings after it are separate account settings, each
        /// with its own flag.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptAcompte)]
        public string CptAcompte { get; set; }

        [DataMember]
        public bool EstCptAcompteObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptVentesMarchandises)]
        public string CptVentesMarchandises { get; set; }

        [DataMember]
        public bool EstCptVentesMarchandisesObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptVentesPrestations)]
        public string CptVentesPrestations { get; set; }

        [DataMember]
        public bool EstCptVentesPrestationsObligatoire { get; set; }

        /// <summary>
        /// Int32? is the same type as int?. Because it is a raw number and not an enum, no named
        /// values restrict what can be stored.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.TypeCpt)]
        public Int32? TypeCpt { get; set; }

        [DataMember]
        public bool EstTypeCptObligatoire { get; set; }

        /// <summary>
        /// CptComptable is a plain string with its own flag and no format check.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptComptable)]
        public string CptComptable { get; set; }

        [DataMember]
        public bool EstCptComptableObligatoire { get; set; }

        /// <summary>
        /// These account strings cover CB, Cheque, Virement, Prelevement, Especes and Autre, in the
        /// same order as the CodeJnl members above. No member ties each account to its journal
        /// code.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptCB)]
        public string CptCB { get; set; }

        [DataMember]
        public bool EstCptCBObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptCheque)]
        public string CptCheque { get; set; }

        [DataMember]
        public bool EstCptChequeObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptVirement)]
        public string CptVirement { get; set; }

        [DataMember]
        public bool EstCptVirementObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptPrelevement)]
        public string CptPrelevement { get; set; }

        [DataMember]
        public bool EstCptPrelevementObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptEspeces)]
        public string CptEspeces { get; set; }

        [DataMember]
        public bool EstCptEspecesObligatoire { get; set; }

        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.CptAutre)]
        public string CptAutre { get; set; }

        [DataMember]
        public bool EstCptAutreObligatoire { get; set; }

        /// <summary>
        /// GererFondCaisse, ValeurFondCaisse and BloquerFondCaisse form a small group. Each has its
        /// own value and flag, and none is checked against the others.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.GererFondCaisse)]
        public bool? GererFondCaisse { get; set; }

        [DataMember]
        public bool EstGererFondCaisseObligatoire { get; set; }

        /// <summary>
        /// decimal stores amounts in base 10, so a value such as 150.10 is kept exactly. Null means
        /// unset while 0 is a real stored amount, and no sign check is applied.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.ValeurFondCaisse)]
        public decimal? ValeurFondCaisse { get; set; }

        [DataMember]
        public bool EstValeurFondCaisseObligatoire { get; set; }

        /// <summary>
        /// BloquerFondCaisse is the last member of the Encaissement group.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.BloquerFondCaisse)]
        public bool? BloquerFondCaisse { get; set; }

        [DataMember]
        public bool EstBloquerFondCaisseObligatoire { get; set; }

        #endregion
        
        #region Interfaces

        /// <summary>
        /// This is the only member of the Interfaces group. Like every other setting, it is a
        /// nullable value with an attribute, followed by a plain bool flag.
        /// </summary>
        [DataMember]
        [ParametrageComptaCollaboratifPrefAttribute(EnumIdentifiant = TypeParametrageComptaCollaboratif.AutoriserAjoutInterfaceAuDossier)]
        public bool? AutoriserAjoutInterfaceAuDossier { get; set; }

        /// <summary>
        /// This is the final Obligatoire flag. It defaults to false when it is missing from the
        /// serialized data.
        /// </summary>
        [DataMember]
        public bool EstAutoriserAjoutInterfaceAuDossierObligatoire { get; set; }
        
        #endregion
    }
}

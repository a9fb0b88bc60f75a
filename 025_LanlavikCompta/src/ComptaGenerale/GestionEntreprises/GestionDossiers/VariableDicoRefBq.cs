namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Liste des variables du dico REFBQ à récupèrer en retour du service EREPONIM.
    /// </summary>
    public enum VariableDicoRefBq
    {
        /// <summary>
        /// Adresse de la banque.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "ADR1")]
        Adresse1,

        /// <summary>
        /// Complèmement d'adresse
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "ADR2")]
        Adresse2,

        /// <summary>
        /// 3ème ligne d'adresse.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "ADR3")]
        Adresse3,

        /// <summary>
        /// Code bic.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CBIC")]
        CodeBic,

        /// <summary>
        /// Code établissement.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CETBS")]
        CodeEtabl,

        /// <summary>
        /// Code guichet.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CGUICH")]
        CodeGuichet,

        /// <summary>
        /// Code postal.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CP")]
        CodePostal,

        /// <summary>
        /// Code pays ISO 3166.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "CPAYS")]
        CodePays,

        /// <summary>
        /// Domiciliation bancaire.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "DESBQ")]
        Domiciliation,

        /// <summary>
        /// Iban.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "IBAN")]
        Iban,

        /// <summary>
        /// Clé Iban.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "IBANC")]
        CleIban,

        /// <summary>
        /// Journal de règlement.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "JLRGLFRS")]
        JournalRegl,

        /// <summary>
        /// Libellé du compte bancaire.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "LIBCPTBQ")]
        LibelleCpt,

        /// <summary>
        /// Titulaire du compte.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "NOMTITUL")]
        Tiulaire,

        /// <summary>
        /// Numéro de compte bancaire.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "NUMBQ")]
        NumCptBancaire,

        /// <summary>
        /// Clé du numéro de compte bancaire.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "NUMBQC")]
        CleCptBancaire,

        /// <summary>
        /// Compte comptable.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "NUMCPT")]
        NumCptComptable,

        /// <summary>
        /// Numéro d'emetteur.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "NUMEMET")]
        NumEmetteur,

        /// <summary>
        /// Référence de la facture.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "REFPAIE")]
        RefPaiement,

        /// <summary>
        /// Ville de la banque.
        /// </summary>
        [EnumValueDescription(EnumValueDescriptionAttribute.NomMethodeRessource, "VILLE")]
        Ville,
    }
}

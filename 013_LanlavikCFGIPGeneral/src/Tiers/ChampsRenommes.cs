/*
 * Holds a fixed set of string values, each exposed as a get-only static property that returns the
 * same literal on every read. The values are grouped by company, natural person, bare identifiers,
 * head-office and correspondence addresses, partner fields, image streams and establishment
 * addresses. The first ten are handed, with the open data reader, to
 * TiersCarnetAdresses.FromDataRecord when AssociationEntrepriseDalSql.LireListeAssocie builds its
 * address-book list. The class keeps no state, so these values change only by editing the literals
 * below.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Because the class is static and its members are expression-bodied properties rather than
    /// const fields, it cannot be instantiated. Its members also cannot appear where the language
    /// requires a compile-time constant, such as attribute arguments or switch case labels.
    /// </summary>
    internal static class ChampsRenommes
    {
        /// <summary>
        /// These ten are passed to FromDataRecord in this order, company group first and then the
        /// natural-person group. The call passes them positionally, so reordering the arguments
        /// there changes which string reaches which parameter, while reordering the declarations
        /// here has no effect.
        /// </summary>
        public static string Entreprise_Titre => "Entretreprise_Titre";
        public static string Entreprise_Nom => "Entretreprise_Nom";
        public static string Entreprise_Prenom => "Entreprise_Prenom";
        public static string Entreprise_CodePostal => "Entreprise_CodePostal";
        public static string Entreprise_Ville => "Entreprise_Ville";
        /// <summary>
        /// Only the first two natural-person values use the PersonnePhysique_ prefix, and the last
        /// three return Personne_ instead. Code that matches these values must use the returned
        /// string, not the property name.
        /// </summary>
        public static string PersonnePhysique_Titre => "PersonnePhysique_Titre";
        public static string PersonnePhysique_Nom => "PersonnePhysique_Nom";
        public static string PersonnePhysique_Prenom => "Personne_Prenom";
        public static string PersonnePhysique_CodePostal => "Personne_CodePostal";
        public static string PersonnePhysique_Ville => "Personne_Ville";
        
        /// <summary>
        /// Unlike the groups around them, these three carry no prefix, and each returns exactly its
        /// own property name.
        /// </summary>
        public static string AdresseId => "AdresseId";
        public static string CoordonneesId => "CoordonneesId";

        public static string EtablissementId => "EtablissementId";

        /// <summary>
        /// The head-office address group has thirteen entries. The correspondence group below lists
        /// the same thirteen suffixes in the same order and differs only in the SiegeSocial or
        /// Correspondance segment, so a suffix added here needs its counterpart there to keep the
        /// two aligned.
        /// </summary>
        public static string Entreprise_Adresse_SiegeSocial_BoitePostal => "Entreprise_Adresse_SiegeSocial_BoitePostal";
        public static string Entreprise_Adresse_SiegeSocial_Cedex => "Entreprise_Adresse_SiegeSocial_Cedex";
        public static string Entreprise_Adresse_SiegeSocial_CodeInseeCommune => "Entreprise_Adresse_SiegeSocial_CodeInseeCommune";
        public static string Entreprise_Adresse_SiegeSocial_CodePostal => "Entreprise_Adresse_SiegeSocial_CodePostal";
        public static string Entreprise_Adresse_SiegeSocial_CodePostalBureauDistrib => "Entreprise_Adresse_SiegeSocial_CodePostalBureauDistrib";
        public static string Entreprise_Adresse_SiegeSocial_Compement => "Entreprise_Adresse_SiegeSocial_Compement";
        public static string Entreprise_Adresse_SiegeSocial_DepartementId => "Entreprise_Adresse_SiegeSocial_DepartementId";
        public static string Entreprise_Adresse_SiegeSocial_Id => "Entreprise_Adresse_SiegeSocial_Id";
        public static string Entreprise_Adresse_SiegeSocial_Adresse => "Entreprise_Adresse_SiegeSocial_Adresse";
        public static string Entreprise_Adresse_SiegeSocial_CountryId => "Entreprise_Adresse_SiegeSocial_CountryId";
        public static string Entreprise_Adresse_SiegeSocial_Province => "Entreprise_Adresse_SiegeSocial_Province";        
        public static string Entreprise_Adresse_SiegeSocial_Commune => "Entreprise_Adresse_SiegeSocial_Commune";
        public static string Entreprise_Adresse_SiegeSocial_CommuneBureauDistrib => "Entreprise_Adresse_SiegeSocial_CommuneBureauDistrib";


        /// <summary>
        /// Each value here is the head-office value with SiegeSocial replaced by Correspondance.
        /// For example, Entreprise_Adresse_SiegeSocial_Cedex becomes
        /// Entreprise_Adresse_Correspondance_Cedex.
        /// </summary>
        public static string Entreprise_Adresse_Correspondance_BoitePostal => "Entreprise_Adresse_Correspondance_BoitePostal";
        public static string Entreprise_Adresse_Correspondance_Cedex => "Entreprise_Adresse_Correspondance_Cedex";
        public static string Entreprise_Adresse_Correspondance_CodeInseeCommune => "Entreprise_Adresse_Correspondance_CodeInseeCommune";
        public static string Entreprise_Adresse_Correspondance_CodePostal => "Entreprise_Adresse_Correspondance_CodePostal";
        public static string Entreprise_Adresse_Correspondance_CodePostalBureauDistrib => "Entreprise_Adresse_Correspondance_CodePostalBureauDistrib";
        public static string Entreprise_Adresse_Correspondance_Compement => "Entreprise_Adresse_Correspondance_Compement";
        public static string Entreprise_Adresse_Correspondance_DepartementId => "Entreprise_Adresse_Correspondance_DepartementId";
        public static string Entreprise_Adresse_Correspondance_Id => "Entreprise_Adresse_Correspondance_Id";
        public static string Entreprise_Adresse_Correspondance_Adresse => "Entreprise_Adresse_Correspondance_Adresse";
        public static string Entreprise_Adresse_Correspondance_CountryId => "Entreprise_Adresse_Correspondance_CountryId";
        public static string Entreprise_Adresse_Correspondance_Province => "Entreprise_Adresse_Correspondance_Province";
        public static string Entreprise_Adresse_Correspondance_Commune => "Entreprise_Adresse_Correspondance_Commune";
        public static string Entreprise_Adresse_Correspondance_CommuneBureauDistrib => "Entreprise_Adresse_Correspondance_CommuneBureauDistrib";

        /// <summary>
        /// The two NumeroAgrement entries differ only by their EDI or OGA segment. The two
        /// Profession entries are distinct strings, so a value keyed on one is not found under the
        /// other.
        /// </summary>
        public static string Partenaire_EDI_NumeroAgrement => "Partenaire_EDI_NumeroAgrement";
        public static string Partenaire_OGA_NumeroAgrement => "Partenaire_OGA_NumeroAgrement";
        public static string Partenaire_Profession => "Partenaire_Profession";
        public static string Partenaire_Tiers_CEC_Profession => "Partenaire_Tiers_CEC_Profession";

        /// <summary>
        /// Six image-stream names. The numbered images run from Image1 to Image3, starting at one
        /// and not zero.
        /// </summary>
        public static string Flux_Logo => "Flux_Logo";
        public static string Flux_VisuelEntreprise => "Flux_VisuelEntreprise";
        public static string Flux_Filigrane => "Flux_Filigrane";
        public static string Flux_Image1 => "Flux_Image1";
        public static string Flux_Image2 => "Flux_Image2";
        public static string Flux_Image3 => "Flux_Image3";

        /// <summary>
        /// The establishment address groups spell the post-box and complement suffixes BoitePostale
        /// and Complement, while the company groups use BoitePostal and Compement. A name here
        /// therefore cannot be produced by only swapping the prefix of a company one.
        /// </summary>
        public static string Etablissement_Adresse_BoitePostale => "Etablissement_Adresse_BoitePostale";
        public static string Etablissement_Adresse_Cedex => "Etablissement_Adresse_Cedex";
        public static string Etablissement_Adresse_CodeInseeCommune => "Etablissement_Adresse_CodeInseeCommune";
        public static string Etablissement_Adresse_CodePostal => "Etablissement_Adresse_CodePostal";
        public static string Etablissement_Adresse_CodePostalBureauDistrib => "Etablissement_Adresse_CodePostalBureauDistrib";
        public static string Etablissement_Adresse_Complement => "Etablissement_Adresse_Complement";
        public static string Etablissement_Adresse_DepartementId => "Etablissement_Adresse_DepartementId";
        public static string Etablissement_Adresse_Id => "Etablissement_Adresse_Id";
        public static string Etablissement_Adresse_Adresse => "Etablissement_Adresse_Adresse";
        public static string Etablissement_Adresse_CountryId => "Etablissement_Adresse_CountryId";
        public static string Etablissement_Adresse_Province => "Etablissement_Adresse_Province";
        public static string Etablissement_Adresse_Commune => "Etablissement_Adresse_Commune";
        public static string Etablissement_Adresse_CommuneBureauDistrib => "Etablissement_Adresse_CommuneBureauDistrib";


        /// <summary>
        /// These are the same thirteen suffixes, in the same order, as the establishment group
        /// above, with Correspondance inserted after Adresse. For example,
        /// Etablissement_Adresse_Cedex becomes Etablissement_Adresse_Correspondance_Cedex.
        /// </summary>
        public static string Etablissement_Adresse_Correspondance_BoitePostale => "Etablissement_Adresse_Correspondance_BoitePostale";
        public static string Etablissement_Adresse_Correspondance_Cedex => "Etablissement_Adresse_Correspondance_Cedex";
        public static string Etablissement_Adresse_Correspondance_CodeInseeCommune => "Etablissement_Adresse_Correspondance_CodeInseeCommune";
        public static string Etablissement_Adresse_Correspondance_CodePostal => "Etablissement_Adresse_Correspondance_CodePostal";
        public static string Etablissement_Adresse_Correspondance_CodePostalBureauDistrib => "Etablissement_Adresse_Correspondance_CodePostalBureauDistrib";
        public static string Etablissement_Adresse_Correspondance_Complement => "Etablissement_Adresse_Correspondance_Complement";
        public static string Etablissement_Adresse_Correspondance_DepartementId => "Etablissement_Adresse_Correspondance_DepartementId";
        public static string Etablissement_Adresse_Correspondance_Id => "Etablissement_Adresse_Correspondance_Id";
        public static string Etablissement_Adresse_Correspondance_Adresse => "Etablissement_Adresse_Correspondance_Adresse";
        public static string Etablissement_Adresse_Correspondance_CountryId => "Etablissement_Adresse_Correspondance_CountryId";
        public static string Etablissement_Adresse_Correspondance_Province => "Etablissement_Adresse_Correspondance_Province";
        public static string Etablissement_Adresse_Correspondance_Commune => "Etablissement_Adresse_Correspondance_Commune";
        public static string Etablissement_Adresse_Correspondance_CommuneBureauDistrib => "Etablissement_Adresse_Correspondance_CommuneBureauDistrib";
    }
}

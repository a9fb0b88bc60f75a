/*
 * Holds name strings as compile-time constants, grouped into one static class per table. The
 * Parametres classes hold names in "@Name" form. The Champs classes hold the same names without
 * the "@". PrefixesAdresseEntreprise and TablesRenommees hold bare names that carry no "@". Every
 * class except ParametresTableTiersExport, PrefixesAdresseEntreprise and TablesRenommees has a
 * DomaineId entry. The classes hold no state and need no call order, so any code in the assembly
 * can read them at any time.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;

namespace Lanlavik.CFGIP.General.Tiers {
    internal static class ParametresTableAdresseSiegeSocial {
        public const string Id = "@SiegeSocialId";
        public const string CountryId = "@SiegeSocialCountryId";
        public const string DomaineId = "@SiegeSocialDomaineId";
        public const string Adresse = "@SiegeSocialAdresse";
        public const string Complement = "@SiegeSocialComplement";
        public const string CodePostal = "@SiegeSocialCodePostal";
        public const string Commune = "@SiegeSocialCommune";
        public const string CodeInseeCommune = "@SiegeSocialCodeInseeCommune";
        public const string DepartementId = "@SiegeSocialDepartementId";
        public const string Province = "@SiegeSocialProvince";
        public const string BoitePostale = "@SiegeSocialBoitePostale";
        public const string CodePostalBureauDistrib = "@SiegeSocialCodePostalBureauDistrib";
        public const string CommuneBureauDistrib = "@SiegeSocialCommuneBureauDistrib";
        public const string Cedex = "@SiegeSocialCedex";
    }

    internal static class ParametresTableCollaborateur {
        public const string PersonnePhysiqueTiersId = "@PersonnePhysiqueTiersId";
        public const string UtilisateurId = "@UtilisateurId";
        public const string Code = "@Code";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// Holds both the IBAN and BIC fields and the separate bank, branch, account number and key
    /// fields, each under its own name.
    /// </summary>
    internal static class ParametresTableCompteBancaire {
        public const string Id = "@Id";
        public const string TiersId = "@TiersId";
        public const string CountryId = "@CountryId";
        public const string Iban = "@Iban";
        public const string CodeBic = "@CodeBic";
        public const string CodeBanque = "@CodeBanque";
        public const string CodeGuichet = "@CodeGuichet";
        public const string Domiciliation = "@Domiciliation";
        public const string NumeroCompte = "@NumeroCompte";
        public const string CleRib = "@CleRib";
        public const string Titulaire = "@Titulaire";
        public const string Libelle = "@Libelle";
        public const string DateCloture = "@DateCloture";
        public const string NumeroContrat = "@NumeroContrat";
        public const string NormeSEPA = "@NormeSEPA";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// Holds one name per contact channel, plus Id and DomaineId.
    /// </summary>
    internal static class ParametresTableCoordonnees {
        public const string Id = "@Id";
        public const string TelephoneFixe = "@TelephoneFixe";
        public const string TelephonePortable = "@TelephonePortable";
        public const string TelephoneFax = "@TelephoneFax";
        public const string Email = "@Email";
        public const string SiteWeb = "@SiteWeb";
        public const string DomaineId = "@DomaineId";
    }

    internal static class ParametresTableDossier {
        public const string Code = "@Code";
        public const string DomaineId = "@DomaineId";
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
    }

    /// <summary>
    /// Pairs a folder's enterprise id with an application id under a DomaineId.
    /// </summary>
    internal static class ParametresTableDossierApplication {
        public const string DossierEntrepriseTiersId = "@DossierEntrepriseTiersId";
        public const string ApplicationId = "@ApplicationId";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// This is the largest class in the first namespace. DerniereDescriptionEntrepriseId and
    /// DerniereDescriptionADate are separate entries from
    /// ParametresTableEntrepriseDescription.EntrepriseTiersId and ADate, and their values differ.
    /// </summary>
    internal static class ParametresTableEntreprise {
        public const string TiersId = "@TiersId";
        public const string Code = "@Code";
        public const string Siren = "@Siren";
        public const string DomaineId = "@DomaineId";
        public const string DescriptionModifiee = "@DescriptionModifiee";
        public const string DescriptionDateModifiee = "@DescriptionDateModifiee";
        public const string CreationDate = "@CreationDate";
        public const string CessationDate = "@CessationDate";
        public const string NrTvaIntracommunautaire = "@NrTvaIntracommunautaire";
        public const string NrFiscal = "@NrFiscal";
        public const string NrNationalEmetteur = "@NrNationalEmetteur";
        public const string NrRCS = "@NrRCS";
        public const string DateInscriptionRCS = "@DateInscriptionRCS";
        public const string LieuInscriptionRCS = "@LieuInscriptionRCS";
        public const string NrRM = "@NrRM";
        public const string DateInscriptionRM = "@DateInscriptionRM";
        public const string LieuInscriptionRM = "@LieuInscriptionRM";
        public const string DerniereDescriptionEntrepriseId = "@DerniereDescriptionEntrepriseId";
        public const string DerniereDescriptionADate = "@DerniereDescriptionADate";
        public const string Ics = "@Ics";
    }

    internal static class ParametresTableEntrepriseDescription {
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string ADate = "@ADate";
        public const string RegimeFiscalId = "@RegimeFiscalId";
        public const string CategorieRevenuId = "@CategorieRevenuId";
        public const string CategorieJuridiqueCodeInsee = "@CategorieJuridiqueCodeInsee";
        public const string DomaineId = "@DomaineId";
        public const string SiegeSocialId = "@SiegeSocialId";
        public const string CodeNafId = "@CodeNafId";
        public const string Denomination = "@Denomination";
        public const string NomCommercial = "@NomCommercial";
        public const string LibelleActivite = "@LibelleActivite";
        public const string Commentaire = "@Commentaire";
        public const string NbPartsSociales = "@NbPartsSociales";
        public const string MontantCapital = "@MontantCapital";
        public const string CorrespondanceId = "@CorrespondanceId";
        public const string TitreId = "@TitreId";
        public const string CodeCpfId = "@CodeCpfId";
        public const string TypeEntreprise = "@TypeEntreprise";
        public const string Nom = "@Nom";
        public const string Prenom = "@Prenom";
    }

    /// <summary>
    /// Holds only three names: an enterprise id, a domain id and the content.
    /// </summary>
    internal static class ParametresTableMentionsLegales {
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string DomaineId = "@DomaineId";
        public const string Contenu = "@Contenu";
    }

    internal static class ParametresTablePersonnePhysique {
        public const string TiersId = "@TiersId";
        public const string Code = "@Code";
        public const string DateNaissance = "@DateNaissance";
        public const string DomaineId = "@DomaineId";
        public const string PaysNaissanceId = "@PaysNaissanceId";
        public const string DerniereDescriptionPersonnePhysiqueId = "@DerniereDescriptionPersonnePhysiqueId";
        public const string DerniereDescriptionADate = "@DerniereDescriptionADate";
        public const string Nir = "@Nir";
        public const string CleControleNir = "@CleControleNir";
        public const string Prenom = "@Prenom";
        public const string NomNaissance = "@NomNaissance";
        public const string CommuneNaissance = "@CommuneNaissance";
        public const string CodeInseeCommuneNaissance = "@CodeInseeCommuneNaissance";
        public const string DepartementNaissanceId = "@DepartementNaissanceId";
        public const string DepartementNaissance = "@DepartementNaissance";
        public const string Photo = "@Photo";
        public const string Sexe = "@Sexe";
        public const string EstDescriptionPersonneNulle = "@EstDescriptionPersonneNulle";
    }

    internal static class ParametresTablePersonnePhysiqueDescription {
        public const string PersonnePhysiqueTiersId = "@PersonnePhysiqueTiersId";
        public const string ADate = "@ADate";
        public const string PaysNationaliteId = "@PaysNationaliteId";
        public const string AdresseId = "@AdresseId";
        public const string TitreId = "@TitreId";
        public const string NomUsage = "@NomUsage";
        public const string EstAdresseNulle = "@EstAdresseNulle";
        public const string SituationFamiliale = "@SituationFamiliale";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// Holds thirteen names. Among them are a bank account id, an enterprise id, signature and
    /// authorization dates, and state and amendment fields.
    /// </summary>
    internal static class ParametresTableReferenceUniqueMandat {
        public const string Id = "@Id";
        public const string Numero = "@Numero";
        public const string CompteBancaireId = "@CompteBancaireId";
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string DateSignature = "@DateSignature";
        public const string DateDebutAutorisation = "@DateDebutAutorisation";
        public const string DateFinAutorisation = "@DateFinAutorisation";
        public const string DomaineId = "@DomaineId";
        public const string Etat = "@Etat";
        public const string Defaut = "@Defaut";
        public const string TypeAmendement = "@TypeAmendement";
        public const string IbanPrecedent = "@IbanPrecedent";
        public const string EtatAmendement = "@EtatAmendement";
    }

    internal static class ParametresTableRepartitionEtablissement {
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string EtablissementId = "@EtablissementId";
        public const string ADate = "@Date";
        public const string Principal = "@IsPrincipal";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// These three names are the only entries for the base tiers record: its id, its domain and the
    /// coordinates id.
    /// </summary>
    internal static class ParametresTableTiers {
        public const string Id = "@Id";
        public const string DomaineId = "@DomaineId";
        public const string CoordonneesId = "@CoordonneesId";
    }

    internal static class ParametresTableTiersExport {
        public const string Id = "@Id";
        public const string NrIdentification = "@NumeroIdentification";
        public const string AutreIdentifiant = "@AutreIdentifiant";
        public const string TypeIdentifiant = "@TypeIdentifiant";
    }

    /// <summary>
    /// The SiegeSocial value is the prefix on every name in ParametresTableAdresseSiegeSocial. No
    /// class here holds names built on "Correspondance".
    /// </summary>
    internal static class PrefixesAdresseEntreprise {
        public const string SiegeSocial = "SiegeSocial";
        public const string Correspondance = "Correspondance";
    }

    /// <summary>
    /// Bare table names with no "@". Apart from one constant, each member's name equals its value.
    /// </summary>
    internal static class TablesRenommees {
        public const string Table_Entreprise_Adresse = "Table_Entreprise_Adresse";
        public const string Table_PersonnePhysique_Adresse = "Table_PersonnePhysique_Adresse";

        /// <summary>
        /// The member name is Tabl_Logo_Logo, but its value is "Table_Logo_Logo". Code refers to
        /// the member by the spelling on the left.
        /// </summary>
        public const string Tabl_Logo_Logo = "Table_Logo_Logo";
        public const string Table_Logo_VisuelEntreprise = "Table_Logo_VisuelEntreprise";
        public const string Table_Logo_Filigrane = "Table_Logo_Filigrane";
        public const string Table_Logo_Image1 = "Table_Logo_Image1";
        public const string Table_Logo_Image2 = "Table_Logo_Image2";
        public const string Table_Logo_Image3 = "Table_Logo_Image3";
    }
}

namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs {
    /// <summary>
    /// The same field names as ChampsTableUtilisateurRoleEntreprise, plus RoleId. Adding or
    /// renaming a field in one class does not update the other.
    /// </summary>
    internal static class ChampsTableRoleUtilisateurRoleEntreprise {
        public const string EntrepriseTiersId = "EntrepriseTiersId";
        public const string UtilisateurId = "UtilisateurId";
        public const string RoleId = "RoleId";
        public const string DomaineId = "DomaineId";
    }

    internal static class ChampsTableUtilisateur {
        public const string Id = "Id";
        public const string DomaineId = "DomaineId";
        public const string Login = "Login";
        public const string Password = "Password";
        public const string Nom = "Nom";
        public const string Prenom = "Prenom";
        public const string Email = "Email";
    }

    /// <summary>
    /// These are the bare counterparts of ParametresTableUtilisateurApplication.
    /// </summary>
    internal static class ChampsTableUtilisateurApplication {
        public const string UtilisateurId = "UtilisateurId";
        public const string ApplicationId = "ApplicationId";
        public const string DomaineId = "DomaineId";
    }

    /// <summary>
    /// These are the bare counterparts of ParametresTableUtilisateurRole.
    /// </summary>
    internal static class ChampsTableUtilisateurRole {
        public const string UtilisateurId = "UtilisateurId";
        public const string RoleId = "RoleId";
        public const string DomaineId = "DomaineId";
    }

    /// <summary>
    /// Differs from ChampsTableRoleUtilisateurRoleEntreprise only by having no RoleId.
    /// </summary>
    internal static class ChampsTableUtilisateurRoleEntreprise {
        public const string EntrepriseTiersId = "EntrepriseTiersId";
        public const string UtilisateurId = "UtilisateurId";
        public const string DomaineId = "DomaineId";
    }

    /// <summary>
    /// The "@" forms of ChampsTableRoleUtilisateurRoleEntreprise, field for field.
    /// </summary>
    internal static class ParametresTableRoleUtilisateurRoleEntreprise {
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string UtilisateurId = "@UtilisateurId";
        public const string RoleId = "@RoleId";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// Mirrors ChampsTableUtilisateur one to one. When a field changes, both classes need the same
    /// edit to keep the bare and "@" forms in step.
    /// </summary>
    internal static class ParametresTableUtilisateur {
        public const string Id = "@Id";
        public const string DomaineId = "@DomaineId";
        public const string Login = "@Login";
        public const string Password = "@Password";
        public const string Nom = "@Nom";
        public const string Prenom = "@Prenom";
        public const string Email = "@Email";
    }

    /// <summary>
    /// The "@" forms of ChampsTableUtilisateurApplication.
    /// </summary>
    internal static class ParametresTableUtilisateurApplication {
        public const string UtilisateurId = "@UtilisateurId";
        public const string ApplicationId = "@ApplicationId";
        public const string DomaineId = "@DomaineId";
    }

    /// <summary>
    /// The "@" forms of ChampsTableUtilisateurRole.
    /// </summary>
    internal static class ParametresTableUtilisateurRole {
        public const string UtilisateurId = "@UtilisateurId";
        public const string RoleId = "@RoleId";
        public const string DomaineId = "@DomaineId";
    }

    internal static class ParametresTableUtilisateurRoleEntreprise {
        public const string EntrepriseTiersId = "@EntrepriseTiersId";
        public const string UtilisateurId = "@UtilisateurId";
        public const string DomaineId = "@DomaineId";
    }
}

/*
 * Converts a directory partner into the Entreprise and Etablissement objects that are stored, and
 * decides whether a convention's date window is active, either now or at a given reference date.
 * The two conversion methods only copy fields. They create a new Guid for an address or
 * coordinates id unless the caller passes an existing one, so passing the stored ids keeps them
 * stable across repeated conversions. partenaire, its Coordonnees and its Adresse are read without
 * null checks, so callers must supply them. The two date checks follow different rules, described
 * at each method.
 */
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using System;
namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Règles qui sont propres aux partenaires
    /// </summary>
    public static class PartenaireRules
    {

        /// <summary>
        /// Fonction qui transforme un partenaire CFGIP en une entreprise CFGIP qui peut être stockée
        /// </summary>
        /// <param name="partenaire">partenaire de l'annuaire</param>
        /// <param name="idAdresseCorrespondance">Id de l'adresse de correspondance</param>
        /// <param name="idAdresseSiegeSocial">Id de l'adresse du siège social</param>
        /// <returns>l'entreprise équivalente</returns>
        public static Entreprise ConvertitPartenaireCFGIPEnEntreprise(PartenaireCFGIP partenaire, Guid? idAdresseCorrespondance = null, Guid? idAdresseSiegeSocial = null)
        {
            // The entreprise and its Description share partenaire.Id, which links the description
            // to the entreprise. CreationDate is the local time of the conversion, not a value
            // taken from the partner.
            Entreprise entreprise = new Entreprise();
            entreprise.Id = partenaire.Id;
            entreprise.CreationDate = DateTime.Now;
            entreprise.Siren = partenaire.Siren;
            entreprise.Description = new EntrepriseDescription();
            entreprise.Description.EntrepriseId = partenaire.Id;
            entreprise.Description.DateDescription = partenaire.DateDescription;

            // The coordinates keep the partner's own coordinates id. Address ids come from the
            // method parameters instead.
            entreprise.Coordonnees = new Coordonnees();
            entreprise.Coordonnees.Id = partenaire.Coordonnees.Id;
            entreprise.Coordonnees.TelephoneFax = partenaire.Coordonnees.TelephoneFax;
            entreprise.Coordonnees.TelephoneFixe = partenaire.Coordonnees.TelephoneFixe;
            entreprise.Coordonnees.TelephonePortable = partenaire.Coordonnees.TelephonePortable;
            entreprise.Coordonnees.Email = partenaire.Coordonnees.Email;
            entreprise.Coordonnees.SiteWeb = partenaire.Coordonnees.SiteWeb;

            entreprise.Description.AdresseSiegeSocial = new Adresse();
            // A null or Guid.Empty idAdresseSiegeSocial yields a fresh Guid on every call. Any
            // other value is reused, so converting the same partner twice with the stored id gives
            // the same address id.
            if (GuidHelper.IsNullOrEmpty(idAdresseSiegeSocial))
            {
                entreprise.Description.AdresseSiegeSocial.Id = Guid.NewGuid();
            }
            else
            {
                entreprise.Description.AdresseSiegeSocial.Id = idAdresseSiegeSocial.Value;
            }
            entreprise.Description.AdresseSiegeSocial.BoitePostale = partenaire.Adresse.BoitePostale;
            entreprise.Description.AdresseSiegeSocial.Cedex = partenaire.Adresse.Cedex;
            entreprise.Description.AdresseSiegeSocial.CodeInseeCommune = partenaire.Adresse.CodeInseeCommune;
            entreprise.Description.AdresseSiegeSocial.CodePostal = partenaire.Adresse.CodePostal;
            entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib = partenaire.Adresse.CodePostalBureauDistrib;
            entreprise.Description.AdresseSiegeSocial.Commune = partenaire.Adresse.Commune;
            entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib = partenaire.Adresse.CommuneBureauDistrib;
            entreprise.Description.AdresseSiegeSocial.Complement = partenaire.Adresse.Complement;
            entreprise.Description.AdresseSiegeSocial.Departement = partenaire.Adresse.Departement;
            entreprise.Description.AdresseSiegeSocial.LibelleAdresse = partenaire.Adresse.LibelleAdresse;
            entreprise.Description.AdresseSiegeSocial.Pays = partenaire.Adresse.Pays;
            entreprise.Description.AdresseSiegeSocial.Province = partenaire.Adresse.Province;

            // The correspondence address is filled from the same partenaire.Adresse as the head
            // office address. The two addresses differ only by their Id, which is chosen by the
            // same null-or-empty rule.
            entreprise.Description.AdresseCorrespondance = new Adresse();
            if (GuidHelper.IsNullOrEmpty(idAdresseCorrespondance))
            {
                entreprise.Description.AdresseCorrespondance.Id = Guid.NewGuid();
            }
            else
            {
                entreprise.Description.AdresseCorrespondance.Id = idAdresseCorrespondance.Value;
            }
            entreprise.Description.AdresseCorrespondance.BoitePostale = partenaire.Adresse.BoitePostale;
            entreprise.Description.AdresseCorrespondance.Cedex = partenaire.Adresse.Cedex;
            entreprise.Description.AdresseCorrespondance.CodeInseeCommune = partenaire.Adresse.CodeInseeCommune;
            entreprise.Description.AdresseCorrespondance.CodePostal = partenaire.Adresse.CodePostal;
            entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib = partenaire.Adresse.CodePostalBureauDistrib;
            entreprise.Description.AdresseCorrespondance.Commune = partenaire.Adresse.Commune;
            entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib = partenaire.Adresse.CommuneBureauDistrib;
            entreprise.Description.AdresseCorrespondance.Complement = partenaire.Adresse.Complement;
            entreprise.Description.AdresseCorrespondance.Departement = partenaire.Adresse.Departement;
            entreprise.Description.AdresseCorrespondance.LibelleAdresse = partenaire.Adresse.LibelleAdresse;
            entreprise.Description.AdresseCorrespondance.Pays = partenaire.Adresse.Pays;

            entreprise.Description.AdresseCorrespondance.Province = partenaire.Adresse.Province;
            // FormeJuridique is stored as CategorieJuridique and TypeDenomination as
            // TypeEntreprise. Every other description field keeps its name.
            entreprise.Description.CategorieJuridique = partenaire.FormeJuridique;
            entreprise.Description.Denomination = partenaire.Denomination;
            entreprise.Description.EntrepriseId = partenaire.Id;
            entreprise.Description.Nom = partenaire.Nom;
            entreprise.Description.NomCommercial = partenaire.NomCommercial;
            entreprise.Description.Prenom = partenaire.Prenom;
            entreprise.Description.Titre = partenaire.Titre;
            entreprise.Description.TypeEntreprise = partenaire.TypeDenomination;
            return entreprise;
        }

        /// <summary>
        /// Fonction qui transforme un partenaire CFGIP en un établissement CFGIP qui peut être stocké
        /// </summary>
        /// <param name="partenaire">partenaire de l'annuaire</param>
        /// <param name="coordonneesEtablissementId">Id des cordonnées de l'établissement</param>
        /// <returns>l'établissement équivalents</returns>
        public static Etablissement ConvertitPartenaireCFGIPEnEtablissement(PartenaireCFGIP partenaire, Guid? coordonneesEtablissementId)
        {
            // The establishment takes its id from partenaire.EtablissementId and is tied to the
            // entreprise through EntrepriseTiersId = partenaire.Id. It is always flagged both as
            // principal and as head office.
            Etablissement etablissement = new Etablissement();
            etablissement.Id = partenaire.EtablissementId;
            etablissement.EntrepriseTiersId = partenaire.Id;
            etablissement.Nic = partenaire.NIC;
            etablissement.Principal = true;
            etablissement.EstSiegeSocial = true;
            etablissement.Coordonnees = new Coordonnees();
            // Only HasValue is tested here, unlike the address ids above. A Guid.Empty value that
            // is passed in is therefore kept, not replaced by a new Guid.
            if (!coordonneesEtablissementId.HasValue)
            {
                etablissement.Coordonnees.Id = Guid.NewGuid();
            }
            else
            {
                etablissement.Coordonnees.Id = coordonneesEtablissementId.Value;
            }
            etablissement.Coordonnees.TelephoneFax = partenaire.Coordonnees.TelephoneFax;
            etablissement.Coordonnees.TelephoneFixe = partenaire.Coordonnees.TelephoneFixe;
            etablissement.Coordonnees.TelephonePortable = partenaire.Coordonnees.TelephonePortable;
            etablissement.Coordonnees.Email = partenaire.Coordonnees.Email;
            etablissement.Coordonnees.SiteWeb = partenaire.Coordonnees.SiteWeb;

            return etablissement;
        }

        /// <summary>
        /// Vérifier si la convention est active à l'instant t
        /// </summary>
        /// <param name="dateDebut">date de debut de la convention</param>
        /// <param name="dateFin">date de fin de la convention</param>
        /// <returns>true or false</returns>
        public static bool ConventionActive(DateTime? dateDebut, DateTime? dateFin)
        {
            // Each bound is optional and a missing bound leaves that side open. With both null the
            // convention counts as active.
            if (dateDebut != null && dateFin != null)
            {
                if ((DateTime)dateDebut <= DateTime.Now)
                {
                    // The end date is inclusive through its last millisecond. If dateFin is
                    // midnight of day D, AddDays(1).AddMilliseconds(-1) gives 23:59:59.999 of D,
                    // so the convention is still active at any time on D. If dateFin carries a
                    // time of day, the shift starts from that time.
                    return ((DateTime)dateFin).AddDays(1).AddMilliseconds(-1) >= DateTime.Now;
                }
                return false;
            }
            else if (dateDebut != null)
            {
                // With only a start date, the convention is active from that instant onward, the
                // instant itself included.
                return (DateTime)dateDebut <= DateTime.Now;
            }
            else if (dateFin != null)
            {
                return ((DateTime)dateFin).AddDays(1).AddMilliseconds(-1) >= DateTime.Now;
            }
            return true;
        }

        /// <summary>
        /// Vérifier si la convention est active à la date de référence
        /// </summary>
        /// <param name="convention">convention</param>
        /// <param name="dateReference">date de référence</param>
        /// <returns>true or false</returns>
        public static bool EstConventionActivePourDateReference(Convention convention, DateTime dateReference)
        {
            // Unlike ConventionActive, a start date is required: with no DateDebut the result
            // stays false even if DateFin is set. Both comparisons are strict. A dateReference
            // equal to DateDebut is not active, while one equal to DateFin stays active. There is
            // no end-of-day extension, so a DateFin at midnight of day D ends activity right after
            // that midnight.
            bool result = false;
            if (convention.DateDebut.HasValue)
            {
                if (dateReference > convention.DateDebut.Value)
                {
                    result = true;
                }
                if (convention.DateFin.HasValue)
                {
                    // The end check runs only inside the start-date branch and only clears the
                    // flag. If dateReference is not after DateDebut, the result is already false
                    // whatever DateFin holds.
                    if (dateReference > convention.DateFin.Value)
                    {
                        result = false;
                    }
                }
            }
            return result;
        }
    }
}

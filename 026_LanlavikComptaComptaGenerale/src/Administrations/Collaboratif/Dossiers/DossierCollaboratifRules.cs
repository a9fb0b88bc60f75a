/*
 * Builds and queries the collaborative view of an accounting dossier.
 * ConvertirDossierEnDossierCollaboratif copies identifiers, parameters, company data and the
 * last-ordered cash-book reference link into a new DossierCollaboratif.
 * AlimenterListeCodeModuleActif then fills that object's active module codes from a
 * ClientCollaboratifV1. EstEnSaisieCollaboratif is independent of both: it fetches the dossier's
 * Entreprise through the supplied provider and reports whether the SaisieWeb module is active for
 * either Web or Mobile access.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using System.Linq;
using System;
using TypeAccesComptaCollaboratif = Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Dossiers
{
    /// <summary>
    /// Règles des dossiers collaboratifs
    /// </summary>
    public static class DossierCollaboratifRules
    {
        /// <summary>
        /// ConvertirDossierEnDossierCollaboratif
        /// </summary>
        /// <param name="dossier">dossier</param>
        /// <returns>dossierCollaboratif</returns>
        public static DossierCollaboratif ConvertirDossierEnDossierCollaboratif(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossier)
        {
            // dossier.DossierParam is read here and again below without a null test, so callers
            // must pass a dossier whose parameters are loaded.
            DossierCollaboratif dossierCollaboratif = new DossierCollaboratif()
            {
                Id = dossier.Id,
                Code = dossier.Code,
                LongueurCompte = dossier.DossierParam.LongueurCompte,
                ExerciceParDefautId = dossier.ExoDefaultSaisieId,
                ExerciceTravailId = dossier.ExoTravailCollaboratifId
            };

            // The company link is optional; when it is null, DateRevisionCollaboratif and
            // EntrepriseId keep their default values.
            if (dossier.DossierEntreprise != null)
            {
                dossierCollaboratif.DateRevisionCollaboratif = dossier.DossierEntreprise.DateRevisionCollaboratif;
                dossierCollaboratif.EntrepriseId = dossier.DossierEntreprise.EntrepriseId;
            }

            dossierCollaboratif.CodeRadicalFournisseur = dossier.DossierParam.CodeRadicalFournisseur;

            dossierCollaboratif.EstEtalon = dossier.EstEtalon;

            // Among links carrying the CaisseLivre role, the one with the highest Ordre wins. For
            // example, with such links at Ordre 1 and 3, the Ordre 3 link is used.
            // ListeLienDossierEtalon must not be null.
            Administrations.Etalons.LienDossierEtalon lienDossierEtalon = dossier.ListeLienDossierEtalon.Where(p => p.ListeRoleAssocies.Contains(RoleEtalon.CaisseLivre)).OrderByDescending(p => p.Ordre).FirstOrDefault();

            // With no CaisseLivre link, both cash reference ids stay at their defaults.
            if (lienDossierEtalon != null)
            {
                dossierCollaboratif.DomaineEtalonCaisseId = lienDossierEtalon.DomaineEtalonId;
                dossierCollaboratif.DossierEtalonCaisseId = lienDossierEtalon.DossierEtalonId;
            }

            return dossierCollaboratif;
        }

        /// <summary>
        /// Alimenter la liste des codes modules actifs à partir du clientCollaboratifV1
        /// </summary>
        /// <param name="dossierCollaboratif">Dossier collaboratif a completer</param>
        /// <param name="clientCollaboratifV1">clientCollaboratifV1</param>
        public static void AlimenterListeCodeModuleMobileActif(DossierCollaboratif dossierCollaboratif, ClientCollaboratifV1 clientCollaboratifV1)
        {
            // Replaces any existing list and keeps only modules that are active and have Web
            // access. For example, modules A (active, Web), B (inactive, Web) and C (active, other
            // access) give [A].
            dossierCollaboratif.ListeCodeModuleActif = clientCollaboratifV1.ListeModulesComptaCollaboratif
                                               .Where(m => m.Actif && m.TypeAccesComptaCollaboratif == TypeAccesComptaCollaboratifV1.Web)
                                               .Select(m => m.Code)
                                               .ToList();
        }

        /// <summary>
        /// Verifier sur les dossier est en saisie collaborative
        /// </summary>
        /// <param name="fournisseurDonneesEntreprise">fournisseurDonneesEntreprise</param>
        /// <param name="dossierId">dossierId</param>
        public static BusinessResult<bool> EstEnSaisieCollaboratif(IFournisseurDonneesEntreprise fournisseurDonneesEntreprise, Guid dossierId)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // The company is looked up with the dossier id, and its result is merged into the
            // returned result so lookup errors reach the caller.
            BusinessResult<Entreprise> resultEntreprise = fournisseurDonneesEntreprise.FournirEntreprise(dossierId);
            result.Merge(resultEntreprise);
            // On a failed or null lookup, Value stays false.
            if (resultEntreprise.IsSuccessAndNotNull)
            {
                bool estEnSaisieWeb = EstEnSaisie(resultEntreprise.Value, TypeAccesComptaCollaboratif.Web);
                bool estEnSaisieMobile = EstEnSaisie(resultEntreprise.Value, TypeAccesComptaCollaboratif.Mobile);
                // One active access type is enough for a true result.
                result.Value = estEnSaisieWeb || estEnSaisieMobile;
            }

            return result;
        }

        /// <summary>
        ///  Verifier sur le dossier est en saisie collaborative
        /// </summary>
        /// <param name="entreprise">entreprise</param>
        /// <param name="typeAccesComptaCollaboratif">typeAccesComptaCollaboratif</param>
        /// <returns>bool</returns>
        private static bool EstEnSaisie(Entreprise entreprise, TypeAccesComptaCollaboratif typeAccesComptaCollaboratif)
        {
            // The module checked is SaisieWeb for both calls; only the access type varies.
            return DroitsRules.EstModuleActifSurEntreprise(entreprise, TypeModuleComptaCollaboratif.SaisieWeb, typeAccesComptaCollaboratif);
        }
    }
}

/*
 * Builds the tree of preference categories as nested Action items. ObtenirArbreDesCategories first
 * fills the shared static dictionary, which maps category ids to tree-builder types, with a
 * dossier or non-dossier set of categories. It then loads the categories and their sections from
 * IPreferenceService and works out whether the financial-statements licence applies. For each
 * loaded category, ObtenirCategorie instantiates the registered builder and lets it add the
 * sub-items. Because the dictionary is static and refilled on every call, ObtenirCategorie depends
 * on ConstructeurArbre having just run for the same context.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.Common.ApplicationParametree.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Input.Primitives;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Action = Lanlavik.Windows.Input.Action;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;

namespace Lanlavik.Compta.ComptaGenerale.Preferences
{
    /// <summary>
    /// Class PiloteConstructeurArbre.
    /// </summary>
    public static class PrefPiloteConstructeurArbre
    {
        /// <summary>
        /// Field _listeConstructeurArbre.
        /// </summary>
        private static Dictionary<Guid, Type> _listeConstructeurArbre;

        /// <summary>
        /// Définit le constructeur d'arbre
        /// </summary>
        public static Dictionary<Guid, Type> ListeConstructeurArbre
        {
            // Returns the shared dictionary itself, so callers see each refill made by
            // ConstructeurArbre.
            get { return _listeConstructeurArbre; }
        }

        /// <summary>
        /// Initializes static members of the <see cref="PrefPiloteConstructeurArbre"/> class.
        /// </summary>
        static PrefPiloteConstructeurArbre()
        {
            _listeConstructeurArbre = new Dictionary<Guid, Type>();
        }

        #region private
        /// <summary>
        /// Constructeurs des arbres des preferences.
        /// </summary>
        private static void ConstructeurArbre(bool estDossier)
        {
            // Clearing first is required: Dictionary.Add throws on an existing key, so a second
            // call to ObtenirArbreDesCategories would fail without it.
            ListeConstructeurArbre.Clear();

            // The non-dossier set is used when estDossier is false, or when no dossier is open
            // even if estDossier is true; for example, estDossier true with an empty DossierId
            // still takes this branch.
            if (GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId) || !estDossier)
            {
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieEdition, typeof(EditionConstrucArbre));

                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieSauvegarde, typeof(SauvegardeConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieTransfertsPosteServeur, typeof(TransfertsPosteServeurConstructArbre));




                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieWebTransfert, typeof(WebTransfertConstructArbre));

                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieAdministrationGenerales, typeof(AdministrationGeneralesConstructArbre));
            }
            else
            {
                // Reached only with estDossier true and a non-empty DossierId, so the calls below
                // can rely on a current dossier.
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieSaiEcrDossier, typeof(SaisieEcriPrefConstructArbreDossier));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieSaiEcrUtilisateur, typeof(SaisieEcriPrefConstructArbreUtilisateur));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieTVA, typeof(TVAPrefConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieLettrage, typeof(LettrageConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieSaisieAssistee, typeof(SaisieEcriAssisteePrefConstrucArbre));

                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategoriePreferenceGenerale, typeof(PrefGeneraleConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieRevision, typeof(PrefRevisionConstructArbre));


                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieAnalytique, typeof(AnalytiqueConstructArbre));

                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieSaisieRelevesBancaires, typeof(SaisiePrefReleveBancaireConstrucArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieContrat, typeof(ContratConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieEmprunt, typeof(EmpruntConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieUtilisateur, typeof(UtilisateurConstructArbre));


                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieCloture, typeof(PrefClotureConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategoriePrefRgltFrn, typeof(RgltFrsPrefConstructArbre));

                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieOutilsCollaboratif, typeof(ComptaCollaboratifPrefConstructArbre));
                ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieApplicationParametree, typeof(ApplicationParametreePrefConstructArbre));
                // The immobilisations category is conditional, so it is added separately after the
                // fixed dossier categories.
                AjouterCategorieImmobilisations();
            }
        }

        private static void AjouterCategorieImmobilisations()
        {
            // Reads the enterprise for the current dossier id; a failed read leaves the category
            // out and reports the violations.
            BusinessResult<Entreprise> entrepriseResult = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(EntreeComptaUIContext.DefaultContext.DossierId);
            if (entrepriseResult.IsSuccess)
            {
                ModeFonctionnementApplication modeFonctionementApp = ApplicationHelper.ModeFonctionnement;
                // Two operating modes never get the category, whatever the machine or revenue
                // category.
                if (modeFonctionementApp != ModeFonctionnementApplication.OfficeCCA && modeFonctionementApp != ModeFonctionnementApplication.SellsyComptable)
                {
                    // Otherwise the category is added on an employee machine, or when the
                    // enterprise description has a revenue category equal to "BNC", compared
                    // case-insensitively; a null value or description counts as not matching.
                    if (ApplicationHelper.TryIsEmployeeMachine() || (entrepriseResult.Value?.Description != null && string.Equals(entrepriseResult.Value.Description.CategorieRevenu, "BNC", System.StringComparison.InvariantCultureIgnoreCase)))//cf EO 167234
                    {
                        ListeConstructeurArbre.Add(CstIdCategoriesPreference.CategorieImmobilisations, typeof(ImmobilisationsPrefConstructArbre));
                    }
                }
            }
            else
            {
                // Only the violations are shown; ConstructeurArbre carries on and the tree is
                // built without this category.
                UIBusinessResultHelper.ShowViolations(entrepriseResult, false);
            }
        }
        #endregion

        #region public

        /// <summary>
        /// Obtients the arbre des categories.
        /// </summary>
        /// <returns>Return the actions categories.</returns>
        public static Action ObtenirArbreDesCategories(bool estDossier)
        {
            // Stays null when the category list fails to load or is empty, so callers must handle
            // a null tree.
            Action arbreCategorie = null;

            // Must run before the loop below, because ObtenirCategorie looks up builder types in
            // the dictionary this fills.
            ConstructeurArbre(estDossier);

            BusinessResult result;
            List<PreferenceCategorie> liste = ServiceProviderHelper<IPreferenceService>.Instance.ChargerListePreferenceCategorieEtRubrique(out result);
            // The null-conditional makes a null list compare as false, so it is treated like an
            // empty one.
            if (result.IsSuccess && liste?.Count > 0)
            {
                arbreCategorie = new Action();

                ParametreCreationCategoriePreference p = new ParametreCreationCategoriePreference();
                // No open dossier means the preferences are outside any enterprise; this flag also
                // stops GererDisponibiliteEtatFinancier from loading anything.
                p.EstHorsEntreprise = GuidHelper.IsNullOrEmpty(EntreeComptaUIContext.DefaultContext.DossierId);
                // Starts from the user's right to the financial statements feature; the next step
                // may narrow it.
                p.EstLicenceEtatFinancierActive = ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers);
                // Merging lets a failed dossier or enterprise load mark the whole result as
                // failed.
                result.Merge(GererDisponibiliteEtatFinancier(p));

                // On failure the method returns a non-null root with no items, which differs from
                // the null returned when no categories are loaded.
                if (result.IsSuccess)
                {
                    foreach (PreferenceCategorie categorie in liste)
                    {
                        // Categories that are filtered out, have no registered builder or are not
                        // visible come back as null and are skipped.
                        Action actionCategorie = ObtenirCategorie(categorie, p);
                        if (actionCategorie != null)
                        {
                            arbreCategorie.Items.Add(actionCategorie);
                        }
                    }
                }
            }

            return arbreCategorie;
        }

        private static BusinessResult GererDisponibiliteEtatFinancier(ParametreCreationCategoriePreference param)
        {
            BusinessResult result = new BusinessResult();
            // Only narrows a licence that is already active, inside an enterprise, and not on an
            // employee machine; in every other case the flag is left as computed and the result
            // stays successful.
            if (param.EstLicenceEtatFinancierActive && !param.EstHorsEntreprise && !ApplicationHelper.TryIsEmployeeMachine())
            {
                // Reset before loading so that any failure or non-matching dossier leaves the
                // licence off.
                param.EstLicenceEtatFinancierActive = false;
                // Loads the current dossier at enterprise content level to reach the linked
                // enterprise id.
                BusinessResult<Dossier> dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(EntreeComptaUIContext.DefaultContext.DossierId, NiveauContenuDossier.Entreprise);
                result.Merge(dossierResult);
                if (result.IsSuccess)
                {
                    // A dossier that is not an enterprise, or has no enterprise link, keeps the
                    // licence off.
                    if (dossierResult.Value != null && dossierResult.Value.DossierEntreprise != null && dossierResult.Value.EstEntreprise)
                    {
                        // The enterprise is read by the id linked to the dossier, not by the
                        // dossier id used in AjouterCategorieImmobilisations.
                        BusinessResult<Entreprise> entreResult = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(dossierResult.Value.DossierEntreprise.EntrepriseId);
                        result.Merge(entreResult);
                        if (result.IsSuccess)
                        {
                            if (entreResult.Value?.Description?.InformationsComptables != null)
                            {
                                //cf courrier cg 2021 chapitre 2.2.2
                                if (entreResult.Value.Description.InformationsComptables.EstDossierDeTest.GetValueOrDefault() && string.Equals(entreResult.Value.Description.CategorieRevenu, "BNC", System.StringComparison.InvariantCultureIgnoreCase))
                                {
                                    // Turned back on only for a test dossier whose revenue
                                    // category is "BNC"; a null EstDossierDeTest counts as false
                                    // through GetValueOrDefault.
                                    param.EstLicenceEtatFinancierActive = true;
                                }
                            }
                        }
                    }
                }
            }

            // Any failure merged above is returned so ObtenirArbreDesCategories can stop before
            // building branches.
            return result;
        }

        private static Action ObtenirCategorie(PreferenceCategorie categorie, ParametreCreationCategoriePreference param)
        {
            Action actionCategorie = null;
            Type typeConstructeur;

            // PreferenceRules decides from the category id and the prepared parameters (enterprise
            // scope and licence) whether the branch is wanted at all.
            if (PreferenceRules.EstBrancheCategorieACreer(categorie.Id, param))
            {
                // A category loaded from the service but not registered for the current mode is
                // silently left out.
                if (ListeConstructeurArbre.TryGetValue(categorie.Id, out typeConstructeur))
                {
                    // Needs a public parameterless constructor; a registered type that does not
                    // derive from PrefConstructeurArbreBase yields null through the as cast and is
                    // skipped.
                    PrefConstructeurArbreBase constructeurArbre = Activator.CreateInstance(typeConstructeur) as PrefConstructeurArbreBase;
                    // A builder can hide its whole branch through EstVisible, in which case no
                    // node is created.
                    if (constructeurArbre != null && constructeurArbre.EstVisible)
                    {
                        actionCategorie = new Action
                        {
                            Header = categorie.Libelle,
                            Name = categorie.NomAction,
                        };

                        // The builder adds the section nodes under the category node just created.
                        constructeurArbre.DeterminerArbreDesRubriques(actionCategorie, categorie);
                    }
                }
            }

            // Null whenever any of the checks above fails.
            return actionCategorie;
        }

        #endregion
    }

}

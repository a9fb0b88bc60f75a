/*
 * Provides three category operations that share one pattern. Each copies the caller's external
 * context into ServiceContext.Current, loads the target dossier with its company and plan, and
 * folds every step's outcome into one result. Work continues only while that result succeeds. Two
 * operations read category lists keyed by TypeRubrique, either the dossier's own categories or its
 * etalon ones, and flatten them through CategorieServiceV1Rules. The third imports one category
 * from an etalon dossier into the target dossier and returns the converted copy.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Service externe pour les catégories.
    /// </summary>
    public class CategorieServiceV1 : ICategorieServiceV1
    {
        #region Methodes publics

        /// <inheritdoc/>
        public SimpleBusinessResultV2<List<CategorieV1>> ChargerListeCategorie(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1)
        {
            // Value starts as an empty list, so when the dossier load or the category load fails,
            // the caller gets an empty list and the errors travel in the result.
            var retour = new SimpleBusinessResultV2<List<CategorieV1>>() { Value = new List<CategorieV1>() };
            // Runs before any service call so that the dossier and category services work under
            // the caller's context.
            ServiceContext.Current.CopyFromExternalContext(contexte);
            var businessResultDossier = COServiceExterneHelper.ChargerDossier(paramLibelleReleveBancaireV1, NiveauContenuDossier.SocieteAvecPlan);
            // Folds the dossier load's outcome into retour, so the retour.IsSuccess check below
            // reflects it.
            retour.Merge(businessResultDossier, COSimpleBusinessResultV2.Erreur);
            if (retour.IsSuccess && businessResultDossier.Value != null)
            {
                // The dossier's DomaineId and the caller's DossierId select the categories.
                // DossierId must hold a value, because reading Value on an empty nullable throws.
                var businessResult = new CategorieService().ChargerDicoTypeRubiqueListeCategorie(businessResultDossier.Value.DomaineId, paramLibelleReleveBancaireV1.DossierId.Value);
                retour.Merge(businessResult, COSimpleBusinessResultV2.Erreur);

                if (businessResult.IsSuccess)
                {
                    // Flattens every non-empty list in the dictionary into one list and tags each
                    // item with its key. For example, Contrepartie with 2 categories and CodePied
                    // with 1 give 3 items.
                    var listeCategories = CategorieServiceV1Rules.ConvertirListeCategorieVersCategorieV1(businessResult.Value);
                    retour.Value = listeCategories;
                }
            }
            return retour;
        }

        /// <inheritdoc/>
        public SimpleBusinessResultV2<List<CategorieV1>> ChargerListeCategorieEtalons(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1)
        {
            var retour = new SimpleBusinessResultV2<List<CategorieV1>>() { Value = new List<CategorieV1>() };
            ServiceContext.Current.CopyFromExternalContext(contexte);
            var businessResultDossier = COServiceExterneHelper.ChargerDossier(paramLibelleReleveBancaireV1, NiveauContenuDossier.SocieteAvecPlan);
            retour.Merge(businessResultDossier, COSimpleBusinessResultV2.Erreur);
            if (retour.IsSuccess && businessResultDossier.Value != null)
            {
                var businessResult = new CategorieService().ChargerDicoTypeRubiqueListeCategorieEtalon(businessResultDossier.Value.DomaineId, paramLibelleReleveBancaireV1.DossierId.Value);
                retour.Merge(businessResult, COSimpleBusinessResultV2.Erreur);

                // Unlike ChargerListeCategorie, this also skips conversion when IsNullOrEmpty
                // reports the dictionary as empty, which leaves the preset empty list.
                if (businessResult.IsSuccess && !businessResult.Value.IsNullOrEmpty())
                {
                    var listeCategories = CategorieServiceV1Rules.ConvertirListeCategorieVersCategorieV1(businessResult.Value);
                    retour.Value = listeCategories;
                }
            }
            return retour;
        }

        /// <inheritdoc/>
        public SimpleBusinessResultV2<CategorieV1> CreerCategorieDepuisEtalon(ExternalContextV1 contexte, ParamChargerListeLibelleReleveBancaireV1 paramLibelleReleveBancaireV1)
        {
            // Value is not preset here, so on any failure it keeps its default.
            SimpleBusinessResultV2<CategorieV1> retour = new SimpleBusinessResultV2<CategorieV1>();
            ServiceContext.Current.CopyFromExternalContext(contexte);
            CategorieService categorieService = new CategorieService();
            DossierService dossierService = new DossierService();
            var dossierCible = COServiceExterneHelper.ChargerDossier(paramLibelleReleveBancaireV1, NiveauContenuDossier.SocieteAvecPlan);
            retour.Merge(dossierCible, COSimpleBusinessResultV2.Erreur);
            // Checks the dossier result itself rather than retour, then requires that a dossier
            // was loaded.
            if (dossierCible.IsSuccess && dossierCible.Value != null)
            {
                // Loads the etalon dossier at the Minimal level, since only its DomaineId is read
                // below.
                var dossierSource = dossierService.ChargerDossierParId(paramLibelleReleveBancaireV1.EtalonId, NiveauContenuDossier.Minimal);
                retour.Merge(dossierSource, COSimpleBusinessResultV2.Erreur);

                if (retour.IsSuccess && dossierSource.Value != null)
                {
                    // Imports only the category named by CetagorieId, moving it from the etalon's
                    // domain and dossier into the target's domain and dossier.
                    var businessResultImport = categorieService.ImporterListeCategorieRetour(dossierSource.Value.DomaineId, paramLibelleReleveBancaireV1.EtalonId, dossierCible.Value.DomaineId, paramLibelleReleveBancaireV1.DossierId.Value, new List<Guid> { paramLibelleReleveBancaireV1.CetagorieId }, true);
                    retour.Merge(businessResultImport, COSimpleBusinessResultV2.Erreur);
                    if (businessResultImport.IsSuccess && businessResultImport.Value != null && !businessResultImport.Value.IsNullOrEmpty())
                    {
                        // Only the first imported category is returned, and it is always tagged as
                        // Contrepartie.
                        retour.Value = CategorieServiceV1Rules.ConvertirCategorieVersCategorieV1(businessResultImport.Value[0], TypeRubrique.Contrepartie);
                    }
                }
            }
            return retour;
        }


        #endregion Methodes publics
    }
}

/*
 * Caches the TVA forms by form code, loading them through IParametrageStdTVAService; each form
 * holds rubrics and each rubric holds lines. The list, filter and lookup methods load the cache
 * lazily and return BusinessResult values that carry any service error. The line lookups walk
 * form, then rubric, then line. AjouterFormulaire, SupprimerFormulaire and NouveauFormulaireTVA
 * edit the cache in memory and do not call the service. Both line methods write the requested form
 * code into codeFormulaireCourant as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    public class FormulaireTVADataProvider :
        FullCachedBusinessDataProviderBase<FormulaireTVADataProvider, string, FormulaireTVA>
    {
        public static BusinessDataProviderDescription<FormulaireTVADataProvider> DataProviderDescription
        {
            get { return _description; }
        }

        #region FullCachedBusinessDataProviderBase

        protected override CacheDescription<string, FormulaireTVA> GetCacheDescription()
        {
            return FormulaireTVACacheDescription;
        }

        #endregion

        #region Caches

        /// <summary>
        /// Public mutable state: the two line methods set it to the last form code they received,
        /// even when that code is null or unknown.
        /// </summary>
        public string codeFormulaireCourant { get; set; }

        /// <summary>
        /// Resolved through InstanceFor on each access; GetCacheDescription hands the same
        /// description to the base class.
        /// </summary>
        private Cache<string, FormulaireTVA> CacheFormulaireTVA
        {
            get { return InstanceFor(FormulaireTVACacheDescription); }
        }

        #endregion Caches

        #region Descriptions

        private static readonly BusinessDataProviderDescription<FormulaireTVADataProvider> _description =
            new BusinessDataProviderDescription<FormulaireTVADataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, FormulaireTVA> FormulaireTVACacheDescription =
            new CacheDescription<string, FormulaireTVA>(ObjectScope.Application);

        #endregion Descriptions

        #region Methodes de lecture

        /// <summary>
        /// Permet de récupérer tous les fromulaires de TVA
        /// </summary>
        /// <returns></returns>
        public BusinessResult<List<FormulaireTVA>> ChargerListeFormulairesTVA()
        {
            BusinessResult<List<FormulaireTVA>> result =
                new BusinessResult<List<FormulaireTVA>>();

            // Any state other than Loaded triggers a load, whereas DonneFormulaireTVAParCode loads
            // only from Empty.
            if (CacheFormulaireTVA.State == CacheState.Loaded)
            {
                result.Value = CacheFormulaireTVA.Values.ToList();
            }
            else
            {
                BusinessResult chargementCache = ChargementDansCacheFormulairesTVA();

                result.Merge(chargementCache);
                // Read even after a failed load, so the result then carries the error together
                // with whatever the cache already held.
                result.Value = CacheFormulaireTVA.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Permet de charger le cache des formulaires de TVA
        /// </summary>
        /// <returns></returns>
        private BusinessResult ChargementDansCacheFormulairesTVA()
        {
            BusinessResult<List<FormulaireTVA>> listFormulaireTVA =
                ServiceProviderHelper<IParametrageStdTVAService>.Instance.ChargerListeFormulairesTVA();

            // A successful call with a null list leaves the state unchanged and is still returned
            // as a success.
            if (listFormulaireTVA.IsSuccess && listFormulaireTVA.Value != null)
            {
                CacheFormulaireTVA.Add(listFormulaireTVA.Value);
                CacheFormulaireTVA.State = CacheState.Loaded;
            }

            return listFormulaireTVA;
        }

        /// <summary>
        /// Keeps the forms that DeclarationTVARules.EstFormulaireCompatibleAvecDeclaration accepts
        /// for the given dossier type, periodicity and declaration date, in cache order.
        /// </summary>
        public BusinessResult<List<FormulaireTVA>> ChargerListeFormulairePourUnePeriodicite(
            string typeDossierCode, PeriodiciteTVA periodiciteTVA, DateTime dateDeclaration)
        {
            BusinessResult<List<FormulaireTVA>> result = new BusinessResult<List<FormulaireTVA>>();
            // Preset so that every path returns a list, which may be empty.
            result.Value = new List<FormulaireTVA>();
            BusinessResult<List<FormulaireTVA>> Listeformulairetva = ChargerListeFormulairesTVA();
            // Example: if five forms are cached and the rule accepts two, the result holds those
            // two.
            if (Listeformulairetva.IsSuccess && !EnumerableHelper.IsEmpty(Listeformulairetva.Value))
            {
                foreach (FormulaireTVA formulaireTVA in Listeformulairetva.Value)
                {
                    if (DeclarationTVARules.EstFormulaireCompatibleAvecDeclaration(formulaireTVA, periodiciteTVA,
                            typeDossierCode, dateDeclaration))
                    {
                        result.Value.Add(formulaireTVA);
                    }
                }
            }
            else
            {
                // Reached on a failure, which merges the error. It is also reached when the load
                // succeeded with no forms, which gives a successful empty list.
                result.Merge(Listeformulairetva);
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir un formulaire de TVA en recherchant sur son code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public BusinessResult<FormulaireTVA> DonneFormulaireTVAParCode(string code)
        {
            BusinessResult<FormulaireTVA> result = new BusinessResult<FormulaireTVA>();

            // A null or empty code returns a successful result with no value.
            if (string.IsNullOrEmpty(code) == false)
            {
                FormulaireTVA formulaireTVA;

                if (CacheFormulaireTVA.State == CacheState.Empty)
                {
                    BusinessResult chargementCache = ChargementDansCacheFormulairesTVA();
                    // On failure the error is returned at once and no lookup is tried.
                    if (!chargementCache.IsSuccess)
                    {
                        result.Merge(chargementCache);
                        return result;
                    }
                }

                // An unknown code is not an error; Value stays unset.
                if (CacheFormulaireTVA.TryGetByTechnicalKey(code,
                        out formulaireTVA))
                {
                    result.Value = formulaireTVA;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de récupérer la liste des lignes formulaires de TVA.
        /// </summary>
        /// <param name="codeFormulaireTVA"></param>
        /// <returns></returns>
        public BusinessResult<List<LigneFormulaireTVA>> ChargerListeLignesFormulaireTVA(string codeFormulaireTVA)
        {
            // Flattens the lines of every rubric of the form into one list, rubric by rubric. The
            // code is recorded before any check.
            codeFormulaireCourant = codeFormulaireTVA;

            BusinessResult<List<LigneFormulaireTVA>> result = new BusinessResult<List<LigneFormulaireTVA>>();
            List<LigneFormulaireTVA> listeLignes = new List<LigneFormulaireTVA>();

            if (CacheFormulaireTVA.State != CacheState.Loaded)
            {
                BusinessResult chargementCache = ChargementDansCacheFormulairesTVA();
                result.Merge(chargementCache);
            }

            // After a failed load no search is done, and Value stays unset.
            if (result.IsSuccess)
            {
                // The match is an ordinal, case-sensitive string comparison over the cached
                // values, not a key lookup.
                FormulaireTVA formulaireTVA =
                    CacheFormulaireTVA.Values.FirstOrDefault(formulaire =>
                        string.Equals(formulaire.Code, codeFormulaireTVA));

                if (formulaireTVA != null)
                {
                    foreach (RubriqueFormulaireTVA rubriqueFormulaireTVA in formulaireTVA.ListeRubriqueFormulaireTVA)
                    {
                        listeLignes.AddRange(rubriqueFormulaireTVA.ListeLigneFormulaireTVA);
                    }

                    // A form with no rubrics gives an empty list. An unknown code leaves Value
                    // unset while the result stays successful.
                    result.Value = listeLignes;
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de récupérer une ligne formulaire par son code.
        /// </summary>
        /// <param name="codeFormulaireTVA"></param>
        /// <param name="codeLigneFormulaireCourante"></param>
        /// <returns></returns>
        public BusinessResult<LigneFormulaireTVA> DonneLigneFormulaireTVAParCode(
            string codeFormulaireTVA, string codeLigneFormulaireCourante)
        {
            // Searches the named form's rubrics in order and returns the first line whose code
            // matches exactly.
            codeFormulaireCourant = codeFormulaireTVA;

            BusinessResult<LigneFormulaireTVA> result = new BusinessResult<LigneFormulaireTVA>();

            // Both codes must be non-empty; otherwise nothing is loaded and the result is
            // successful and empty.
            if (string.IsNullOrEmpty(codeLigneFormulaireCourante) == false &&
                string.IsNullOrEmpty(codeFormulaireTVA) == false)
            {
                FormulaireTVA formulaireTVA;

                if (CacheFormulaireTVA.State != CacheState.Loaded)
                {
                    BusinessResult chargementCache = ChargementDansCacheFormulairesTVA();
                    // Unlike the other lookups, the search still runs after a failed load. The
                    // result then carries the error, and Value is set only if the cache already
                    // held the form.
                    result.Merge(chargementCache);
                }

                if (CacheFormulaireTVA.TryGetByTechnicalKey(
                        codeFormulaireTVA, out formulaireTVA))
                {
                    foreach (RubriqueFormulaireTVA rubriqueFormulaireTVA in formulaireTVA.ListeRubriqueFormulaireTVA)
                    {
                        foreach (LigneFormulaireTVA ligneFormulaire in rubriqueFormulaireTVA.ListeLigneFormulaireTVA)
                        {
                            // Example: if two rubrics each hold a line with the same code, the
                            // line from the earlier rubric is returned.
                            if (string.Equals(ligneFormulaire.Code, codeLigneFormulaireCourante))
                            {
                                result.Value = ligneFormulaire;
                                return result;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'ajouter un formulaire à la collection
        /// </summary>
        /// <param name="formulaire"></param>
        public void AjouterFormulaire(FormulaireTVA formulaire)
        {
            // A code that is already cached is left untouched, so adding a form with an existing
            // code does nothing. The cache state is not changed.
            if (CacheFormulaireTVA.ContainsByTechnicalKey(formulaire.Code) == false)
            {
                CacheFormulaireTVA.Add(formulaire);
            }
        }

        /// <summary>
        /// Permet de supprimer un formulaire de la collection
        /// </summary>
        /// <param name="codeFormulaire"></param>
        public void SupprimerFormulaire(string codeFormulaire)
        {
            // Removes the form from the in-memory cache only.
            CacheFormulaireTVA.RemoveByTechnicalKey(codeFormulaire);
        }

        /// <summary>
        /// Permet d'ajouter un nouveau formulaire à la collection
        /// </summary>
        /// <param name="codeFormulaireTVA"></param>
        /// <param name="libelleFormulaireTVA"></param>
        public void NouveauFormulaireTVA(string codeFormulaireTVA, string libelleFormulaireTVA)
        {
            // Builds a form with only its code and label set; no rubric list is assigned here.
            FormulaireTVA nouveauFormulaire = new FormulaireTVA()
            {
                Code = codeFormulaireTVA,
                Libelle = libelleFormulaireTVA
            };

            // Added without the key check that AjouterFormulaire makes, so Cache.Add decides what
            // happens with a code that is already present.
            CacheFormulaireTVA.Add(nouveauFormulaire);
        }

        #endregion Méthodes de lectures
    }
}

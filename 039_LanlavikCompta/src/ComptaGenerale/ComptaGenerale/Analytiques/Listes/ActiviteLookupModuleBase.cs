/*
 * Provides the analytic-activity lookup on top of the generic etalon lookup base, with every query
 * scoped by the dossier, exercice, axis and filters held in Params.Entity. Activities come from
 * ActiviteDataProvider and etalon activities are wrapped in ActiviteEtalonLookup, sorted and
 * filtered on the affectable flag. Codes move between a split form held on entities and an
 * assembled text form through CodeActiviteRules, and most text-to-entity steps go through that
 * round trip. When typed text matches no activity, UnknownValueToNewEntity tries, in order,
 * automatic creation from an etalon, manual creation through a confirmation and a modal form, and
 * finally a new unsaved Activite or an ActiviteInexistante error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CO.Res.Unlocalized.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes
{
    /// <summary>
    /// TSelf must derive from the same closed base type and have a parameterless constructor, which
    /// the base class needs to create module instances of the concrete type.
    /// </summary>
    public abstract class ActiviteLookupModuleBase<TSelf, TKey> : EtalonLookupModuleBase<TSelf, Activite, ActiviteView, ActiviteEtalon, TKey, ActiviteLookupParams>
		where TSelf : EtalonLookupModuleBase<TSelf, Activite, ActiviteView, ActiviteEtalon, TKey, ActiviteLookupParams>, new()
    {
        #region Protected overridable members

        protected ActiviteDataProvider ActiviteDataProvider
        {
            // Resolves the provider through InstanceFor on every access; nothing is cached in this
            // class.
            get { return InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description); }
        }

        protected override Guid DossierCourantId
        {
            // The current dossier comes from the lookup parameters, so those parameters must be
            // set before this module is queried.
            get { return Params.Entity.DossierId; }
        }

        /// <inheritdoc/>
        protected override string ViewToText(ActiviteView view)
        {
            // A view with no code shows as an empty string, not null, which differs from
            // EtalonEntityToText.
            if (view != null && view.CodeActivite != null)
            {
                return CodeActiviteRules.AssemblerCodeActivite(view.CodeActivite);
            }

            return string.Empty;
        }

        protected override IEnumerable<Activite> LoadEntities()
        {
            // Starts as an empty list so the method returns an empty sequence, not null, when
            // loading fails or yields no value.
            IEnumerable<Activite> listeActivite = new List<Activite>();
            FiltreActivite filtre = new FiltreActivite
            {
                DomaineId = Params.Entity.DomaineId,
                DossierId = Params.Entity.DossierId,
                ExerciceId = Params.Entity.ExerciceId,
                AxeId = Params.Entity.AxeAnalytiqueId,
                EstAffectable = Params.Entity.AfficheActivitesAffectables
            };

            // Filters on domain, dossier, exercice, axis and the affectable flag built just above;
            // a null flag is passed as is in the filter.
            BusinessResult<IEnumerable<Activite>> brChargerListeActivte = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActivite(filtre);
            // The list is sorted by ActiviteRules only when the result passes CheckBusinessResult
            // and carries a value; otherwise the empty list is kept.
            if (CheckBusinessResult(brChargerListeActivte) && brChargerListeActivte.Value != null)
            {
                listeActivite = ActiviteRules.TrierListeActivites(brChargerListeActivte.Value);
            }
            return listeActivite;
        }

        protected override IEnumerable<ActiviteEtalon> LoadEtalonEntities()
        {
            IEnumerable<ActiviteEtalon> listeActiviteEtalon = new List<ActiviteEtalon>();
            // Etalon activities are loaded by dossier only, with no exercice or axis filter.
            BusinessResult<List<ActiviteEtalon>> brChargerListeActiviteEtalon = ActiviteDataProvider.ChargerListeActiviteEtalon(Params.Entity.DossierId);

            if (CheckBusinessResult(brChargerListeActiviteEtalon))
            {
                // Each etalon is wrapped in ActiviteEtalonLookup so that
                // RechercherElementDansEtalon can later cast EtalonItems to that type and match on
                // CodeFusion. The LINQ chain is deferred, so sorting and wrapping run when the
                // sequence is enumerated.
                listeActiviteEtalon = brChargerListeActiviteEtalon.Value
                    .OrderBy(a => a, new IActiviteEtalonComparer())
                    .Select(eta => new ActiviteEtalonLookup(eta));
            }

            return listeActiviteEtalon;
        }

        protected override IEnumerable<ActiviteEtalon> FiltrerEtalonEntities(IEnumerable<ActiviteEtalon> etalonEntities)
        {
            IEnumerable<ActiviteEtalon> activiteEtalons = etalonEntities;
            // A null flag applies no filter; true or false keeps only etalons whose EstAffectable
            // equals it.
            if (Params.Entity.AfficheActivitesAffectables != null)
            {
                activiteEtalons = activiteEtalons.Where((ActiviteEtalon activite) => activite.EstAffectable == Params.Entity.AfficheActivitesAffectables.Value);
            }

            return activiteEtalons;
        }

        protected override Activite ChargerEntityCreeEnAuto(Guid id)
        {
            // The outcome of CheckBusinessResult is not used, and the loaded value is returned
            // whether or not the load succeeded.
            BusinessResult<Activite> brChargerActiviteById = ActiviteDataProvider.ChargerActiviteParId(Params.Entity.DossierId, Params.Entity.ExerciceId, id);
            CheckBusinessResult(brChargerActiviteById);
            return brChargerActiviteById.Value;
        }

        protected override Activite InitialiserElementFictifDepuisEtalon(ActiviteEtalon etalonEntity)
        {
            // The etalon code is assembled to text and then split again by InitialiserActivite, so
            // the placeholder carries the same code in the entity's split form.
            return InitialiserActivite(Params.Entity.DossierId, Params.Entity.ExerciceId, CodeActiviteRules.AssemblerCodeActivite(etalonEntity.CodeActivite));
        }

        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(ActiviteEtalon entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            // A new result collects errors from both the creation call and the cache
            // synchronisation.
            BusinessResult<Guid?> brCreerActiviteDepuisEtalon = new BusinessResult<Guid?>();
            // The service receives the target axis, exercice and dossier from the parameters,
            // together with the four etalon identifiers of the chosen entry.
            BusinessResult<ResultatCreation> brResultatCreation = ServiceProviderHelper<IActiviteService>.Instance.CreerActiviteDepuisEtalon(Params.Entity.AxeAnalytiqueId, Params.Entity.ExerciceId, Params.Entity.DossierId, entiteEtalon.ActiviteEtalonId, entiteEtalon.AxeEtalonId, entiteEtalon.DossierEtalonId, entiteEtalon.DomaineEtalonId);
            brCreerActiviteDepuisEtalon.Merge(brResultatCreation);
            // The id is set and the cache synchronised only when creation succeeded and the
            // service returned a ResultatCreation; otherwise Value stays null with the merged
            // errors.
            if (brCreerActiviteDepuisEtalon.IsSuccess && brResultatCreation.Value != null)
            {
                brCreerActiviteDepuisEtalon.Value = brResultatCreation.Value.IdResultat;
                brCreerActiviteDepuisEtalon.Merge(ResultatCreationCacheManager.Synchroniser(this, Params.Entity.DossierId, Params.Entity.ExerciceId, brResultatCreation.Value, ProvenanceCreation.Activite));
            }

            return brCreerActiviteDepuisEtalon;
        }

        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Automatic creation from an etalon is possible only when the current dossier holds
            // the Gestionnaire etalon role.
            return DossierEtalonRules.PossedeRole(DossierCourant, RoleEtalon.Gestionnaire);
        }

        protected override string EtalonEntityToText(ActiviteEtalon etalonEntity)
        {
            // Returns null for a null etalon, unlike ViewToText, which returns an empty string.
            if (etalonEntity != null)
            {
                return CodeActiviteRules.AssemblerCodeActivite(etalonEntity.CodeActivite);
            }
            return null;
        }

        protected override ActiviteView RechercherElementDansEntreprise(ActiviteEtalon entiteEtalon)
        {
            // Matches on split codes through CodeActiviteRules.Compare and returns the first equal
            // item in Items, or null when none matches.
            return Items.FirstOrDefault((ActiviteView v) => CodeActiviteRules.Compare(v.Entity.CodeActivite, entiteEtalon.CodeActivite) == 0);
        }

        protected override BusinessResult<ActiviteEtalon> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {
            ActiviteEtalonLookup activiteEtalonChoisie = null;
            BusinessResult<ActiviteEtalon> brRecupererActiviteEtalon = new BusinessResult<ActiviteEtalon>();

            // The key is looked up through the provider first; the matching item is then taken
            // from EtalonItems, which already holds ActiviteEtalonLookup wrappers.
            BusinessResult<ActiviteEtalon> brTemp = ActiviteDataProvider.ChargerActiviteEtalon(Params.Entity.DossierId, cle);
            if (brTemp.IsSuccess && brTemp.Value != null)
            {
                // Cast throws if any etalon item is not an ActiviteEtalonLookup, so this relies on
                // LoadEtalonEntities having wrapped every entry.
                activiteEtalonChoisie = EtalonItems.Cast<ActiviteEtalonLookup>()
                    .Where(a => string.Equals(a.CodeFusion, CodeActiviteRules.AssemblerCodeActivite(brTemp.Value.CodeActivite)))
                    .FirstOrDefault();
            }
            // Errors from the provider call are carried over even when no item was chosen; Value
            // is null when the load failed, found nothing or found no entry with the same
            // assembled code.
            brRecupererActiviteEtalon.Merge(brTemp);
            brRecupererActiviteEtalon.Value = activiteEtalonChoisie;

            return brRecupererActiviteEtalon;
        }

        /// <inheritdoc/>
        protected override Activite UnknownValueToNewEntity(string text)
        {
            // The text goes through up to three stages in order: an affectable check with
            // automatic creation from an etalon, then manual creation, then a fallback placeholder
            // or an error. Each stage runs only while brResult is still successful.
            BusinessResult<Activite> brResult = new BusinessResult<Activite>();

            // Saisie de texte invalide donc on ressort de la fonction
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }


            // Si le texte saisie n'est ni un masque ni la saisie rapide d'affectation
            if (!CodeActiviteRules.EstCodeMasque(text) && !CodeActiviteRules.EstCodeSaisieAffectation(text))
            {
                // Only when the lookup shows affectable activities alone is the typed code
                // checked; any error merged here blocks both creation paths below.
                if (Params.Entity.AfficheActivitesAffectables.GetValueOrDefault())
                {
                    brResult.Merge(VerifierSelectionActiviteAffectable(text));
                }

                // Si l'activité saisie n'existe pas on va chercher dans les étalons
                if (brResult.IsSuccess && Params.Entity.AutoriseCreationAutomatique && EstGestionEtalon)
                {
                    BusinessResult<Activite> brGererCreationAutoDepuisEtalon = GererCreationAutoDepuisEtalon(text);
                    brResult.Merge(brGererCreationAutoDepuisEtalon);

                    if (brGererCreationAutoDepuisEtalon.IsSuccess)
                    {
                        brResult.Value = brGererCreationAutoDepuisEtalon.Value;
                    }
                }
                // Si l'activité saisie n'existe pas et n'existe pas dans les étalons
                // on envoi un message pour demander à l'utilisateur s'il souhaite la créer
                if (brResult.IsSuccess && brResult.Value == null && Params.Entity.AutoriseCreationManuelle)
                {
                    brResult.Merge(VerifierPossibiliteCreationEtalon(text));

                    if (brResult.IsSuccess && DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Analytiques.Listes.Lookups.QuestionCreationActivite", text) == MessageBoxResult.OK)
                    {
                        Activite proposerCreation = SaisieActiviteFormProxy.Instance.ShowModale(Params.Entity.DossierId, Params.Entity.ExerciceId, Params.Entity.AxeAnalytiqueId, text);
                        if (proposerCreation != null)
                        {
                            brResult.Value = proposerCreation;
                            // The typed text is replaced by the assembled code of the created
                            // activity, so a fallback placeholder later uses that code, not the
                            // original input.
                            text = CodeActiviteRules.AssemblerCodeActivite(proposerCreation.CodeActivite);

                            BusinessResult<bool> estActiviteAffectable = VerifierSelectionActiviteAffectable(proposerCreation);
                            brResult.Merge(estActiviteAffectable);

                            // On ajoute un second teste pour ne pas repasser si l'on n'affiche que les activités affectables et que l'on crée une affectable
                            if (Params.Entity.AfficheActivitesAffectables.GetValueOrDefault() && !estActiviteAffectable.Value)
                            {
                                brResult.Value = null;
                            }
                        }
                    }
                }
            }

            // Si on n'a pas d'activité existante
            if (brResult.IsSuccess && brResult.Value == null)
            {
                // Masks, quick assignment entries, or any code when AutoriseSaisieInexistant is
                // set become a new unsaved Activite built from the text; anything else adds an
                // ActiviteInexistante error.
                if (CodeActiviteRules.EstCodeMasque(text) || CodeActiviteRules.EstCodeSaisieAffectation(text) || Params.Entity.AutoriseSaisieInexistant)
                {
                    brResult.Value = InitialiserActivite(Params.Entity.DossierId, Params.Entity.ExerciceId, text);
                }
                else
                {
                    brResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, AnalytiqueErrorsCodes.ActiviteInexistante, text);
                }
            }

            // Errors are reported through CheckBusinessResult and the value is returned anyway, so
            // callers can receive null.
            CheckBusinessResult(brResult);
            return brResult.Value;
        }

        private BusinessResult VerifierPossibiliteCreationEtalon(string codeActivite)
        {
            BusinessResult brPossibiliteCreationActiviteEtalon = new BusinessResult();

            BusinessResult<List<ActiviteEtalon>> brChargerActiviteEtalonCourant = InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description).ChargerListeActiviteEtalon(Params.Entity.DossierId);
            brPossibiliteCreationActiviteEtalon.Merge(brChargerActiviteEtalonCourant);
            // An empty or null etalon list skips the rule check, so creation is refused only when
            // etalons exist and ActiviteRules rejects the code against them.
            if (brPossibiliteCreationActiviteEtalon.IsSuccess && !brChargerActiviteEtalonCourant.Value.IsNullOrEmpty() && !ActiviteRules.EstPossibleCreerActivite(codeActivite, brChargerActiviteEtalonCourant.Value))
            {
                brPossibiliteCreationActiviteEtalon.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ImpossibleCreerSousActivite, AnalytiqueErrorsCodes.ImpossibleCreerSousActivite, codeActivite);
            }

            return brPossibiliteCreationActiviteEtalon;
        }

        /// <inheritdoc/>
        protected override IEnumerable<ActiviteView> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
        {
            // The error message is turned off before the base filter runs, so no error is raised
            // for text that matches nothing.
            options.WithErrorMessage = false;

            IEnumerable<ActiviteView> resultFilter = base.Filter(param, options, out autocompletion);
            // In creation context the base results are discarded: null is returned and the typed
            // criteria become the autocompletion, so the entered text is kept as typed.
            if (Params.Entity.EstContexteCreation)
            {
                options.WithErrorMessage = false;
                autocompletion = param.Criteria.ToString();
                resultFilter = null;
            }

            return resultFilter;
        }

        /// <inheritdoc/>
        protected override ActiviteView Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            ActiviteView view = base.Search(param, options, out autocompletion);

            // Same override as in Filter, but only while the lookup list is not shown; with the
            // list open the base search result is kept.
            if (Params.Entity.EstContexteCreation && !IsShow)
            {
                autocompletion = param.Criteria.ToString();
                view = null;
            }

            return view;
        }

        #endregion

        #region private members

        protected Activite InitialiserActivite(Guid dossierId, Guid exerciceId, string code)
        {
            // The given code text is split into the entity's code form; dossier and exercice come
            // from the arguments, not from the parameters.
            return new Activite
            {
                DossierId = dossierId,
                ExerciceId = exerciceId,
                CodeActivite = CodeActiviteRules.DecouperCodeActivite(code)
            };
        }

        /// <summary>
        /// Vérification de si l'activité sélectionnée est une activité non affectable
        /// </summary>
        /// <param name="codeActivite"></param>
        /// <returns>
        /// <list id="ret">
        /// <item>Success si l'activité trouvée n'est pas une activité affectable</item>
        /// <item>Erreur si l'activité trouvée est une activité affectable</item>
        /// </list>
        /// </returns>
        private BusinessResult<bool> VerifierSelectionActiviteAffectable(string codeActivite)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();

            // The code is split before the lookup. When loading fails or no activity is found,
            // Value is set to true, so a code still to be created is not rejected here.
            BusinessResult<Activite> brChargerActivite = ActiviteDataProvider.ChargerActiviteParCode(Params.Entity.DossierId, Params.Entity.ExerciceId, CodeActiviteRules.DecouperCodeActivite(codeActivite));
            brResult.Merge(brChargerActivite);

            if (brResult.IsSuccess && brChargerActivite.Value != null)
            {
                // The result is replaced by that of the overload, so errors merged from this load
                // are not carried into the returned result.
                brResult = VerifierSelectionActiviteAffectable(brChargerActivite.Value);
            }
            else
            {
                // Crée une nouvelle activité
                brResult.Value = true;
            }
            return brResult;
        }

        /// <summary>
        /// Vérification de si l'activité sélectionnée est une activité non affectable
        /// </summary>
        /// <param name="activiteSelectionnee"></param>
        /// <returns>
        /// <list id="ret">
        /// <item>Success si l'activité trouvée n'est pas une activité affectable</item>
        /// <item>Erreur si l'activité trouvée est une activité affectable</item>
        /// </list>
        /// </returns>
        private static BusinessResult<bool> VerifierSelectionActiviteAffectable(Activite activiteSelectionnee)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();
            if (brResult.IsSuccess)
            {
                // Value is the affectable flag returned by RepartitionAnalytiqueRules, and its
                // errors are merged into the result; callers read Value as whether the activity is
                // affectable.
                BusinessResult<bool> brEstActiviteAffectable = RepartitionAnalytiqueRules.EstActiviteAffectable(activiteSelectionnee);
                brResult.Merge(brEstActiviteAffectable);

                brResult.Value = brEstActiviteAffectable.Value;
            }
            else
            {
                brResult.Value = true;
            }
            return brResult;
        }
        #endregion
        #region Classe EtalonLookup
        protected class ActiviteEtalonLookup : ActiviteEtalon
        {
            /// <summary>
            /// Copies nine properties of the source one by one, so a property added to
            /// ActiviteEtalon is not carried into the lookup copy unless it is added here.
            /// </summary>
            public ActiviteEtalonLookup(ActiviteEtalon activiteSource)
            {
                CodeActivite = activiteSource.CodeActivite;
                Libelle = activiteSource.Libelle;
                ActiviteEtalonId = activiteSource.ActiviteEtalonId;
                AxeEtalonId = activiteSource.AxeEtalonId;
                DomaineEtalonId = activiteSource.DomaineEtalonId;
                DossierEtalonId = activiteSource.DossierEtalonId;
                EstAffectable = activiteSource.EstAffectable;
                EstCreationSousActivitePossible = activiteSource.EstCreationSousActivitePossible;
                EstStructure = activiteSource.EstStructure;
            }

            /// <summary>
            /// Computed from CodeActivite on each read; RechercherElementDansEtalon compares it
            /// with the assembled code of the loaded etalon.
            /// </summary>
            public string CodeFusion
            {
                get { return CodeActiviteRules.AssemblerCodeActivite(CodeActivite); }
            }
        }
        #endregion
    }
}

/*
 * Provides a VAT-code lookup whose entries come from the company's VAT codes and, when the
 * standard (étalon) is managed, from standard VAT entries that can be turned into company codes.
 * LoadEntities asks TVADataProvider for the dossier's codes, filters them by the parameters'
 * exercise, validity dates, class and type, and maps each one to a TVALookup. That mapping adds
 * the active rate, the account and the free rate for the chosen exercise. Search and
 * UnknownValueToNewEntity add to the base behaviour: they load or create a code from the typed
 * text, build a placeholder, or report an error. The étalon region loads, filters and maps the
 * standard entries in the same way, creates company codes through the VAT service and synchronises
 * the creation result. Every step reads the current Params, so changing Params changes what each
 * call returns.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes
{
	using System;
    using System.Linq;
    using System.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.Collections.Generic;
    using Lanlavik.Data.Query;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows.Lookups.Internal;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Rights;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

    /// <summary>
    /// TSelf is the concrete module type and must have a parameterless constructor. The other type
    /// arguments fix TVALookup as the entity, TVAEtalon as the standard entity and
    /// CodeTVALookupParams as the parameters.
    /// </summary>
    public abstract class CodeTVALookupModuleBase<TSelf, TKey> : EtalonLookupModuleBase<TSelf, TVALookup, TVALookupView, TVAEtalon, TKey, CodeTVALookupParams, CodeTVALookupParamsView>
        where TSelf : EtalonLookupModuleBase<TSelf, TVALookup, TVALookupView, TVAEtalon, TKey, CodeTVALookupParams, CodeTVALookupParamsView>, new()
    {
        protected CodeTVALookupModuleBase()
        {
            // The handler is attached to the instance exposed as a static member of the params
            // view type, so each module construction adds one more subscription to that same
            // event.
            CodeTVALookupParamsView.CodeTVALookupParamsViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<CodeTVALookupParams, CodeTVALookupParamsView>>(TParamsView_Validating);
        }

        /// <summary>
        /// The property has the same name as its type, so the type is fully qualified. The provider
        /// is resolved through InstanceFor on every access.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider TVADataProvider
        {
            get { return InstanceFor<TVADataProvider>(TVADataProvider.Description); }
        }

        /// <summary>
        /// The displayed text is the code without surrounding whitespace, so a stored code of "A1
        /// " shows as "A1".
        /// </summary>
        protected override string ViewToText(TVALookupView view)
        {
            return view.Entity.Code.Trim();
        }

        /// <summary>
        /// The projection is deferred: each enumeration runs InitialiserTVALookup again, including
        /// the account load done for each code.
        /// </summary>
        protected override IEnumerable<TVALookup> LoadEntities()
        {
            return ObtenirListeTVA().Select(tva => InitialiserTVALookup(tva));
        }

        private IEnumerable<TVA> ObtenirListeTVA()
        {
            // Loads the whole company list for the domain and dossier; filtering then happens in
            // memory. If the result check fails, an empty list is returned instead of an error.
            var businessResult = TVADataProvider.ChargerTVAEntreprise(Params.Entity.DomaineId, Params.Entity.DossierId);

            if (CheckBusinessResult(businessResult))
            {
                // The exercise filter keeps a code that has a ListeTvaExo entry for the selected
                // exercise, or keeps every code when no exercise is set. The two date filters keep
                // codes whose validity period overlaps the requested range, with a null bound
                // counting as open. For example, a code ending before the requested start is
                // dropped, and so is one starting after the requested end. AfficherCodesNonValides
                // turns off only the date filters. The class and type filters apply only when set,
                // and the result is ordered by code.
                return businessResult.Value
                    .Where(v => v.ListeTvaExo.FirstOrDefault(e => e.ExerciceId.IsEqual(Params.Entity.ExerciceId)) != null || !Params.Entity.ExerciceId.HasValue)
                    .Where(v => base.Params.AfficherCodesNonValides || ((!Params.Entity.DateDebut.HasValue || (v.DateFin == null || v.DateFin.IsGreaterThanOrEqualTo(Params.Entity.DateDebut)))))
                    .Where(v => base.Params.AfficherCodesNonValides || ((!Params.Entity.DateFin.HasValue || (v.DateDebut == null || v.DateDebut.IsLessThanOrEqualTo(Params.Entity.DateFin)))))
                    .Where(v => (Params.Entity.ClasseTVA == null || v.ClasseTVA == Params.Entity.ClasseTVA))
                    .Where(v => (Params.Entity.TypeCodeTVA == null || v.TypeCodeTVA == Params.Entity.TypeCodeTVA))
                    .OrderBy(v => v.Code);
            }
            else
            {
                return new List<TVA>();
            }
        }

        /// <summary>
        /// Initialiser le code VT à partir d'un dossierId, dates et d'un code
        /// </summary>
        protected TVALookup InitialiserTVALookup(Guid dossierId, DateTime? dateDebut, DateTime? dateFin, string codeTVA)
        {
            // Builds a placeholder for a code that is not stored. It gets a fresh Guid on each
            // call, so two placeholders for the same text never share an Id, and only dossier,
            // dates and code are set.
            var tvaLookup = new TVALookup
            {
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                DateDebut = dateDebut,
                DateFin = dateFin,
                Code = codeTVA
            };

            return tvaLookup;
        }

        /// <summary>
        /// Maps a stored VAT code into a lookup, keeping its own Id so the lookup points to the
        /// stored code.
        /// </summary>
        protected TVALookup InitialiserTVALookup(TVA tva)
        {
            var tvaLookup = new TVALookup()
            {
                Code = tva.Code,
                DossierId = tva.DossierId,
                FaitGenerateurTVA = tva.FaitGenerateurTVA,
                Id = tva.Id,
                Libelle = tva.Libelle,
                TypeCodeTVA = tva.TypeCodeTVA,
                DateDebut = tva.DateDebut,
                DateFin = tva.DateFin,
                TypeTauxTVA = tva.TypeTauxTVA
            };

            // The territory code exists only when an operation type is attached; otherwise the
            // lookup keeps its default.
            if (tva.TypeOperationTVA != null)
            {
                tvaLookup.CodeTerritoireTVA = tva.TypeOperationTVA.CodeTerritoireTVA;
            }

            // The active rate is computed only when the rate type has at least one value. TVARules
            // receives today's date from the default UI context and the params date range.
            if (tvaLookup.TypeTauxTVA != null && tvaLookup.TypeTauxTVA.ListeValeurTauxTVA != null && tvaLookup.TypeTauxTVA.ListeValeurTauxTVA.Count > 0)
            {
                tvaLookup.TauxActif = TVARules.DonneValeurTauxActifTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour.Date, Params.DateDebut, Params.DateFin, tva.TypeTauxTVA.ListeValeurTauxTVA);
            }

            if (tva.ListeTvaExo != null)
            {
                // Per-exercise data comes from the params exercise if set, otherwise from the
                // current dossier's default exercise.
                var exerciceIdRecherche = (Params.ExerciceId.HasValue ? Params.ExerciceId.GetValueOrDefault() : InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
                var tvaexo = tva.ListeTvaExo.FirstOrDefault(exo => exo.ExerciceId.IsEqual(exerciceIdRecherche));

                if (tvaexo != null)
                {
                    // The account is loaded with the dossier, exercise and account id of the
                    // matching exercise entry. Compte stays unset if the load fails or returns
                    // nothing.
                    var comptebr = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(Params.DossierId, tvaexo.ExerciceId, tvaexo.CompteId);

                    if (CheckBusinessResult(comptebr) && comptebr.Value != null)
                        tvaLookup.Compte = comptebr.Value.CompteInfosBase.Compte;

                    // TauxLibre is copied only when the exercise entry defines one.
                    if (tvaexo.TauxLibre != null)
                        tvaLookup.TauxLibre = tvaexo.TauxLibre.GetValueOrDefault();
                }
            }

            return tvaLookup;
        }

        protected override TVALookupView Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            // The typed text is kept before the base search, because the base call overwrites
            // autocompletion through its out parameter.
            var searchExpression = param.Criteria.ToString();
            autocompletion = searchExpression;

            var viewResult = base.Search(param, options, out autocompletion);

            // A completion different from the typed text means the base search found no exact
            // match. When the standard is managed, the provider is then asked to load or create a
            // code for that exact text, using the params exercise or the default one and the
            // dossier's account number length.
            if (EstGestionEtalon && !string.Equals(autocompletion, searchExpression))
            {
                var exerciceId = Params.Entity.ExerciceId.HasValue
                    ? Params.Entity.ExerciceId.Value
                    : InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
                var creationResult = TVADataProvider.ChargerCreerTVAParCode(Params.Entity.DossierId, exerciceId, searchExpression, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                if (creationResult.IsSuccess && creationResult.Value != null)
                {
                    viewResult = CreateView(InitialiserTVALookup(creationResult.Value));
                    // On success, the completion is reset to the typed text so the created code is
                    // shown as typed.
                    autocompletion = searchExpression;
                }
            }

            // This is the last fallback: it runs only when nothing was found, the params allow
            // searching codes outside the list, and text was typed. It loads the code directly
            // from the dossier and leaves the autocompletion unchanged.
            if (viewResult == null && Params.Entity.RechercheCodeTVANonPresent && !string.IsNullOrEmpty(searchExpression))
            {
                var chargementResult = TVADataProvider.ChargerTVA(Params.Entity.DossierId, searchExpression);

                if (chargementResult.IsSuccess && chargementResult.Value != null)
                {
                    viewResult = CreateView(InitialiserTVALookup(chargementResult.Value));
                }
            }

            return viewResult;
        }

        /// <summary>
        /// Turns unknown text into an entity along three paths. If free entry is allowed, the code
        /// is created from the standard when possible, otherwise a placeholder is built. If only
        /// automatic creation is allowed, the code is created or an error is added. If neither is
        /// allowed, an error is always added.
        /// </summary>
        protected override TVALookup UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            var businessResult = new BusinessResult<TVALookup>();
            // Empty or null text gives null without any error.
            if (string.IsNullOrEmpty(text))
                return null;

            if (Params.Entity.AutoriseSaisieInexistant)
            {
                if (Params.Entity.AutoriseCreationAutomatique && EstGestionEtalon)
                {
                    var creationResult = GererCreationAutoDepuisEtalon(text);
                    businessResult.Merge(creationResult);

                    if (creationResult.IsSuccess)
                        businessResult.Value = creationResult.Value;
                }

                // A placeholder is built only when no creation was tried, or creation succeeded
                // but returned no value. A failed creation leaves an error merged in, and Value
                // stays null.
                if (businessResult.IsSuccess && businessResult.Value == null)
                {
                    businessResult.Value = InitialiserTVALookup(Params.Entity.DossierId, Params.Entity.DateDebut, Params.Entity.DateFin, text);
                }
            }
            else if (Params.Entity.AutoriseCreationAutomatique)
            {
                if (EstGestionEtalon)
                {
                    var creationResult = GererCreationAutoDepuisEtalon(text);
                    businessResult.Merge(creationResult);

                    if (creationResult.IsSuccess)
                        businessResult.Value = creationResult.Value;
                }

                if (businessResult.IsSuccess && businessResult.Value == null)
                {
                    // The error code tells apart a dossier whose standard rights forbid creating
                    // VAT codes, including a dossier with no standard rights, from a code that
                    // simply does not exist.
                    if (DossierCourant.AutorisationsEtalon == null || !DossierCourant.AutorisationsEtalon.AutoriseCreationCodeTva)
                    {
                        businessResult.AddError(BusinessErrorKindsCompta.TVA.TVAInexistant, TVAErrorsCodes.CreationCodeTVAInterdite, text);
                    }
                    else
                    {
                        businessResult.AddError(BusinessErrorKindsCompta.TVA.TVAInexistant, TVAErrorsCodes.TVAInexistant, text);
                    }
                }
            }
            else
            {
                businessResult.AddError(BusinessErrorKindsCompta.TVA.TVAInexistant, TVAErrorsCodes.TVAInexistant, text);
            }

            // Accumulated errors are passed to CheckBusinessResult. The returned value is null on
            // every error path.
            CheckBusinessResult(businessResult);

            return businessResult.Value;
        }
        
        #region Transformation Etalon


        /// <summary>
        /// Id du dossier courant
        /// </summary>
        protected override Guid DossierCourantId
        {
            get { return Params.DossierId; }
        }


        /// <summary>
        /// Charger la liste des entités en provenance de l'étalon
        /// </summary>
        protected override IEnumerable<TVAEtalon> LoadEtalonEntities()
        {
            // Starts with an empty list, so a failed load returns an empty sequence. A successful
            // load with a null value returns null.
            IEnumerable<TVAEtalon> listTvaEtalon = new List<TVAEtalon>();
            var businessResult = this.TVADataProvider.ChargerListeTvaEtalon(Params.Entity.DossierId);

            if (CheckBusinessResult(businessResult))
            {
                listTvaEtalon = businessResult.Value;

                if (listTvaEtalon != null)
                {
                    // Deferred projection: each enumeration maps the entries again and repeats the
                    // rate-type lookup for each entry.
                    listTvaEtalon = listTvaEtalon.OrderBy(tva => tva.Code).Select(etalon => InitialiserTVAEtalon(etalon));
                }
            }

            return listTvaEtalon;
        }

        /// <summary>
        /// Builds the lookup form of a standard entry, which can stand in for a TVAEtalon in the
        /// standard list.
        /// </summary>
        protected TVAEtalonLookup InitialiserTVAEtalon(TVAEtalon tvaEtalon)
        {
            var tvaEtalonLookup = new TVAEtalonLookup
            {
                ClasseTVA = tvaEtalon.ClasseTVA,
                Code = tvaEtalon.Code,
                DateDebut = tvaEtalon.DateDebut,
                DateFin = tvaEtalon.DateFin,
                DomaineEtalonId = tvaEtalon.DomaineEtalonId,
                DossierEtalonId = tvaEtalon.DossierEtalonId,
                FaitGenerateurTVA = tvaEtalon.FaitGenerateurTVA,
                Libelle = tvaEtalon.Libelle,
                TVAEtalonId = tvaEtalon.TVAEtalonId,
                TypeCodeTVA = tvaEtalon.TypeCodeTVA,
                TypeTauxTVACode = tvaEtalon.TypeTauxTVACode,
                TauxLibre = tvaEtalon.TauxLibre,
                Compte = tvaEtalon.Compte,
                CodeTerritoireTVA = tvaEtalon.CodeTerritoireTVA
            };

            // The active rate is resolved from the standard rate-type parameters by code. It is
            // set only when the code is non-empty and the rate type has values.
            if (!string.IsNullOrEmpty(tvaEtalonLookup.TypeTauxTVACode))
            {
                var typeTauxBr = InstanceFor<Administrations.ParametragesStandards.TVAs.TypeTauxTVADataProvider>(Administrations.ParametragesStandards.TVAs.TypeTauxTVADataProvider.Description).DonneTypeTauxTVAParCode(tvaEtalonLookup.TypeTauxTVACode);
                if (CheckBusinessResult(typeTauxBr) && typeTauxBr.Value != null && typeTauxBr.Value.ListeValeurTauxTVA != null && typeTauxBr.Value.ListeValeurTauxTVA.Count > 0)
                {
                    tvaEtalonLookup.TauxActif = TVARules.DonneValeurTauxActifTVA(UIContextBase<EntreeComptaUIContext>.DefaultContext.DateJour.Date, Params.DateDebut, Params.DateFin, typeTauxBr.Value.ListeValeurTauxTVA);
                }
            }

            return tvaEtalonLookup;
        }

        /// <summary>
        /// Filtrer une liste d'entités étalons
        /// </summary>
        protected override IEnumerable<TVAEtalon> FiltrerEtalonEntities(IEnumerable<TVAEtalon> etalonEntities)
        {
            return etalonEntities
                .Where(v => base.Params.AfficherCodesNonValides || ((!Params.Entity.DateDebut.HasValue || (v.DateFin == null || v.DateFin.IsGreaterThanOrEqualTo(Params.Entity.DateDebut)))))
                .Where(v => base.Params.AfficherCodesNonValides || ((!Params.Entity.DateFin.HasValue || (v.DateDebut == null || v.DateDebut.IsLessThanOrEqualTo(Params.Entity.DateFin)))))
                .Where(v => (Params.Entity.ClasseTVA == null || v.ClasseTVA == Params.Entity.ClasseTVA))
                .Where(v => (Params.Entity.TypeCodeTVA == null || v.TypeCodeTVA == Params.Entity.TypeCodeTVA))
                .OrderBy(tva => tva.Code).ToList();
        }

        /// <summary>
        /// Est-il possible de créer automatiquement un élément étalon ?
        /// </summary>
        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Automatic creation needs the ConsultationInternet standard role on the current
            // dossier. It also needs either the selected exercise to be open, or, when none is
            // selected, at least one open exercise.
            if (DossierEtalonRules.PossedeRole(DossierCourant, RoleEtalon.ConsultationInternet))
            {
                if (Params.Entity.ExerciceId.HasValue)
                {
                    var businessResultExercice = this.ExerciceDataProvider.ChargerExercice(Params.Entity.DossierId, Params.Entity.ExerciceId.Value);

                    if (CheckBusinessResult(businessResultExercice) && businessResultExercice.Value != null && businessResultExercice.Value.EtatExerciceId == EtatExercice.Ouvert)
                    {
                        return true;
                    }
                }
                else
                {
                    var businessResultExercicesOuverts = DonnerListeIdExercicesOuverts();

                    if (CheckBusinessResult(businessResultExercicesOuverts) && businessResultExercicesOuverts.Value != null && businessResultExercicesOuverts.Value.Count > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rechercher un élément dans l'étalon par la clé et indiquer si le contexte est une création d'élément
        /// </summary>
        protected override BusinessResult<TVAEtalon> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {
            // LoadEtalonEntities is called again here, so the standard list is reloaded from the
            // provider on each search.
            var brResult = new BusinessResult<TVAEtalon>() { Value = TVARules.RechercherTVAEtalon(cle, LoadEtalonEntities()) };
            if (brResult.IsSuccess && brResult.Value != null)
            {
                // Si l'étalon se trouve dans la liste des entités déjà chargée alors retourner la version LookUp
                brResult.Value = (TVAEtalon)EtalonItems.Cast<TVAEtalonLookup>().FirstOrDefault(a => a.Code == brResult.Value.Code);
            }

            return brResult;
        }

        /// <summary>
        /// Rechercher si un élément étalon se trouve déjà dans l'entreprise
        /// </summary>
        protected override TVALookupView RechercherElementDansEntreprise(TVAEtalon entiteEtalon)
        {
            // Matching uses ordinal, case-sensitive equality on Code, so "a1" does not match "A1".
            return this.Items.FirstOrDefault(v => v.Code == entiteEtalon.Code);
        }

        /// <summary>
        /// Créer l'élément étalon depuis l'étalon
        /// </summary>
        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(TVAEtalon entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            var businessResult = new BusinessResult<Guid?>();

            // The first open exercise id is read before the params check, so listeIdExosOuverts
            // must hold at least one id even when an exercise is selected.
            Guid exerciceId = listeIdExosOuverts[0];
            if (Params.Entity.ExerciceId.HasValue)
            {
                exerciceId = Params.Entity.ExerciceId.Value;
            }

            // The service receives the standard entry's own, dossier and domain ids, plus the
            // account number length converted to int.
            var creationResult = Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance.CreerTvaDepuisEtalon(Params.Entity.DossierId, exerciceId, entiteEtalon.TVAEtalonId, entiteEtalon.DossierEtalonId, entiteEtalon.DomaineEtalonId, (int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
            businessResult.Merge(creationResult);

            if (businessResult.IsSuccess && creationResult != null)
            {
                // On success, the Value becomes the created code's id. The creation result is then
                // synchronised for the open exercises with Tva as its origin, and any errors from
                // that step are merged in.
                businessResult.Value = creationResult.Value.IdResultat;
                businessResult.Merge(ResultatCreationCacheManager.Synchroniser(this, Params.Entity.DossierId, listeIdExosOuverts, creationResult.Value, ProvenanceCreation.Tva));
            }

            return businessResult;
        }

        /// <summary>
        /// Charger l'élément en provenance de l'étalon
        /// </summary>
        protected override TVALookup ChargerEntityCreeEnAuto(Guid id)
        {
            // Reloads the just-created code by id so the lookup reflects what was stored. It
            // returns null when the load fails or finds nothing.
            var businessResult = TVADataProvider.ChargerTVA(Params.Entity.DossierId, id);
            CheckBusinessResult(businessResult);

            if (businessResult.IsSuccess && businessResult.Value != null)
            {
                return InitialiserTVALookup(businessResult.Value);
            }

            return null;
        }

        protected override TVALookup InitialiserElementFictifDepuisEtalon(TVAEtalon etalonEntity)
        {
            // The placeholder takes the standard entry's code with the params dossier and dates,
            // and gets a fresh Id, not the standard entry's id.
            return InitialiserTVALookup(Params.DossierId, Params.DateDebut, Params.DateFin, etalonEntity.Code);
        }

        protected override string EtalonEntityToText(TVAEtalon etalonEntity)
        {
            // A null standard entry gives null text instead of throwing.
            return etalonEntity?.Code;
        }

        #endregion

        #region FilterVisibility

        [DependOn("Params.NePasVoirCodesNonValides")]
        [DependOn("Params.DateDebut")]
        public Visibility FilterVisibility
        {
            get
            {
                // Only an Update right on the show-invalid-codes option makes the filter visible.
                // Any other right type collapses it.
                if (Params.AfficherCodesNonValidesRightType == RightType.Update)
                    return Visibility.Visible;
                else
                    return Visibility.Collapsed;
            }
        }

        protected override void ClearFiltersInternal()
        {
            // Resetting this flag turns the date-validity filters back on for both the company and
            // the standard lists.
            Params.AfficherCodesNonValides = false;
        }

        #endregion

    }
}

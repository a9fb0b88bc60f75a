/*
 * Resolves journals for a lookup: it loads the journals matching the lookup filters, and turns
 * typed text into a journal. The text may match an existing journal of the dossier and exercice, a
 * journal created from the étalon, or a blank placeholder; otherwise the lookup reports an error.
 * Every load and check reads the filters in Params.Entity.Filtres, so the dossier, exercice and
 * criteria set there drive the whole module. VerifierJournalConformeFiltre runs first in
 * UnknownValueToNewEntity and may ask the user to confirm a journal outside the filters. The
 * constructor also hooks the counterpart account lookup, so that lookup inherits this module's
 * domain, dossier and exercice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data.Query;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    /// <summary>
    /// Module de recherche de la présentation de lookup des journaux.
    /// </summary>
    /// <typeparam name="TSelf">Le type de module lui-même.</typeparam>
    public abstract class JournalLookupModuleBase<TSelf, TKey>
        : EtalonLookupModuleBase<TSelf, Journal, JournalView, JournalEtalon, TKey, JournalLookupParams>
        where TSelf : EtalonLookupModuleBase<TSelf, Journal, JournalView, JournalEtalon, TKey, JournalLookupParams>, new()
    {
        /// <summary>
        /// Instancie une nouvelle instance de la classe <see cref="JournalLookupModuleBase{TSelf, TKey}"/>.
        /// </summary>
        protected JournalLookupModuleBase()
        {
            // Each instance subscribes to the Initialize event of the account lookup bound to the
            // counterpart account property. Its filters are then seeded from this module whenever
            // that lookup initializes.
            CompteLookupModule.LookupEvents[JournalView.CptContrepartieIdProperty].Initialize += JournalLookupModule_Initialize;
        }

        //Bug 214590 : intialisation du filtre de la lookup contrepartie 
        private void JournalLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Only domain, dossier and exercice are copied, from this.Entity.Params.Filtres, so
            // counterpart accounts are searched in the same context; the account lookup's other
            // filter fields keep their own values.
            e.Params.Filtres.FiltreCompte.DomaineId = this.Entity.Params.Filtres.DomaineId;
            e.Params.Filtres.FiltreCompte.DossierId = this.Entity.Params.Filtres.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.Entity.Params.Filtres.ExerciceId;
        }
 
        #region EtalonLookupModuleBase

        #region redeclarations, charger entités et créer params
        /// <summary>
        /// Gets the <see cref="JournalDataProvider"/> instance.
        /// </summary>
        protected JournalDataProvider JournalDataProvider
        {
            // Resolved through InstanceFor on every access, keyed by the provider's Description.
            get { return this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description); }
        }

        /// <inheritdoc />
        protected override IEnumerable<Journal> LoadEntities()
        {
            // Starts from an empty list so a failed load yields an empty sequence rather than
            // null; the provider's value is used only when the result succeeded.
            IEnumerable<Journal> result = new List<Journal>();
            var loadResult = JournalDataProvider.ObtenirListeJournauxFiltree(this.Entity.Params.Filtres);
            this.CheckBusinessResult(loadResult);
            if (loadResult.IsSuccess)
            {
                result = loadResult.Value;

            }
            return result;
        }

        /// <inheritdoc />
        public override object CreateParams()
        {
            // Filtres is created empty so later code can read Params.Entity.Filtres without a null
            // check on the filter object itself; no criterion is set, so nothing is restricted
            // until a caller fills it.
            return new JournalLookupParams() { Filtres = new JournalQueryFilter() };
        }
        #endregion redeclarations lookup

        #region implémentations protected
        /// <inheritdoc />
        protected override Journal UnknownValueToNewEntity(string text, UnknownValueToNewItemArgs e)
        {
            // Resolution runs in a fixed order, and each later step runs only while the merged
            // result is successful and still has no value: filter conformity, existing journal in
            // the dossier and exercice, étalon, then blank journal or error.
            var loadResult = new BusinessResult<Journal>();

            // Null or empty text resolves to null without loading anything or adding errors.
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            // The conformity check may load the journal and show a confirmation dialog; any error
            // it adds makes loadResult fail, which skips every lookup below.
            var resultVerifierConformeFiltre = VerifierJournalConformeFiltre(text);
            loadResult.Merge(resultVerifierConformeFiltre);

            // On cherche d'abord un journal qui existe sur le dossier pour l'exercice.
            if (loadResult.IsSuccess && loadResult.Value == null)
            {
                // Searches by code in the current dossier and exercice; for example, typing a code
                // with no journal there leaves Value null and moves on to the étalon.
                var resultVerifierJournal = JournalDataProvider.ChargerJournal(
                    Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId, text);

                // Ajout du résultat de la récupération du journal à partir de la base.
                loadResult.Merge(resultVerifierJournal);
                if (loadResult.IsSuccess)
                {
                    loadResult.Value = resultVerifierJournal.Value;
                }
            }

            // On cherche ensuite un journal à partir de l'étalon
            if (loadResult.IsSuccess && loadResult.Value == null)
            {
                //On commence par voir s'il est possible de creer un nouveau le texte saisi depuis etalon
                if (Params.Entity.AutoriseSaisieInexistant)
                {
                    // Si autorise la création auto
                    if (Params.Entity.AutoriseCreationAutomatique && EstGestionEtalon)
                    {
                        // Création du journal depuis l'étalon
                        var resultCreerDepuisEtalon = GererCreationAutoDepuisEtalon(text);

                        // Ajout du résultat de la création depuis l'étalon
                        loadResult.Merge(resultCreerDepuisEtalon);
                        if (resultCreerDepuisEtalon.IsSuccess)
                        {
                            loadResult.Value = resultCreerDepuisEtalon.Value;
                        }
                    }

                    // Si le journal n'existe pas, ni dans le dossier, ni sur l'étalon, et qu'on autorise sa saisie, on le crée vide
                    if (loadResult.IsSuccess && loadResult.Value == null)
                    {
                        // On autorise la saisie...
                        loadResult.Value = InitialiserJournal(
                            Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId, text);
                    }
                }
                else if (Params.Entity.AutoriseCreationAutomatique)
                {
                    // sinon on autorise la création depuis l'étalon : on peut chercher dans l'étalon
                    if (EstGestionEtalon)
                    {
                        var resultCreerDepuisEtalon = GererCreationAutoDepuisEtalon(text);

                        // Ajout du résultat de la création depuis l'étalon
                        loadResult.Merge(resultCreerDepuisEtalon);
                        if (resultCreerDepuisEtalon.IsSuccess)
                        {
                            loadResult.Value = resultCreerDepuisEtalon.Value;
                        }
                    }

                    // On ne saisit pas le texte (fictif) qui n'a été trouvé ni dans le dossier, ni 
                    // sur l'étalon.
                    if (loadResult.IsSuccess && loadResult.Value == null)
                    {
                        // 86111 : distinguer la création interdite
                        if (DossierCourant.AutorisationsEtalon == null || !DossierCourant.AutorisationsEtalon.AutoriseCreationJnl)
                        {
                            loadResult.AddError(
                                BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant,
                                JournauxErrorsCodes.CreationJournalInterdite,
                                text);
                        }
                        else
                        {
                            loadResult.AddError(
                                BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant,
                                JournauxErrorsCodes.JournalInexistant,
                                text);
                        }
                    }
                }
                else
                {
                    // With neither free entry nor automatic creation allowed, any code not found
                    // in the dossier is rejected.
                    loadResult.AddError(
                        BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant,
                        JournauxErrorsCodes.JournalInexistant,
                        text);
                }
            }

            // Value is null whenever no step found or built a journal, including every error path
            // above.
            CheckBusinessResult(loadResult);
            return loadResult.Value;
        }

        /// <inheritdoc />
        protected override JournalView Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
        {
            autocompletion = param.Criteria.ToString();
            // The caller receives the autocompletion value set by the base search, since the base
            // call assigns the same out parameter.
            return base.Search(param, options, out autocompletion);
        }

        /// <summary>
        /// Initialiser un journal.
        /// </summary>
        /// <param name="dossierId">Le dossier sélectionné</param>
        /// <param name="exerciceId">L'exercice sélectionné</param>
        /// <param name="codeJournal">Le code du journal</param>
        /// <returns>Le journal initialisé</returns>
        protected Journal InitialiserJournal(Guid dossierId, Guid exerciceId, string codeJournal)
        {
            // Each call draws a new Guid, so two placeholders for the same code have distinct ids;
            // only id, dossier, exercice and code are set.
            return new Journal()
            {
                Id = Guid.NewGuid(),
                DossierId = dossierId,
                ExerciceId = exerciceId,
                Code = codeJournal
            };
        }
        /// <inheritdoc />
        protected override string ViewToText(JournalView view)
        {
            // Trimmed so padded codes display as typed, e.g. "AC  " becomes "AC".
            return view.Entity.Code.Trim();
        }
        #endregion implémentations

        #endregion EtalonLookupModuleBase

        #region EtalonLookupModuleBase etalon
        /// <inheritdoc />
        protected override Guid DossierCourantId
        {
            // The current dossier for étalon operations is the one in the lookup filters, not a
            // global context.
            get { return Params.Entity.Filtres.DossierId; }
        }
        /// <inheritdoc />
        protected override IEnumerable<JournalEtalon> LoadEtalonEntities()
        {
            // Étalon journals come sorted by code; a failed load or a null list gives an empty
            // list. The OrderBy is deferred, so sorting happens each time the sequence is
            // enumerated.
            BusinessResult<List<JournalEtalon>> loadResult = JournalDataProvider.ChargerListeJournalEtalon(Params.Entity.Filtres.DossierId);
            if (CheckBusinessResult(loadResult) && loadResult.Value != null)
            {
                return loadResult.Value.OrderBy(jnl => jnl.Code);
            }

            return new List<JournalEtalon>();
        }

        /// <inheritdoc />
        protected override IEnumerable<JournalEtalon> FiltrerEtalonEntities(IEnumerable<JournalEtalon> etalonEntities)
        {
            // Each criterion narrows the sequence only when set; a null EstMensuel or a null or
            // empty list means no restriction. For example, EstMensuel true with
            // ListeTypesJournaux {T} keeps only monthly étalon journals of type T.
            IEnumerable<JournalEtalon> etalonEntitiesFiltrees = etalonEntities;
            if (this.Params.Entity.Filtres.EstMensuel != null)
            {
                // The lambdas read this.Params.Entity.Filtres when the sequence is enumerated, so
                // filter changes made before enumeration still apply.
                etalonEntitiesFiltrees = etalonEntitiesFiltrees.Where(journal => Equals(journal.EstMensuel, this.Params.Entity.Filtres.EstMensuel));
            }
            if (!this.Params.Entity.Filtres.ListeClassesEcriture.IsNullOrEmpty())
            {
                etalonEntitiesFiltrees = etalonEntitiesFiltrees.Where(journal => this.Params.Entity.Filtres.ListeClassesEcriture.Contains(journal.ClasseEcriture));
            }
            if (!this.Params.Entity.Filtres.ListeTypesJournaux.IsNullOrEmpty())
            {
                etalonEntitiesFiltrees = etalonEntitiesFiltrees.Where(journal => this.Params.Entity.Filtres.ListeTypesJournaux.Contains(journal.TypeJournal));
            }
            return etalonEntitiesFiltrees;
        }

        /// <inheritdoc />
        protected override bool EstPossibleCreerAutoDepuisEtalon()
        {
            // Automatic creation is allowed only when the dossier holds the GestionDossierEtalon
            // role and its exercice loads successfully with state Ouvert; a failed or empty load
            // leaves it false.
            bool estAutoriseCreationAuto = false;
            if (DossierEtalonRules.PossedeRole(DossierCourant, RoleEtalon.GestionDossierEtalon))
            {
                BusinessResult<Exercice> resultObtentionExercice = ExerciceDataProvider.ChargerExercice(
                    this.Params.Entity.Filtres.DossierId, this.Params.Entity.Filtres.ExerciceId);

                if (this.CheckBusinessResult(resultObtentionExercice) && resultObtentionExercice.Value != null
                    && resultObtentionExercice.Value.EtatExerciceId == Periodes.Enumerations.EtatExercice.Ouvert)
                {
                    estAutoriseCreationAuto = true;
                }
            }

            return estAutoriseCreationAuto;
        }

        /// <inheritdoc />
        protected override BusinessResult<JournalEtalon> RechercherElementDansEtalon(string cle, bool estContexteCreation)
        {

            // Reloads the full étalon list on each call and takes the first journal whose code
            // equals the key, compared case-sensitively. The FiltrerEtalonEntities criteria are
            // not applied here, and no error is added when nothing matches.
            var result = new BusinessResult<JournalEtalon>
            {
                Value = LoadEtalonEntities().FirstOrDefault(j => j.Code.Equals(cle))
            };

            return result;
        }

        /// <inheritdoc />
        protected override JournalView RechercherElementDansEntreprise(JournalEtalon entiteEtalon)
        {
            // Matches the étalon journal to an already listed view by code; the static
            // string.Equals tolerates null codes on either side.
            return Items.FirstOrDefault(v => string.Equals(v.Code, entiteEtalon.Code));
        }

        /// <inheritdoc />
        protected override BusinessResult<Guid?> CreerElementDepuisEtalon(
            JournalEtalon entiteEtalon, List<Guid> listeIdExosOuverts)
        {
            var realisationResult = new BusinessResult<Guid?>();

            // The deletion-in-progress flag is computed before the service call and passed along
            // with it.
            var estEntiteSuppressionEnCours = this.EstEntiteSuppressionEnCours(entiteEtalon);

            // The service receives the dossier and exercice from the filters, the étalon ids, and
            // the current dossier's account number length cast to int.
            var serviceResult = ServiceProviderHelper<IJournalService>.Instance.CreerJournalDepuisEtalon(
                    Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId,
                    entiteEtalon.JournalEtalonId, entiteEtalon.DossierEtalonId,
                    entiteEtalon.DomaineEtalonId, (int)InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, estEntiteSuppressionEnCours);
            realisationResult.Merge(serviceResult);

            // On success the new journal id becomes the result value, and the cache
            // synchronisation result is merged so its errors also fail the creation.
            if (realisationResult.IsSuccess && serviceResult != null)
            {
                realisationResult.Value = serviceResult.Value.IdResultat;

                //Bug 181315 : synchroniser le cache avant de mettre en cache l'entité
                realisationResult.Merge(ResultatCreationCacheManager.Synchroniser(
                                this, Params.Entity.Filtres.DossierId, listeIdExosOuverts,
                                serviceResult.Value, ProvenanceCreation.Journal));
            }
            return realisationResult;
        }

        /// <inheritdoc />
        protected override Journal ChargerEntityCreeEnAuto(Guid id)
        {
            // Reloads the journal just created from the étalon by id, in the filter's dossier and
            // exercice; returns null if loading fails.
            var resultChargement = JournalDataProvider.ChargerJournal(Params.Entity.Filtres.DossierId,
                                                                    Params.Entity.Filtres.ExerciceId, id);
            CheckBusinessResult(resultChargement);
            if (resultChargement.IsSuccess)
            {
                return resultChargement.Value;
            }
            return null;
        }

        /// <inheritdoc />
        protected override Journal InitialiserElementFictifDepuisEtalon(JournalEtalon etalonEntity)
        {
            // The placeholder takes the étalon code but gets a new id and the filter's dossier and
            // exercice, so it is not tied to the étalon's identifiers.
            return InitialiserJournal(Params.Entity.Filtres.DossierId, Params.Entity.Filtres.ExerciceId, etalonEntity.Code);
        }   

        /// <inheritdoc />
        protected override string EtalonEntityToText(JournalEtalon etalonEntity)
        {
            // Null-safe: a null étalon entity gives null text instead of throwing.
            return etalonEntity?.Code;
        }

        /// <inheritdoc/>
        protected override bool EstEntiteSuppressionEnCours(JournalEtalon entiteEtalon)
        {
            // Delegates to the static check of SaisieParametrageJournauxModule, so this lookup and
            // that module apply the same rule.
            return Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.SaisieParametrageJournauxModule.EstEntiteSuppressionEnCours(entiteEtalon);
        }

        #endregion etalon

        #region conformité de la clé de lookup
        /// <summary>
        /// Vérifier si un journal est conforme à la clé de lookup.
        /// </summary>
        /// <param name="codeJournal">Le code du journal dont on vérifie la conformité 
        /// par rapport aux filtres de la lookup.</param>
        /// <returns>Le résultat de la vérification.</returns>
        protected BusinessResult VerifierJournalConformeFiltre(string codeJournal)
        {

            // Returns success with no checks when there are no params or filters, or when none of
            // the three criteria is set. An empty but non-null list still triggers the load;
            // HasElement then skips its check.
            var result = new BusinessResult();

            if (Params.Entity == null || Params.Entity.Filtres == null || (Params.Entity.Filtres.ListeClassesEcriture == null
                && Params.Entity.Filtres.ListeTypesJournaux == null
                && Params.Entity.Filtres.EstMensuel == null))
            {
                return result;
            }

            // A code that matches no journal leaves leJournal null, so no criterion is checked and
            // the text passes on to the later resolution steps.
            var resultJournal = JournalDataProvider.ChargerJournal(Params.Entity.Filtres.DossierId,
                Params.Entity.Filtres.ExerciceId, codeJournal);
            var leJournal = resultJournal.Value;

            result.Merge(resultJournal);

            if (result.IsSuccess && leJournal != null)
            {
                // A class outside the list is always an error unless the class filter is
                // non-blocking. In that case a confirmation is shown and only Cancel adds the
                // error.
                if (Params.Entity.Filtres.ListeClassesEcriture != null && Params.Entity.Filtres.ListeClassesEcriture.HasElement())
                {
                    if (!Params.Entity.Filtres.ListeClassesEcriture.Contains(leJournal.ClasseEcriture))
                    {
                        if (!Params.Entity.EstFiltreClasseJournalNonBloquant || DialogBox.Confirm(
                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.QuestionConformiteClasseJournalAvecFiltre",
                                this.ObtenirParametresMessageNonConformiteClasseAvecFiltre()) == System.Windows.MessageBoxResult.Cancel)
                        {
                            result.AddError(
                                COBusinessErrorKinds.ValeurHorsIntervalle,
                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ErreurConformiteClasseJournalAvecFiltre",
                                this.ObtenirParametresMessageNonConformiteClasseAvecFiltre());
                        }
                    }
                }
                if (Params.Entity.Filtres.ListeTypesJournaux != null && Params.Entity.Filtres.ListeTypesJournaux.HasElement())
                {
                    if (!Params.Entity.Filtres.ListeTypesJournaux.Contains(leJournal.TypeJournal))
                    {
                        // A type outside the list is also rejected without asking when the class
                        // check already failed, so no second dialog follows an earlier rejection.
                        if (!Params.Entity.EstFiltreTypeJournalNonBloquant || !result.IsSuccess || DialogBox.Confirm(
                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.QuestionConformiteTypeJournalAvecFiltre",
                                this.ObtenirParametresMessageNonConformiteTypeAvecFiltre()) == System.Windows.MessageBoxResult.Cancel)
                        {
                            result.AddError(
                                COBusinessErrorKinds.ValeurHorsIntervalle,
                                "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ErreurConformiteTypeJournalAvecFiltre",
                                this.ObtenirParametresMessageNonConformiteTypeAvecFiltre());
                        }
                    }
                }
                // Monthly mismatch is always blocking and never asks for confirmation, unlike the
                // class and type checks.
                if (Params.Entity.Filtres.EstMensuel != null)
                {
                    if (!Equals(leJournal.EstMensuel, Params.Entity.Filtres.EstMensuel))
                    {
                        result.AddError(
                            COBusinessErrorKinds.ValeurHorsIntervalle,
                            this.ObtenirMessageIdNonConformiteCaractereMensuelAvecFiltre());
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Obtenir le paramètre du message lié à la non conformité des classes de journaux à la recherche avec filtres, ou une string vide sinon.
        /// </summary>
        /// <returns>La listes des classes de journal avec conjonction de type ou.</returns>
        private string ObtenirParametresMessageNonConformiteClasseAvecFiltre()
        {
            // Builds one string from the class filter, putting the ConjonctionOU resource between
            // items, each part prefixed with a space. For example, {C1, C2} gives " " + res(C1) +
            // " " + ConjonctionOU + " " + res(C2). Without a non-empty class list it returns an
            // empty string.
            string parametresMessageNonConformiteClasseAvecFiltre = string.Empty;
            if (Params.Entity == null || Params.Entity.Filtres == null
                || Params.Entity.Filtres.ListeClassesEcriture == null || !Params.Entity.Filtres.ListeClassesEcriture.HasElement())
            {
                return parametresMessageNonConformiteClasseAvecFiltre;
            }
            foreach (var classeJournal in Params.Entity.Filtres.ListeClassesEcriture)
            {
                if (!StringHelper.IsNullOrEmpty(parametresMessageNonConformiteClasseAvecFiltre))
                {
                    parametresMessageNonConformiteClasseAvecFiltre += " " + ApplicationResources.Instance.GetString(
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ConjonctionOU");
                }
                parametresMessageNonConformiteClasseAvecFiltre += " " + EnumHelper.GetResourceString(classeJournal);
            }
            return parametresMessageNonConformiteClasseAvecFiltre;
        }
        /// <summary>
        /// Obtenir le paramètre du message lié à la non conformité du type de journaux à la recherche avec filtres, ou une string vide sinon.
        /// </summary>
        /// <returns>La listes des types de journal avec conjonction de type ou.</returns>
        private string ObtenirParametresMessageNonConformiteTypeAvecFiltre()
        {
            // Same construction as the class message, over ListeTypesJournaux; for {T1} it yields
            // " " + res(T1), and an empty string without a non-empty type list.
            string parametresMessageNonConformiteTypeAvecFiltre = string.Empty;
            if (Params.Entity == null || Params.Entity.Filtres == null
                || Params.Entity.Filtres.ListeTypesJournaux == null || !Params.Entity.Filtres.ListeTypesJournaux.HasElement())
            {
                return parametresMessageNonConformiteTypeAvecFiltre;
            }
            foreach (var typesJournal in Params.Entity.Filtres.ListeTypesJournaux)
            {
                if (!StringHelper.IsNullOrEmpty(parametresMessageNonConformiteTypeAvecFiltre))
                {
                    parametresMessageNonConformiteTypeAvecFiltre += " " + ApplicationResources.Instance.GetString(
                                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ConjonctionOU");
                }
                parametresMessageNonConformiteTypeAvecFiltre += " " + EnumHelper.GetResourceString(typesJournal);
            }
            return parametresMessageNonConformiteTypeAvecFiltre;
        }
        /// <summary>
        /// Obtenir l'identifiant du message lié au caractère mensuel du filtre.
        /// </summary>
        /// <returns>La clef du message dans les ressources</returns>
        private string ObtenirMessageIdNonConformiteCaractereMensuelAvecFiltre()
        {
            // Returns a resource key rather than a text: the EstMensuel1 key when the filter
            // expects monthly journals, the EstMensuel2 key when it expects non-monthly ones, and
            // an empty string when EstMensuel is not set.
            string cleMessageNonConformiteMensuelAvecFiltre = string.Empty;
            if (Params.Entity == null || Params.Entity.Filtres == null || Params.Entity.Filtres.EstMensuel == null)
            {
                return cleMessageNonConformiteMensuelAvecFiltre;
            }
            if ((bool) Params.Entity.Filtres.EstMensuel)
            {
                cleMessageNonConformiteMensuelAvecFiltre =
                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ErreurConformiteEstMensuel1JournalAvecFiltre";
            }
            else
            {
                cleMessageNonConformiteMensuelAvecFiltre =
                    "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes.Lookups.ErreurConformiteEstMensuel2JournalAvecFiltre";
            }
            return cleMessageNonConformiteMensuelAvecFiltre;
        }
        #endregion
    }
}

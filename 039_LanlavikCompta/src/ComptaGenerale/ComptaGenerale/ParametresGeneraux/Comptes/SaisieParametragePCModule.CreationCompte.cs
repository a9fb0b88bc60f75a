/*
 * Handles the property-change events of the chart-of-accounts entry module: it validates the
 * centralising and linked account fields, and it loads or builds an account when its number is
 * typed. When the number changes, an account already in the current exercise is loaded; otherwise
 * a new one is set up by CreerSaisieCompte, which reuses the most recent earlier exercise holding
 * that number and moves its analytic assignments onto the current exercise. The result goes
 * through SaisieParametragePCCompteUITransformation and is copied into CurrentItem. During that
 * copy, the ids of the objects already being edited are kept. The number's Changing event first
 * runs ControlerCreationComptePossible, a chain of checks in which each check runs only while the
 * previous ones succeeded.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using PropertyDescription = Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCModule :
        UIItemModule<SaisieParametragePCCompteUI, SaisieParametragePCCompteUIView, UIItemModuleManagerPC>,
        INotificationModule
    {
        /// <summary>
        /// Traitement de la propriété CompteCentralisateurId (Changing)
        /// </summary>
        private void CompteCentralisateurIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosCompl, CompteInfosComplView, System.Guid?> e)
        {
            // object.Equals compares the boxed values, so a proposed id equal to the edited
            // account's own id is caught, and a null proposal matches only when CompteId is null
            // too.
            if (object.Equals(e.ProposedValue, CompteId))
            {
                // The error is recorded on the event's business result against the
                // CompteCentralisateurId property, with a resource key as message; the handler
                // does nothing else with the value.
                e.BusinessResult.AddError(() => e.EntityView.CompteCentralisateurId, BusinessErrorKindsCompta.CptGeneral.ErreurControleCompte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CptCentralisateurEgalCptParam");
            }
        }

        /// <summary>
        /// Traitement de la propriété CompteCentralisateurId (Changed)
        /// </summary>
        private void CompteCentralisateurIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosCompl, CompteInfosComplView, System.Guid?> e)
        {
            // Only a newly set centralising account triggers the category association; clearing
            // the field leaves the current association untouched.
            if (e.CurrentValue.HasValue)
            {
                // The association works on CurrentItem.SaisieCompte.Compte for this dossier and
                // exercise, and its outcome is reported through the module's CheckBusinessResult
                // rather than the event's business result.
                CheckBusinessResult(CompteUIRules.AssocierCategorieCompteCentralisateur(e.CurrentValue.Value, CurrentItem.SaisieCompte.Compte, DossierId, Exercice.Id, this));
            }
        }

        /// <summary>
        /// A null proposed linked account reaches the check as Guid.Empty through
        /// GetValueOrDefault, so clearing the field is still checked.
        /// </summary>
        private void CompteLieIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosCompl, CompteInfosComplView, System.Guid?> e)
        {
            var br = CompteRules.EstCompteLieCompteCourant(CompteId, e.ProposedValue.GetValueOrDefault(), DossierId, Exercice.Id, FournisseurDonneesComptes);
            // Unlike the other Changing handlers, this result is passed to the module's
            // CheckBusinessResult instead of being merged into e.BusinessResult.
            CheckBusinessResult(br);
        }

        private void CompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteInfosBase, CompteInfosBaseView, string> e)
        {
            // Becomes true only when the typed number already exists in the current exercise; it
            // gates the EndEdit and after-save call at the end of the method.
            bool saisieCorrecte = false;
            BusinessResult resultats = new BusinessResult();

            // An empty or null number does nothing at all, not even the rights evaluation.
            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                // Only user-typed changes, or the first pass after the modal opens, are processed;
                // the flag is cleared at once so later programmatic changes of the number are
                // ignored.
                if (e.PropertyChangeTrigger == PropertyDescription.PropertyChangeTrigger.ByUI || PremierPassageModale)
                {
                    if (PremierPassageModale)
                    {
                        PremierPassageModale = false;
                    }

                    SaisieCompte saisieCompte = null;
                    // Looks the number up in the current dossier and exercise, using the dossier's
                    // account-number size; a null Value with a successful result means the account
                    // is not in the chart.
                    var brCompte = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCreerCompteParNumero(false, DossierId, Exercice.Id, e.CurrentValue, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                    resultats.Merge(brCompte);
                    // All further work, including EvaluerDroitCompte, depends on this lookup
                    // succeeding.
                    if (resultats.IsSuccess)
                    {
                        if (brCompte.Value != null)
                        {
                            // An existing account marks the entry as correct, which later triggers
                            // EndEdit and Manager_AfterSaveExecuted.
                            saisieCorrecte = true;
                            // Compte existant dans le PC, construction de la saisie compte à partir de celui-ci
                            Compte compteDerriereClone = brCompte.Value.DeepCopy();

                            saisieCompte = new SaisieCompte()
                            {
                                Compte = compteDerriereClone
                            };

                            // Cas spécifique du dossier étalon, initialisation des informations étalon
                            var estDossierEtalon = e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon;
                            // For the standard dossier, InfosEtalon is created empty first, so it
                            // is never null even when loading the standard data fails or returns
                            // nothing.
                            if (estDossierEtalon)
                            {
                                saisieCompte.InfosEtalon = new CompteInfosEtalon();
                                var brCompteInfosEtalon = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteEtalon(saisieCompte.Compte, false, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);
                                resultats.Merge(brCompteInfosEtalon);
                                // Standard data replaces the empty object only on success with a
                                // value, and it is duplicated through CompteRules rather than
                                // assigned.
                                if (resultats.IsSuccess && brCompteInfosEtalon.Value != null)
                                {
                                    saisieCompte.InfosEtalon = CompteRules.DupliquerCompteInfosEtalon(brCompteInfosEtalon.Value.CompteInfosEtalon);
                                }
                            }
                        }
                        else
                        {
                            // Compte saisi inexistant dans le PC, module à partir du compte générique choisi
                            var brSaisieCompte = CreerSaisieCompte(e.CurrentValue);
                            // On failure saisieCompte stays null, and the CheckBusinessResult
                            // below then stops before it is dereferenced.
                            resultats.Merge(brSaisieCompte);
                            if (resultats.IsSuccess)
                            {
                                saisieCompte = brSaisieCompte.Value;
                            }
                        }

                        // Everything that pushes data into CurrentItem is inside this check;
                        // EvaluerDroitCompte still runs after it whether it passes or not.
                        if (e.EntityView.CheckBusinessResult(resultats))
                        {
                            #region Gestion des données extra comptables

                            // Computed from the account and the dossier's number size before the
                            // transformation, so the UI object built below carries it.
                            saisieCompte.EstTypeCompteModifiable = CompteRules.EstTypeCompteModifiable(saisieCompte.Compte, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte);

                            // Récupération de la liste des axes pour construire l'UI saisie de l'affectation
                            var brListeAxes = InstanceFor<AxeDataProvider>(AxeDataProvider.Description).ChargerListeAxe(null, DossierId, Exercice.Id);
                            // The axis list of the current exercise is required to build the
                            // analytic assignment UI; if it fails or is null, nothing is copied
                            // into CurrentItem.
                            if (e.EntityView.CheckBusinessResult(brListeAxes) && brListeAxes.Value != null)
                            {
                                // The transformed object is only a source of values; CurrentItem
                                // keeps its own instances and receives the values through
                                // SetValues.
                                SaisieParametragePCCompteUI saisieParametragePCCompteUI = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIRules.SaisieParametragePCCompteUITransformation.SaisieCompteVersSaisieParametragePCCompteUI(saisieCompte, this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ContextDossierCourant>(Lanlavik.Compta.ComptaGenerale.ContextDossierCourant.Description).EstDossierEtalon, brListeAxes.Value);

                                // Traitement des resultats de recherche : saisie compte
                                CurrentItem.SaisieCompte.SetValues(saisieParametragePCCompteUI.SaisieCompte, false);

                                // et contenu : il faut preserver l'id du compte sinon il va tout supprimer en UpdateImmediat
                                // (Id différent avec la recherche à cet exercice antérieur)
                                var compteId = saisieParametragePCCompteUI.SaisieCompte.Compte.Id;
                                // The source account temporarily takes CurrentItem's id so that
                                // SetValues copies onto an object with the same id. Afterwards the
                                // view, its entity and the source all take the loaded id. For
                                // example, with current id Y and loaded id X, the copy runs with
                                // Y, then all three hold X.
                                saisieParametragePCCompteUI.SaisieCompte.Compte.Id = CurrentItem.SaisieCompte.Compte.Id;
                                CurrentItem.SaisieCompte.Compte.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte, false);
                                CurrentItem.SaisieCompte.Compte.Id = compteId;
                                CurrentItem.SaisieCompte.Compte.Entity.Id = compteId;
                                saisieParametragePCCompteUI.SaisieCompte.Compte.Id = compteId;

                                // Traitement des resultats de recherche : Sous-élements saisie compte
                                CurrentItem.SaisieCompte.Compte.CompteCommentaire.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteCommentaire, true);
                                // Sub-objects are copied with true as second argument, while the
                                // account itself was copied with false.
                                CurrentItem.SaisieCompte.Compte.CompteInfosBase.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosBase, true);
                                CurrentItem.SaisieCompte.Compte.CompteInfosCompl.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosCompl, true);
                                CurrentItem.SaisieCompte.Compte.CompteInfosExercice.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosExercice, true);
                                CurrentItem.SaisieCompte.Compte.CompteInfosExerciceCompl.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosExerciceCompl, true);
                                CurrentItem.SaisieCompte.Compte.CompteParamSaisie.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteParamSaisie, true);
                                // Free zones may be null in the source and are copied only when
                                // present.
                                if (saisieParametragePCCompteUI.SaisieCompte.Compte.CompteZonesLibres != null)
                                {
                                    CurrentItem.SaisieCompte.Compte.CompteZonesLibres.SetValues(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteZonesLibres, true);
                                }

                                // Cas spécifique du dossier étalon, traitement données étalon
                                var estDossierEtalon = e.EntityView.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon;
                                // Standard data is copied only for the standard dossier, where
                                // InfosEtalon was set earlier in this method or in
                                // CreerSaisieCompte.
                                if (estDossierEtalon)
                                {
                                    // Null lists are replaced by empty ones before copying, so
                                    // CurrentItem's standard data always receives lists.
                                    if (saisieParametragePCCompteUI.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna == null)
                                    {
                                        saisieParametragePCCompteUI.SaisieCompte.InfosEtalon.ListeCompteInfosEtalonAna = new System.Collections.Generic.List<LigneCtrlCptAnaActi>();
                                    }

                                    if (saisieParametragePCCompteUI.SaisieCompte.InfosEtalon.ListeTypeJnlAutorises == null)
                                    {
                                        saisieParametragePCCompteUI.SaisieCompte.InfosEtalon.ListeTypeJnlAutorises = new System.Collections.Generic.List<TypeJournal>();
                                    }

                                    CurrentItem.SaisieCompte.InfosEtalon.SetValues(saisieParametragePCCompteUI.SaisieCompte.InfosEtalon, true);
                                }


                                // Sous-éléments (conservation de l'id)
                                saisieParametragePCCompteUI.Date1.Id = CurrentItem.Date1.Id;
                                // Like the account, the date, quantity and number sub-items keep
                                // CurrentItem's ids; each source id is overwritten before its
                                // values are copied.
                                saisieParametragePCCompteUI.Date2.Id = CurrentItem.Date2.Id;
                                saisieParametragePCCompteUI.Quantite1.Id = CurrentItem.Quantite1.Id;
                                saisieParametragePCCompteUI.Quantite2.Id = CurrentItem.Quantite2.Id;
                                saisieParametragePCCompteUI.Numero.Id = CurrentItem.Numero.Id;

                                // Les envoi dans l'UI pour affichage
                                CurrentItem.Date1.SetValues(saisieParametragePCCompteUI.Date1, false);
                                CurrentItem.Date2.SetValues(saisieParametragePCCompteUI.Date2, false);
                                // Dates and number are copied before the assignment UI, which the
                                // following step needs.
                                CurrentItem.Numero.SetValues(saisieParametragePCCompteUI.Numero, false);

                                // Saisie des Param Saisie affectations (une fois qu'on a le n° compte en cache)
                                CurrentItem.ParamSaisieAffectationUI.SetValues(saisieParametragePCCompteUI.ParamSaisieAffectationUI, true);

                                // Quantities are copied last, with the same false flag as the
                                // dates.
                                CurrentItem.Quantite1.SetValues(saisieParametragePCCompteUI.Quantite1, false);
                                CurrentItem.Quantite2.SetValues(saisieParametragePCCompteUI.Quantite2, false);

                                // Association avec le compte centralisateur, si existant
                                if (saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosCompl.CompteCentralisateurId.HasValue)
                                {
                                    // Cas où le compte centralisateur est connu du compte généré en dynamique (PCG, PCA, PCAS, PCALOC)
                                    CheckBusinessResult(CompteUIRules.AssocierCategorieCompteCentralisateur(saisieParametragePCCompteUI.SaisieCompte.Compte.CompteInfosCompl.CompteCentralisateurId.Value,
                                                                                                            CurrentItem.SaisieCompte.Compte, DossierId, Exercice.Id, this));
                                }

                                // Blocages grilles lignes en fonction des booléens des journaux
                                var paramSaisieView = CurrentItem.SaisieCompte.Compte.CompteParamSaisie;
                                // PasArretColonneTVA is the negation of EstArretColonneTVA with
                                // null kept: true gives false, false gives true, null stays null.
                                paramSaisieView.PasArretColonneTVA = CurrentItem.SaisieCompte.Compte.CompteParamSaisie.EstArretColonneTVA == null ? null : (bool?)!CurrentItem.SaisieCompte.Compte.CompteParamSaisie.EstArretColonneTVA;

                                // Dans le cas ou la saisie devise n'est pas affichee, on reinitialise la devise
                                if (this.VisibiliteLookupDevise != Visibility.Visible && !CurrentItem.SaisieCompte.Compte.CompteInfosCompl.DeviseId.IsNullOrEmpty())
                                {
                                    // The currency is blanked with SetValueWithoutEdit when the
                                    // currency lookup is hidden, so a currency inherited from the
                                    // loaded account is not kept unseen.
                                    CurrentItem.SaisieCompte.Compte.CompteInfosCompl.SetValueWithoutEdit(CompteInfosComplView.DeviseIdProperty, string.Empty);
                                }
                                #endregion

                                #region Gestion du compte tiers associé uniquement à la création du compte auxiliaire

                                // Pending edits on the associated third-party account are
                                // cancelled before it is reloaded from UpdatingEntity's account,
                                // so stale input from an earlier number does not remain.
                                CurrentItem.SaisieCompteTiersAssocieUI.CancelEdit();
                                SaisieCompteTiersAssocieUIView.ChargerSaisieCompteTiersAssocieUI(CurrentItem, CurrentItem.UpdatingEntity.SaisieCompte.Compte);

                                #endregion

                                // Permet d'activer le champs "Type d'observation catégorie" si le compte centralisateur est déjà existant dans un autre compte
                                // Sauvegarde d'envoi des messages à l'UI lors de la création d'un compte générique à partir du compte centralisateur externe
                                if (saisieCorrecte)
                                {
                                    ((System.ComponentModel.IEditableObject)e.EntityView.Module).EndEdit();
                                    // For an existing account only, the module's edit is ended
                                    // through IEditableObject and the after-save handler is
                                    // invoked directly with null arguments.
                                    Manager_AfterSaveExecuted(this, null);
                                }
                            }
                        }

                        #region Evaluation des droits à l'évènement d'un changement de compte
                        // Runs whenever the first lookup succeeded, even when later checks stopped
                        // the copy.
                        EvaluerDroitCompte();
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Builds the entry for a number not found in the current exercise. On success Value holds
        /// it; on failure Value is left unset and callers read it only after IsSuccess.
        /// </summary>
        private BusinessResult<SaisieCompte> CreerSaisieCompte(string numeroCompte)
        {
            BusinessResult<SaisieCompte> result = new BusinessResult<SaisieCompte>();

            // The new account starts with the id of the account being edited; it is kept unless a
            // previous-exercise or exercise-independent account replaces it.
            SaisieCompte saisieCompte = new SaisieCompte { Compte = new Compte { Id = CurrentItem.UpdatingEntity.SaisieCompte.Compte.Id } };

            // Initialisation fills the account, including CompteInfosBase.Compte, from the number
            // and the dossier's standard flag and sizes; any failure skips the searches below.
            var br = CompteRules.InitialiserNouvelleSaisieCompte(saisieCompte, DossierId, Exercice.Id, numeroCompte,
                                                                 FournisseurDonneesParametresGeneraux,
                                                                 InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon,
                                                                 InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte,
                                                                 InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers);
            result.Merge(br);

            if (result.IsSuccess)
            {
                bool compteTrouve = false;

                // Recherche du compte dans les exercices précédents à partir de l'exercice courant
                var brListeExercice = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(DossierId);
                result.Merge(brListeExercice);
                // With no exercises, the search is skipped and the exercise-independent lookup
                // below is used.
                if (brListeExercice.IsSuccess && !brListeExercice.Value.IsNullOrEmpty())
                {
                    // Sorted newest first, so the loop takes the most recent exercise holding the
                    // number and stops there.
                    brListeExercice.Value = ExerciceRules.TrierListeExerciceDecroissante(brListeExercice.Value);
                    foreach (var exercice in brListeExercice.Value)
                    {
                        // Searches with the number stored by initialisation in
                        // CompteInfosBase.Compte, not the raw argument.
                        var brCompteExoPrecedent = CompteDataProvider.ChargerCompteParNumero(DossierId, exercice.Id, saisieCompte.Compte.CompteInfosBase.Compte);
                        // Every lookup is merged, so a failure in any exercise makes the final
                        // result fail even though the loop goes on.
                        result.Merge(brCompteExoPrecedent);
                        if (brCompteExoPrecedent.IsSuccess && brCompteExoPrecedent.Value != null)
                        {
                            Compte compteDerriereClone = brCompteExoPrecedent.Value.DeepCopy();
                            // The clone replaces the initialised account, keeping the earlier
                            // exercise's id; this is why the caller reassigns ids while copying
                            // into CurrentItem.
                            saisieCompte.Compte = compteDerriereClone;
                            saisieCompte.Compte.ExerciceId = Exercice.Id;
                            // Analytic assignments still point to the earlier exercise and are
                            // moved before the entry is returned.
                            result.Merge(MigrerAnalytiqueSurNouvelExo(saisieCompte));
                            compteTrouve = true;
                            break;
                        }
                    }
                }

                // Reached when no exercise holds the number, including when the exercise list was
                // empty or failed.
                if (!compteTrouve)
                {
                    // Chargement du compte indépendamment de l'exo (notamment pour controle violation "compte inexistant au plan comptable")
                    var brCompte = ServiceProviderHelper<ICompteService>.Instance.ChargerCompteSansExoParNumero(DossierId, saisieCompte.Compte.CompteInfosBase.Compte);
                    result.Merge(brCompte);
                    if (brCompte.IsSuccess && brCompte.Value != null)
                    {
                        // Récupération des caractéristiques du compte générique
                        saisieCompte.Compte.CompteInfosBase = brCompte.Value.CompteInfosBase;
                        // Only base and complementary infos are taken from the found account; the
                        // other parts stay as initialised.
                        saisieCompte.Compte.CompteInfosCompl = brCompte.Value.CompteInfosCompl;

                        // Attribution du nouvel Id au compte généré (pas celui du générique)
                        saisieCompte.Compte.Id = brCompte.Value.Id;
                        // The account keeps the current exercise even though it was found without
                        // one.
                        saisieCompte.Compte.ExerciceId = Exercice.Id;
                    }
                }
            }

            if (result.IsSuccess)
            {
                // Value is set only on success, so a failed search returns no entry.
                result.Value = saisieCompte;
            }

            return result;
        }

        /// <summary>
        /// Rewrites the cloned account's assignments in place, moving each one's exercise, axis and
        /// activities to the current exercise; a null list returns an empty success.
        /// </summary>
        private BusinessResult MigrerAnalytiqueSurNouvelExo(SaisieCompte saisie)
        {
            BusinessResult result = new BusinessResult();
            if (saisie.Compte.ListeParamSaisieAffectation == null)
            {
                return result;
            }

            // Pour chaque affectation dans l'exercice précédent, s'il le même axe et la même activité dans le nouvel exo.
            // Si l'activité est inexistante, bascule en "<---- Aucun ---->"
            foreach (var affectationExoPrecedent in saisie.Compte.ListeParamSaisieAffectation)
            {
                // The old axis is read from the assignment's own dossier and exercise, before
                // those fields are overwritten below.
                var brAxeExoPrecedent = AxeDataProvider.ChargerAxe(affectationExoPrecedent.DossierId, affectationExoPrecedent.ExerciceId, affectationExoPrecedent.AxeId);
                result.Merge(brAxeExoPrecedent);
                if (result.IsSuccess)
                {
                    // The current exercise's axis list is reloaded for each assignment.
                    var brListeAxe = AxeDataProvider.ChargerListeAxe(null, DossierId, Exercice.Id);
                    result.Merge(brListeAxe);
                    if (result.IsSuccess)
                    {
                        // Récupération du code axe de l'axe dans le précédent exo (si code = <----Aucun---->, accès litteral est pas garanti)
                        string codeAncienAxe = brAxeExoPrecedent.Value != null
                            ? brAxeExoPrecedent.Value.Code
                            : Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamAxeForm.CodeAxeDefaut");

                        // Recherche d'un axe dans le nouvel exo ayant même code que dans l'exo précédent
                        var axeMemeCodeInNouvelExo = brListeAxe.Value.FirstOrDefault(axe => (string.Equals(axe.Code, codeAncienAxe)));

                        // Reattribution de l'axe de l'exo précédent
                        var exerciceIdPrecedent = affectationExoPrecedent.ExerciceId;
                        // The old exercise id is saved first because the activity lookup needs it
                        // when the old axis could not be loaded.
                        affectationExoPrecedent.ExerciceId = Exercice.Id;
                        affectationExoPrecedent.AxeId = axeMemeCodeInNouvelExo.Id;

                        // Reattribution avec n° activité dans le nouvel exercice (ou <----Aucun---->, si code inexistant dans le nouvel exo)
                        foreach (var ligneAffectationAnalytiqueExoPrecedent in affectationExoPrecedent.ListeLigneAffectationAnalytique)
                        {
                            // Lines without an activity only get the new axis.
                            if (ligneAffectationAnalytiqueExoPrecedent.ActiviteId.HasValue)
                            {
                                System.Guid? activiteNouvelExoId = null;
                                // The activity is looked up in the old axis's exercise when that
                                // axis was found, else in the assignment's former exercise.
                                var brActivitéExoPrecedent = ActiviteDataProvider.ChargerActiviteParId(DossierId, brAxeExoPrecedent.Value != null ? brAxeExoPrecedent.Value.ExerciceId : exerciceIdPrecedent, ligneAffectationAnalytiqueExoPrecedent.ActiviteId.Value);
                                result.Merge(brActivitéExoPrecedent);
                                if (result.IsSuccess && brActivitéExoPrecedent.Value != null)
                                {
                                    var brActiviteNouvelExo = ActiviteDataProvider.ChargerCreerActiviteParCode(DossierId, Exercice.Id, brActivitéExoPrecedent.Value.CodeActivite);
                                    // A missing-activity violation is not merged, so an unknown
                                    // code does not fail the migration; the activity id stays
                                    // null. Any other outcome is merged.
                                    if (!brActiviteNouvelExo.HasViolations(BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ActiviteInexistante))
                                    {
                                        result.Merge(brActiviteNouvelExo);
                                        if (result.IsSuccess && brActiviteNouvelExo.Value != null)
                                        {
                                            activiteNouvelExoId = brActiviteNouvelExo.Value.Id;
                                        }
                                    }
                                }

                                // Si le code axe ou le N° de l'activité n'éxiste pas dans le nouvel exo, on mistigre l'affectation vers l'activité principale
                                ligneAffectationAnalytiqueExoPrecedent.ActiviteId = activiteNouvelExoId;
                            }

                            // Affectation de l'axe migré sur l'exo courant
                            ligneAffectationAnalytiqueExoPrecedent.AxeAnalytiqueId = axeMemeCodeInNouvelExo.Id;
                        }
                    }
                }
            }

            // Errors from any assignment are accumulated; the loop keeps processing the later
            // assignments after a failure.
            return result;
        }

        private void CompteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteInfosBase, CompteInfosBaseView, string> e)
        {
            // Creation checks run on the proposed number and are merged into the event's business
            // result.
            e.BusinessResult.Merge(ControlerCreationComptePossible(e.ProposedValue));
        }

        /// <summary>
        /// Chains the checks on a typed number; each runs only while all earlier ones succeeded,
        /// and an empty number passes with an empty result.
        /// </summary>
        private BusinessResult ControlerCreationComptePossible(string numeroCompteSaisi)
        {
            BusinessResult br = new BusinessResult();

            if (!string.IsNullOrEmpty(numeroCompteSaisi))
            {
                // Détermine s'il s'agit d'un compte auxiliaire
                var brEstCandidatAuxiliaire = EstCompteCandidatAuxiliaire(numeroCompteSaisi);
                br.Merge(brEstCandidatAuxiliaire);
                if (br.IsSuccess)
                {
                    // The auxiliary flag decides both the complete number and the final
                    // centralising-account check.
                    bool estUnAuxiliaire = brEstCandidatAuxiliaire.Value;
                    // All later checks work on this complete number, not on the typed text.
                    string numeroCompteComplet = DonnerNumeroCompteComplet(numeroCompteSaisi, brEstCandidatAuxiliaire.Value);

                    // The account must not already exist before sub-account creation is checked.
                    br.Merge(ControlerCompteInexistant(numeroCompteComplet));
                    if (br.IsSuccess)
                    {
                        br.Merge(ControlerCreationSousComptePossible(numeroCompteComplet));
                        if (br.IsSuccess)
                        {
                            // The exercise must be open for creation; this runs only after the
                            // sub-account check passed.
                            br.Merge(CompteRules.VerifierCreationCompteExoOuvert(DossierId, Exercice.Id, FournisseurDonneesParametresGeneraux));
                        }

                        if (br.IsSuccess)
                        {
                            // Last check, run only when every previous one passed; it uses the
                            // complete number and the auxiliary flag.
                            br.Merge(ControlerCompteAuxiliaireACreerPossedeCompteCentralisateurValide(numeroCompteComplet, estUnAuxiliaire));
                        }
                    }
                }
            }

            return br;
        }
    }
}

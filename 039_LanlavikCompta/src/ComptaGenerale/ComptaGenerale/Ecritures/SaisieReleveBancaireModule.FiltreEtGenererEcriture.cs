using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Threading;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de saisie des écritures dans les relevés bancaires.
    /// </summary>
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        #region Propriétés

        /// <summary>
        /// Indique si le bouton de transfert de libellé auto est visible ou non.
        /// </summary>
        [DependOn("CurrentItems.SelectionState")]
        public Visibility VisibiliteTransfertLibelleAuto
        {
            get
            {
                // Visible exactly when the automatic label transfer can run, re-evaluated when the
                // selection changes.
                return TransfertLibelleAutoCanExecute() ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion
        #region ViewCommand AppliquerFiltreCommand

        /// <summary>
        /// AppliquerFiltreCommand.
        /// </summary>
        public ViewCommand AppliquerFiltreCommand
        {
            get { return GetValue(AppliquerFiltreCommandProperty); }
        }

        /// <summary>
        /// Gestionnaire d'événement déclenché lors de l'execution de la commande AppliquerFiltreCommand.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">
        /// <see cref="ViewCommandExecutedEventArgs{SaisieReleveBancaireModule}"/> Contient les informations du
        /// déclenchement de l'événement.
        /// </param>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            Lanlavik.Wait.ShowWaitStatus();

            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                bool sauvegardeReussie = true;
                // Si les données sont en cours de modification
                if (e.EntityView.IsEditing)
                {
                    // Pending edits are saved before the filter changes; if saving fails, the
                    // filter and the list stay as they are.
                    sauvegardeReussie = e.EntityView.SauvegardeAvantTraitement();
                }

                if (sauvegardeReussie)
                {
                    // The date range must resolve to a fiscal year; that year becomes the current
                    // one before the recognition command is refreshed and the entries are
                    // reloaded.
                    BusinessResult<Exercice> result = e.EntityView.ReleveBancaireEcriStrategie.ControlerDates(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.FiltreDateDebut, e.EntityView.FiltreDateFin);
                    if (result.IsSuccess)
                    {
                        e.EntityView.InstanceFor<ExerciceCourantDProvider>(ExerciceCourantDProvider.ExerciceCourantDProviderDescription).ChargerExerciceIdCourant(result.Value.Id);
                        e.EntityView.ReconnaissanceAutomatiqueCommand.Refresh();
                        e.EntityView.ChargerEcritures();
                    }
                    // The check runs even on failure so that the date error gets shown.
                    e.EntityView.CheckBusinessResult((BusinessResult)result);
                    e.EntityView.AfficherAvertissementFiltres = DataInformationBlockDisplayMode.None;
                    e.EntityView.EstFiltreDeplie = false;
                }
            }
        }
        #endregion

        #region ViewCommand  EffacerFiltreCommand
        /// <summary>
        /// EffacerFiltreCommand.
        /// </summary>
        public ViewCommand EffacerFiltreCommand
        {
            get { return GetValue(EffacerFiltreCommandProperty); }
        }

        /// <summary>
        /// Gestionnaire d'événement déclenché lors de la question si la commande EffacerFiltreCommand
        /// peut être executée.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">
        /// <see cref="ViewCommandCanExecuteEventArgs{SaisieReleveBancaireModule}"/> Contient les informations du
        /// déclenchement de l'événement.
        /// </param>
        private static void EffacerFiltreCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Gestionnaire d'événement déclenché lors de l'execution de la commande EffacerFiltreCommand.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">
        /// <see cref="ViewCommandExecutedEventArgs{SaisieReleveBancaireModule}"/> Contient les informations du
        /// déclenchement de l'événement.
        /// </param>
        private static void EffacerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            e.EntityView.ValoriserFiltreParDefaut();
            // Récupération de l'exercice par défaut
            BusinessResult<Exercice> result = e.EntityView.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.IdEntreprise, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut);
            // The filter dates are set only if the default fiscal year loads; otherwise the other
            // default filter values stay in place.
            if (e.EntityView.CheckBusinessResult((BusinessResult)result) && result.Value != null)
            {
                e.EntityView.FiltreDateDebut = result.Value.DtDeb;
                e.EntityView.FiltreDateFin = result.Value.DtFin;
            }
        }
        #endregion
        #region ViewCommand GenererEcritureCommand

        /// <summary>
        /// Génère les écritures sélectionnées à partir du premier compte de la ligne.
        /// </summary>
        [DependOn("CurrentItems.IsEmpty")]
        [DependOn("CurrentItems.SelectionState")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems[AnyItems].InfosReleveBancaire.Etat")]
        [DependOn("CurrentItems[AnyItems].ListeMouvement.CurrentItem.CompteId")]
        [DependOn("CurrentItems[AnyItems].ListeMouvement.Count")]
        public ViewCommand GenererEcritureCommand
        {
            get { return GetValue(GenererEcritureCommandProperty); }
        }

        /// <summary>
        /// Gestionnaire d'événement déclenché lors de la question si la commande GenererEcritureCommand
        /// peut être executée.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">
        /// <see cref="ViewCommandCanExecuteEventArgs{SaisieReleveBancaireModule}"/> Contient les informations du
        /// déclenchement de l'événement.
        /// </param>
        private static void GenererEcritureCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieReleveBancaireModule> e)
        {
            // Pour prendre en compte le scénario Mise à blanc chqe intérieur la grille doit être en cours d'édition
            if (BindingHelper.UpdateSourceFromFocusedElement() && e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.HasElement())
            {
                // CanExecute reads UpdatingEntity so that lines still being edited, which are not
                // yet saved, count toward whether generation is possible.
                List<EcritureUI> ListeEcritureSelectionnee = e.EntityView.ListeFiltreeOuSelectionnee(true);
                if (e.EntityView.ReleveBancaireEcriStrategie.EstGenerationEcriturePossible(ListeEcritureSelectionnee))
                {
                    e.CanExecute = true;
                }
            }
        }

        /// <summary>
        /// Permet de récupérer la liste des écritures visibles ou sélectionnées dans le RelevéBancaire
        /// </summary>
        /// <param name="utiliseUpdatingEntity"></param> Indique si on doit prendre l'UpdatingEntity ou l'Entity
        private List<EcritureUI> ListeFiltreeOuSelectionnee(bool utiliseUpdatingEntity = false)
        {
            List<EcritureUI> ListeEcritureSelectionnee = new List<EcritureUI>();
            if (CurrentItems != null && CurrentItems.HasElement())
            {
                // Selected lines take priority; when nothing is selected, every visible line is
                // used.
                List<EcritureUIView> listeSelectionne = CurrentItems.Where(v => v.IsSelected).ToList();
                if (listeSelectionne != null && listeSelectionne.HasElement())
                {
                    foreach (EcritureUIView item in listeSelectionne)
                    {
                        ListeEcritureSelectionnee.Add(utiliseUpdatingEntity ? item.UpdatingEntity : item.Entity);
                    }
                }
                else
                {
                    // With utiliseUpdatingEntity false, the returned list is CurrentEntities
                    // itself, not a copy built here.
                    ListeEcritureSelectionnee = utiliseUpdatingEntity ? CurrentItems.Select(view => view.UpdatingEntity).ToList() : CurrentEntities;
                }
            }
            return ListeEcritureSelectionnee;
        }

        /// <summary>
        /// Permet de determiner si la génération a été réalisée
        /// </summary>
        public bool EstGenerationRealisee
        {
            get { return GetValue(EstGenerationRealiseeProperty); }
            set { SetValue(EstGenerationRealiseeProperty, value); }
        }

        /// <summary>
        /// Gestionnaire d'événement déclenché lors de l'execution de la commande GenererEcritureCommand.
        /// </summary>
        /// <param name="sender">L'objet à l'origine de l'événement.</param>
        /// <param name="e">
        /// <see cref="ViewCommandExecutedEventArgs{SaisieReleveBancaireModule}"/> Contient les informations du
        /// déclenchement de l'événement.
        /// </param>
        private static void GenererEcritureCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                // Pending grid edits are saved before anything is read; if saving fails, the
                // command does nothing.
                if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    // Reads Entity, not UpdatingEntity, because the edits were just saved.
                    List<EcritureUI> ListeEcritureSelectionnee = e.EntityView.ListeFiltreeOuSelectionnee();
                    // récupération du journal des écritures par défaut du compte courant
                    BusinessResult<LienCompteCompteBancaire> resultJournal = e.EntityView.InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description).ObtenirLienCompteCompteBancaire(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId, e.EntityView.CompteIdCourant);
                    // The schema check runs only when the bank account is linked to a journal;
                    // when there is no journal it is skipped and generation goes on.
                    if (e.EntityView.CheckBusinessResult((BusinessResult)resultJournal) && !Lanlavik.GuidHelper.IsNullOrEmpty(resultJournal.Value.JournalId))
                    {
                        BusinessResult resultControleSchemaConformeMasque = e.EntityView.ReleveBancaireEcriStrategie.ControlerOperationAvantGenerationEcriture(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.ExerciceId,
                                    resultJournal.Value.JournalId.Value, ListeEcritureSelectionnee);
                        if (!e.EntityView.CheckBusinessResult(resultControleSchemaConformeMasque))
                        {
                            return;
                        }
                    }
                    if (DemanderGenererEcritures(e))
                    {
                        Wait.ShowWaitStatus();
                        // Valid operations are dropped, along with operations that have no amount
                        // or no usable movement; a single movement counts only if its account is
                        // set. The list is rebuilt after the confirmation, so it follows the
                        // current selection or filter.
                        List<EcritureUI> listeEcritureAGenerer = e.EntityView.ListeFiltreeOuSelectionnee().Where(o => !EtatOperationReleveBancaireHelper.EstValide(o.InfosReleveBancaire.Etat)
                            && o.ListeMouvement != null && ((o.MontantDebit.HasValue || o.MontantCredit.HasValue)
                            && (o.ListeMouvement.HasMoreOneElement() || (o.ListeMouvement.HasOnlyOneElement() && !Lanlavik.GuidHelper.IsNullOrEmpty(o.ListeMouvement[0].CompteId))))).ToList();
                        // Le compte de contrepartie choisi par l'utilisateur est transmis au service pour la géneration des écritures
                        if (listeEcritureAGenerer != null && listeEcritureAGenerer.HasElement() && !Lanlavik.GuidHelper.IsNullOrEmpty(listeEcritureAGenerer[0].CompteContrepartieId))
                        {
                            Dictionary<Guid, Guid> correspondanceEcritureEnvoyee = new Dictionary<Guid, Guid>();
                            BusinessResult<List<Ecriture>> result = e.EntityView.ReleveBancaireEcriStrategie.GenererListeEcritureDepuisReleve(listeEcritureAGenerer, listeEcritureAGenerer[0].CompteContrepartieId.Value,
                                EntreeComptaUIContext.DefaultContext.CodeCollaborateur, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant, correspondanceEcritureEnvoyee);
                            // Generation counts as usable only if the mapping has exactly one pair
                            // for each operation sent; any other count would break the by-position
                            // batching below, so nothing is saved.
                            if (e.EntityView.CheckBusinessResult((BusinessResult)result) && correspondanceEcritureEnvoyee.HasElement() && correspondanceEcritureEnvoyee.Count == listeEcritureAGenerer.Count)
                            {
                                EcritureRulesManager Manager = new EcritureRulesManager();
                                // The visa lists are loaded once for all generated entries before
                                // the per-entry checks; any error is merged into result and blocks
                                // the save.
                                result.Merge(PrechargerDicoListeVisa(EntreeComptaUIContext.DefaultContext.DossierId, result.Value, e.EntityView.FournisseurDonneesEcriture));
                                foreach (Ecriture item in result.Value)
                                {
                                    BusinessResult resultMAJEcr = Manager.ControlerEtMAJEcriture(item, e.EntityView.FournisseurDonneesEcriture, e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, ModuleAppelant.SaisieReleveBancaire);
                                    result.Merge(resultMAJEcr);
                                    // Sélection de la ligne en erreur pour la visualisation
                                    if (!resultMAJEcr.IsSuccess)
                                    {
                                        // Retrouver l'id de l'écriture métier depuis l'id de l'écriture produite sur le serveur
                                        Guid operationErreurId = correspondanceEcritureEnvoyee.FirstOrDefault(o => Lanlavik.GuidHelper.IsEqual(o.Value, item.Id)).Key;
                                        if (!Lanlavik.GuidHelper.IsNullOrEmpty(operationErreurId))
                                        {
                                            EcritureUIView view = e.EntityView.CurrentItems.FirstOrDefault(v => Lanlavik.GuidHelper.IsEqual(v.Id, operationErreurId));
                                            if (view != null)
                                            {
                                                if (e.EntityView.CurrentItems.SelectedItems != null && e.EntityView.CurrentItems.SelectedItems.HasElement())
                                                {
                                                    // Every row is deselected first so that, afterwards,
                                                    // the failing operation is the only selected line.
                                                    foreach (EcritureUIView item2 in e.EntityView.CurrentItems)
                                                    {
                                                        item2.IsSelected = false;
                                                    }
                                                }
                                                view.IsSelected = true;
                                            }
                                        }
                                        e.EntityView.CheckBusinessResult(resultMAJEcr);
                                        // Checking stops at the first entry that fails, so only
                                        // that line gets selected and the save is skipped, because
                                        // result is no longer successful.
                                        break;
                                    }
                                }
                                // On ne fait pas l'enregistrement à moitié si le controle de ecriture à retourner une erreur
                                if (result.IsSuccess)
                                {
                                    int indice = 0;
                                    BusinessResult resultPersistance = null;
                                    BusinessResult resultTotal = new BusinessResult();
                                    List<Ecriture> ecrituresGenerees = new List<Ecriture>();
                                    // Par lot de 100 Ecritures
                                    for (bool continuer = true; continuer;)
                                    {
                                        List<Guid> listeId = new List<Guid>();
                                        List<Ecriture> listeEcritureMaj = new List<Ecriture>();
                                        Dictionary<Guid, Guid> correspondanceEcritureOrigine = new Dictionary<Guid, Guid>();
                                        // Each pass takes at most NbEcritureGeneree items starting
                                        // at indice, e.g. 250 items in batches of 100 gives passes
                                        // over 0-99, 100-199 and 200-249; the bound on Count keeps
                                        // the last, shorter batch from reading past the end.
                                        for (int i = indice; (i < listeEcritureAGenerer.Count && i < indice + NbEcritureGeneree); i++)
                                        {
                                            // Equivalent de {listeEcritureAGenerer[i].Id,result.Value[i]}
                                            listeId.Add(listeEcritureAGenerer[i].Id);
                                            // result.Value, listeEcritureAGenerer and
                                            // correspondanceEcritureEnvoyee are paired by
                                            // position, so a given i must refer to the same
                                            // operation in all three lists; this only holds
                                            // because the count check above made them equal in
                                            // length.
                                            listeEcritureMaj.Add(result.Value[i]);
                                            // ElementAt walks the dictionary from its start on
                                            // every call, so each lookup costs time proportional
                                            // to i, and the pairing relies on the dictionary's
                                            // enumeration order matching the order of the
                                            // generated entries.
                                            correspondanceEcritureOrigine.Add(correspondanceEcritureEnvoyee.ElementAt(i).Key, correspondanceEcritureEnvoyee.ElementAt(i).Value);
                                        }
                                        // indice moves forward by a full batch even on the short
                                        // last batch, so it can go past Count; the continuation
                                        // test below uses "<", which stops the loop in that case.
                                        indice += NbEcritureGeneree;
                                        // Générer les écritures (par lots de 100)
                                        resultPersistance = ServiceProviderHelper<IReleveBancaireService>.Instance.AjouterListeEcritureGenereeDepuisReleve(EntreeComptaUIContext.DefaultContext.DossierId, listeEcritureMaj, listeId, correspondanceEcritureOrigine);
                                        resultTotal.Merge(resultPersistance);
                                        if (resultPersistance.IsSuccess)
                                        {
                                            // Only persisted batches are added, so the
                                            // notification and the automatic label step below run
                                            // for stored entries only.
                                            ecrituresGenerees.AddRange(listeEcritureMaj);
                                        }
                                        // The loop ends after the first batch that fails to
                                        // persist, so batches already saved stay saved and no
                                        // later batch is sent; ecrituresGenerees then holds only
                                        // the entries that were actually stored.
                                        continuer = indice < listeEcritureAGenerer.Count && resultPersistance.IsSuccess;
                                    }
                                    e.EntityView.CheckBusinessResult(resultTotal);
                                    if (ecrituresGenerees.HasElement())
                                    {
                                        // Other screens are told about new entries only when at
                                        // least one batch was persisted.
                                        e.EntityView.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.NouvelleEcriture);
                                        e.EntityView.NotificationManager.EnvoyerMessages();

                                        // On ne lance l'AlimentationLibelleAuto que si il y a des écritures à alimenter
                                        Dictionary<Guid, List<string>> listeLibelleACompleter = new Dictionary<Guid, List<string>>();
                                        BusinessResult resultAlimentationLibelleACompleter = new BusinessResult();
                                        foreach (Ecriture item in ecrituresGenerees)
                                        {
                                            // On ne lance le calcul pour les écritures suivante que si le résultat des écritures précédentes n'est pas une erreur
                                            if (!resultAlimentationLibelleACompleter.IsSuccess)
                                            {
                                                break;
                                            }
                                            // Mettre dans liste de EcritureAlimenteAuto la ligne libelleAuto
                                            resultAlimentationLibelleACompleter.Merge(EcritureRules.AlimenterListeLibelleMvtACompleter(item, listeLibelleACompleter, e.EntityView.FournisseurDonneesEcriture, true, ModuleAppelant.SaisieReleveBancaire));
                                        }
                                        e.EntityView.CheckBusinessResult(resultAlimentationLibelleACompleter);
                                        // Edits are cancelled before the filter is reapplied, so
                                        // reloading the entries cannot trigger the
                                        // save-before-processing path on stale lines.
                                        e.EntityView.CancelEdit();
                                        // Reapplying the filter reloads the list, so generated
                                        // operations show their new state.
                                        e.EntityView.AppliquerFiltreCommand.Execute(null);
                                        e.EntityView.EstGenerationRealisee = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode servant à prévenir l'utilisateur qu'il va générer des écritures à partir d'un relevé bancaire.
        /// </summary>
        /// <param name="e">Evenement envoyé pour l'exécution de la commande.</param>
        /// <returns>Booléen pour savoir si la génération doit se faire ou non.</returns>
        private static bool DemanderGenererEcritures(ViewCommandExecutedEventArgs<SaisieReleveBancaireModule> e)
        {
            BusinessResult<bool> result = AvertirPrestataire(e);
            // Generation goes ahead only if the provider warning check succeeds, its value is
            // true, and the user confirms.
            return e.EntityView.CheckBusinessResult((BusinessResult)result)
                && result.Value
                && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ConfirmGenerationEcri")) == MessageBoxResult.OK;
        }

        #endregion
    }
}

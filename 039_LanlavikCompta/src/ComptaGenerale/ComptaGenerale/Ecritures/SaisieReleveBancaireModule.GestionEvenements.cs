/*
 * Connects the bank-statement entry module to its property, list, lookup and manager events, and
 * holds the handlers shown here. The constructor first marks both date filters as not nullable,
 * then subscribes every handler, and only then calls VueModule.InitializeModuleOwner. An account
 * change is cancelled when a pending edit can't be saved. The list sort always keeps
 * InfosReleveBancaire.Ordre as its last key. A manager refresh re-applies the filter, and deleting
 * every movement of an entry resets its first movement instead of emptying the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Categories.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieReleveBancaireModule : ReleveBancaireModuleBase, IFournisseurDonneesExercice
    {
        public SaisieReleveBancaireModule(ContexteSaisieEcriture contexte, params UIModuleOption[] moduleOptions)
            : base(contexte, moduleOptions)
        {
            // Both period bounds are marked not nullable before any handler is attached, so the
            // date filters are meant to always carry a value.
            FiltreDateDebutProperty.IsNullable = false;
            FiltreDateFinProperty.IsNullable = false;
            // A manager refresh goes through Manager_RefreshExecuted, which re-runs the filter
            // command so the reloaded list still honours the current filters.
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            Manager.AfterLoadFormatState += Manager_AfterLoadFormatState;
            EcritureUIView.EcritureUIViewInstance.SetDefaultValues += EcritureUIViewInstance_SetDefaultValues;
            MouvementUIView.MouvementUIViewInstance.SetDefaultValues += MouvementUIViewInstance_SetDefaultValues; 
            EcritureUIView.ListeMouvementProperty.PreviewDeleteItems += ListeMouvementProperty_PreviewDeleteItems;
            // Changing handlers run before a new value is applied and can reject it;
            // CompteIdCourantProperty_Changing does this by setting CancelValue.
            CompteIdCourantProperty.Changing += CompteIdCourantProperty_Changing;
            FiltreDateDebutProperty.Changing += FiltreDateDebutProperty_Changing;
            FiltreDateFinProperty.Changing += FiltreDateFinProperty_Changing;
            FiltreQueLibellePieceVideProperty.Changing += FiltreQueLibellePieceVideProperty_Changing;
            FiltreOperationsVisiblesProperty.Changing += FiltreOperationsVisiblesProperty_Changing;
            FiltreTypeOperationProperty.Changing += FiltreTypeOperationProperty_Changing;
            FiltreCategorieProperty.Changing += FiltreCategorieProperty_Changing;
            EcritureUIView.LibelleProperty.Changed += LibelleProperty_Changed;
            MouvementUIView.MontantTVACreditProperty.Changed += MontantTVACreditProperty_Changed;
            MouvementUIView.MontantTVADebitProperty.Changed += MontantTVADebitProperty_Changed;
            TypeOperationReleveBancaireLookupModule.LookupEvents[FiltreTypeOperationProperty].Initialize += SaisieReleveBancaireModule_LookupTypeOperationInitialize;
            TypeVisibiliteOperationBancaireLookupModule.LookupEvents[FiltreOperationsVisiblesProperty].Initialize += SaisieReleveBancaireModule_LookupTypeVisibiliteInitialize;
            CategorieLookupModule.LookupEvents[EcriUiInfosReleveBancaireView.LibelleCategorieIdProperty].Initialize += SaisieReleveBancaireModule_LookupCategorieInitialize;
            LibellePieceLookupModule.LookupEvents[EcritureUIView.LibelleProperty].Initialize += LibellePieceLookup_Initialize; 
        
            CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
            CurrentItemsProperty.CancelRequestMessage += CurrentItemsProperty_CancelRequestMessage;
            CurrentItemsProperty.SortDescriptionsChanged += CurrentItemsProperty_SortDescriptionsChanged;

            // The owner is initialized only after every subscription above is in place.
            VueModule.InitializeModuleOwner(this, null, true, true);
        }

        #region Gestions d'événements

        /// <summary>
        /// Blocks switching to another account while the current entry has edits that can't be
        /// saved. The value in the focused control is first pushed into its source. If the entry is
        /// then in edit mode, a save is attempted. A failed save cancels the change and keeps the
        /// current account, so the edits are not lost.
        /// </summary>
        private void CompteIdCourantProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<EcritureUI>, ReleveBancaireModuleBase, Guid> e)
        {
            // When nothing could be pushed from the focused element, no save is attempted and the
            // account change proceeds.
            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                if (e.EntityView.IsEditing)
                {
                    if (!SauvegardeAvantTraitement())
                    {
                        e.CancelValue = true;
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps InfosReleveBancaire.Ordre as the last sort key. Sorts [DatePiece] become
        /// [DatePiece, Ordre]. Sorts [Ordre, DatePiece] lose Ordre, which is then re-added, giving
        /// [DatePiece, Ordre]. An empty sort becomes [Ordre]. When Ordre is already last, nothing
        /// changes.
        /// </summary>
        private void CurrentItemsProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<EcritureUIView> e)
        {
            var existe = false;

            if (CurrentItems.SortDescriptions.Count > 0)
            {
                if (string.Equals(CurrentItems.SortDescriptions.Last().PropertyName,
                                  "InfosReleveBancaire.Ordre",
                                  StringComparison.CurrentCultureIgnoreCase))
                {
                    existe = true;
                }
                else
                {
                    // This default value is only a placeholder; it is removed only when find
                    // confirms a real match.
                    var sortDescriptionARetirer = new SortDescription();
                    bool find = false;
                    foreach (var item in CurrentItems.SortDescriptions)
                    {
                        // The match is case-insensitive under the current culture, and only the
                        // first matching key is removed.
                        if (string.Equals(item.PropertyName,
                            "InfosReleveBancaire.Ordre",
                            StringComparison.CurrentCultureIgnoreCase))
                        {
                            sortDescriptionARetirer = item;
                            find = true;
                            break;
                        }
                    }

                    if (find)
                        CurrentItems.SortDescriptions.Remove(sortDescriptionARetirer);
                }
            }

            if (!existe)
                CurrentItems.SortDescriptions.Add(new SortDescription
                    {
                        PropertyName = "InfosReleveBancaire.Ordre",
                        Direction = ListSortDirection.Ascending
                    });
        }

        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            // The command is run with a null parameter, so it filters on the module's current
            // filter properties.
            AppliquerFiltreCommand.Execute(null);
        }
        
        /// <summary>
        /// After a saved format state is loaded, any sort it restored is replaced by a single
        /// ascending sort on the piece date.
        /// </summary>
        private void Manager_AfterLoadFormatState(object sender, EventArgs e)
        {
            CurrentItems.SortDescriptions.Clear();
            CurrentItems.SortDescriptions.Add(new SortDescription(EcritureUIView.DatePieceProperty.Name, ListSortDirection.Ascending));
        }

        void CurrentItemsProperty_CancelRequestMessage(object sender, CancelRequestMessageEventArgs<EcritureUIView> e)
        {
            // Supplies the localized confirmation text shown when the user cancels pending
            // changes.
            e.Message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.MessageConfirmeAnnulation");
        }
     
        /// <summary>
        /// Runs only when the user deletes every movement of the entry. In that case the deletion
        /// is replaced by resetting the first movement to a blank line, which keeps its Id, entry,
        /// VAT type, class, dossier, exercice, period, label and number. Example: with 3 movements
        /// and 3 selected, the first is reset and the deletion is handled here. With 2 of 3
        /// selected, this handler does nothing.
        /// </summary>
        private void ListeMouvementProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<MouvementUIView> e)
        {
            if (e.ListView.Count > 0 && e.DeleteItems.Count == e.ListView.Count)
            {
                var mouvementUIView = e.ListView.First();

                // A fresh analytic allocation is built for the movement's dossier and exercice. If
                // CheckBusinessResult rejects it, Handled stays unset and the deletion is left to
                // its default handling.
                var res = MouvementStrategieBase.InitialiserAffectationAnalytiqueMvt(mouvementUIView.DossierId,
                                                                                     mouvementUIView.ExerciceId);

                if (CheckBusinessResult(res))
                {
                    // Sequence number 1, empty bank-statement and recognition info, and an empty
                    // due-date list are set so the movement starts as a fresh first line.
                    mouvementUIView.SetValues(
                        new MouvementUI
                            {
                                Id = mouvementUIView.Id,
                                EcritureId = mouvementUIView.EcritureId,
                                TypeMouvementTVA = mouvementUIView.TypeMouvementTVA,
                                ClasseEcriture = mouvementUIView.ClasseEcriture,
                                DossierId = mouvementUIView.DossierId,
                                ExerciceId = mouvementUIView.ExerciceId,
                                NoOrdre = 1,
                                PeriodeId = mouvementUIView.PeriodeId,
                                Libelle = mouvementUIView.Libelle,
                                Numero = mouvementUIView.Numero,
                                InfosReleveBancaire = new MvtUiInfosReleveBancaire
                                                          {
                                                              ElementsReconnus = new MvtUiInfosReconnaissanceReleveBancaire()
                                                          },
                                ListeAffectationAnalytique = res.Value,
                                ListeEcheanceMouvement = new List<EcheanceMouvementUI>()
                            }, true);

                    // Marking the event handled stops the requested deletion of all movements.
                    e.Handled = true;

                    // Focus is sent back to the entry grid only when something listens to
                    // FocusGrilleChange.
                    if (FocusGrilleChange != null)
                    {
                        var focusGrilleEventArgs = new FocusGrilleEventArgs(SaisieEcritureGrille.Ecriture);
                        FocusGrilleChange(this, focusGrilleEventArgs);
                    }
                }
            }
        }

        /// <summary>
        /// The base initialization runs first, then the current operation's Id is added to the
        /// lookup parameters. When there is no list or no current item, OperationId is left as the
        /// base set it.
        /// </summary>
        protected override void LookupLibelleMouvementInitialize(object sender, InitializeLookupModuleEventArgs<LibelleMouvementLookupParam> e)
        {
            base.LookupLibelleMouvementInitialize(sender, e);
            if (null != CurrentItems)
            {
                if (null != CurrentItems.CurrentItem)
                    e.Params.OperationId = CurrentItems.CurrentItem.Id;
            }
        }
        #endregion
    }
}

/*
 * Event handlers for the business class administration module, covering relations called Nuple and
 * the dated parametrization periods attached to each relation. The lookup handlers narrow their
 * choices to the authorized perimeters and to the cardinalities that are still possible. Before a
 * period's start date is accepted, the date-changing handler checks it against the neighbouring
 * periods in the current relation's list. Once the date is accepted, the changed handler writes it
 * and sets the previous period's end to the day before. Most handlers read
 * CurrentItem.ListeRelationNuple.CurrentItem, and the date handlers dereference it without a null
 * check, so a relation must be selected while its periods are edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ClasseMetierAdministrerModule
      : UIItemModule<UIClasseMetierAdministrer, UIClasseMetierAdministrerView>
    {
        #region Evenements de LookupModule

        /// <summary>
        /// Initialisation du lookupModule Nuple
        /// </summary>
        private void NupleLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupNuple> e)
        {
            // Lookup results are limited to the perimeter ids the default application context
            // marks as authorized.
            e.Params.ListePerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise;
        }

        #endregion Evenements de LookupModule

        #region Evenement de ListeRelationNuple

        private void ListeRelationNupleProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<RelationNupleView> e)
        {
            // Handled becomes true when no business class is current, or when the current one is
            // still being added and is not yet recordable; otherwise the add proceeds.
            e.Handled = CurrentItem.ListeClasseMetier.CurrentItem == null ||
                       (CurrentItem.ListeClasseMetier.CurrentItem.IsAdding && !CurrentItem.ListeClasseMetier.CurrentItem.IsRecordable);
        }


        #endregion

        #region Evenement de la lookpmodule sur cardinalité Nuple Enfant

        /// <summary>
        /// Initialisation du lookupModule CardinaliteNupleEnfantLookupModule
        /// </summary>
        private void CardinaliteNupleEnfantLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupCardinalite> e)
        {
            // With no current relation, the lookup parameters are left untouched and no
            // cardinality list is set.
            if (CurrentItem.ListeRelationNuple.CurrentItem != null)
            {
                // The allowed cardinalities come from the child cardinality, the parent
                // cardinality, the relation's delivered flag (a null flag counts as false) and
                // whether the parent business class is delivered.
                e.Params.ListeCardinalite = EnumCardinaliteHelper.ObtenirCardinalitePossible(CurrentItem.ListeRelationNuple.CurrentItem.Entity.CardinaliteEnfant,
                    CurrentItem.ListeRelationNuple.CurrentItem.CardinaliteParent, CurrentItem.ListeRelationNuple.CurrentItem.EstLivree.GetValueOrDefault(),
                    ObtenirClasseMetierEstLivree(CurrentItem.ListeRelationNuple.CurrentItem.ClasseMetierParentId));
            }
        }

        #endregion

        #region Evenements de ListeParametrageNuple

        private void ListeParametrageNupleProperty_DeleteItems(object sender, DeleteItemsEventArgs<RelationNupleParametrageView> e)
        {
            // End dates follow from neighbouring start dates (see the changed handler), so they
            // are redefined once rows are deleted.
            DefinirDateFinPeriode();
        }

        private void ListeParametrageNupleProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<RelationNupleParametrageView> e)
        {
            // A confirmation message is needed only if at least one selected row already existed,
            // meaning it is neither newly added nor being added; for example, one saved row among
            // three new ones triggers it.
            if (e.DeleteItems.Any(rnp => !rnp.IsAdded && !rnp.IsAdding))
            {
                e.Message = ApplicationResources.Instance.GetString("//ApplicationParametree.Commun.MessageDateApplication.SuppressionConfirmationDateApplication");
                return;
            }
            // A null message is set when every deleted row is new.
            e.Message = null;
        }

        private void RelationNupleParametrageViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationNupleParametrage, RelationNupleParametrageView> e)
        {
            // A new period is attached to the current relation's id, or to Guid.Empty when no
            // relation is selected.
            e.NewEntity.RelationNupleId = CurrentItem.ListeRelationNuple.CurrentItem != null ? CurrentItem.ListeRelationNuple.CurrentItem.Id : Guid.Empty;
        }

        #region DateDebutAppliation

        /// <summary>
        /// Validates a proposed start date before it is applied, by finding the row's position in
        /// the relation's ordered period list and comparing the date with the start dates of its
        /// neighbours. Errors go into e.BusinessResult.
        /// </summary>
        private void DateDebutApplicationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RelationNupleParametrage, RelationNupleParametrageView, DateTime?> e)
        {
            // A null proposed date falls through to the mandatory-date error at the end.
            if (e.ProposedValue.HasValue)
            {
                int index = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.IndexOf(e.EntityView);
                // For index 0, ElementAtOrDefault(-1) returns null instead of throwing, so the
                // first row goes to the else branch.
                RelationNupleParametrageView periodePrecedente = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.ElementAtOrDefault(index - 1);
                if (index > 0 && periodePrecedente != null)
                {
                    // Modifier la date de Debut d'application implique de modifier la date de fin d'application de la période précédente.
                    // la nouvelle date de fin ne doit pas être antérieural à la date de début sinon message d'erreur
                    if (index == CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.Count - 1)
                    {
                        // The last row has only a lower bound. For example, with the previous
                        // start on 1 March, a proposal of 1 March is rejected and 2 March is
                        // accepted; the error is attached to the previous period's start date.
                        if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplication))
                        {
                            // La date doit être posterieure à....
                            e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication,
                                                      BusinessErrorKindsApplicationParametree.DateApplicationDoitEtrePosterieure,
                                                       ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtrePosterieure,
                                                                                               periodePrecedente.DateDebutApplication));
                        }
                    }
                    else
                    {
                        // A middle row must fall strictly between its neighbours' start dates.
                        RelationNupleParametrageView periodeSuivant = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.ElementAtOrDefault(index + 1);
                        if (periodeSuivant != null)
                        {
                            // Both comparisons use the date only. For example, with neighbours
                            // starting 1 Jan and 1 Apr, 15 Feb passes, while 1 Jan or 1 Apr fails.
                            if (e.ProposedValue.Value.Date.IsLessThanOrEqualTo(periodePrecedente.DateDebutApplication, DateComparisonType.DateOnly) ||
                                e.ProposedValue.Value.Date.IsGreaterThanOrEqualTo(periodeSuivant.DateDebutApplication, DateComparisonType.DateOnly))
                            {
                                // When the previous period has a start date, the message names
                                // both bounds; otherwise it names only the next period's start as
                                // the upper limit.
                                if (periodePrecedente.DateDebutApplication.HasValue)
                                {
                                    //  la date doit être comprise entre
                                    e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreComprisEntre
                                                                             , ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreComprisEntre,
                                                                          periodePrecedente.DateDebutApplication, periodeSuivant.DateDebutApplication));
                                }
                                else
                                {
                                    //  la date doit être antérieure à 
                                    e.BusinessResult.AddError(() => periodePrecedente.DateDebutApplication, BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                                         ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure,
                                                                                              periodeSuivant.DateDebutApplication));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // La date doit être antérieure à......
                    // Si on est sur le premier élément, il faut que la date proposée soit inférieure à la date de début du second. 
                    RelationNupleParametrageView periodeSuivante = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.ElementAtOrDefault(index + 1);
                    // A single period has no following row, so any non-null date is accepted for
                    // it.
                    if (periodeSuivante != null)
                    {
                        // The first row must start before the second; unlike the other branches,
                        // the error is attached to the edited row's own start date.
                        if (e.ProposedValue.Value.Date.IsGreaterThanOrEqualTo(periodeSuivante.DateDebutApplication))
                        {
                            e.BusinessResult.AddError(() => e.EntityView.DateDebutApplication,
                                                BusinessErrorKindsApplicationParametree.DateApplicationDoitEtreAnterieure,
                                                 ApplicationResources.Instance.GetString(BusinessErrorResApplicationParametree.DateApplication.DateApplicationDoitEtreAnterieure,
                                                                                         periodeSuivante.DateDebutApplication));
                        }
                    }
                }
            }
            else
            {
                // La date doit être obligatoire
                e.BusinessResult.AddError(() => e.EntityView.DateDebutApplication,
                                                BusinessErrorKindsApplicationParametree.DateApplicationObligatoire,
                                                  BusinessErrorResApplicationParametree.DateApplication.DateApplicationObligatoire);
            }

        }

        /// <summary>
        /// Applies an accepted start date and keeps the periods contiguous by closing the previous
        /// period the day before.
        /// </summary>
        private void DateDebutApplicationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<RelationNupleParametrage, RelationNupleParametrageView, DateTime?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                e.EntityView.CheckEditState();
                e.EntityView.DateDebutApplication = e.CurrentValue.Value;
                // The row's position is looked up again after the write, because the previous row
                // is found by position.
                int index = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple.IndexOf(e.EntityView);
                // The first period has no predecessor, so there is no end date to adjust.
                if (index > 0)
                {
                    // A direct indexer is usable here because index is at least 1.
                    RelationNupleParametrageView periodePrecedente = CurrentItem.ListeRelationNuple.CurrentItem.ListeParametrageNuple[index - 1];
                    periodePrecedente.CheckEditState();
                    // modifier la date de fin de la période précédente.
                    periodePrecedente.DateFinApplication = e.CurrentValue.Value.AddDays(-1);
                }
            }
        }
        #endregion DateDebutAppliation

        #endregion Evenements de ListeParametrageNuple

        #region Propriété(s)

        /// <summary>
        /// Notification Manager
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // The manager is created on first access and the same instance is returned
                // afterwards.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        #endregion Propriété(s)

        /// <summary>
        /// Met à jour la cardinalité livrée de la relation classe metier view d'entrée avec la valeur des cardinalités de la relation 
        /// </summary>
        private void MettreAJourCardinaliteLivreeView(Lanlavik.Compta.Common.ApplicationParametree.Administrer.RelationClasseMetier rcv)
        {
            // The view is matched by Id; if no view matches, nothing is updated.
            RelationClasseMetierView crRelation = CurrentItem.ListeRelationClasseMetier.FirstOrDefault(rcmv => rcmv.Id.Equals(rcv.Id));
            if (crRelation != null)
            {
                // The entity's current parent and child cardinalities become the view's delivered
                // values.
                crRelation.CardinaliteParentLivree = rcv.CardinaliteParent;
                crRelation.CardinaliteEnfantLivree = rcv.CardinaliteEnfant;
            }
        }

        /// <summary>
        /// Retourne une valeur true si le ClasseMetierView est en cours de séléction dans le treeview
        /// </summary>
        private bool ClasseMetierViewEstSelectionnee(ClasseMetierView c)
        {
            // Compares the id stored in _parametre as the selected business class with the given
            // view's id.
            return GuidHelper.IsEqual(_parametre.ClasseMetierSelectionneeId, c.Id);
        }
    }
}

/*
 * Lists update records filtered by a companion filter module and lets the user show or hide the
 * deletion entries in each record's history. When the list is loaded, the module fetches the
 * records that match the filter's current entity, sorts them by file name and selects the first
 * row. Selecting a row fetches that record's history on demand. Removing rows sends them for
 * deletion and then runs a default save. Saving the filter reloads the list. A preview filter on
 * the history property hides deletion transfers until the toggle command turns them on.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Lookup;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using System.Collections.Specialized;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class ConsultationMiseAJourModule : UIListModule<MiseAjourUI, MiseAjourUIView>
    {
        /// <summary>PropertyDescription of <see cref="EstHistoriqueSuppressionVisible"/>.</summary>
        public static readonly ViewValueProperty<ConsultationMiseAJourModule, bool>
                EstHistoriqueSuppressionVisibleProperty = new ViewValueProperty<ConsultationMiseAJourModule, bool>(nameof(EstHistoriqueSuppressionVisible));

        /// <summary>PropertyDescription of <see cref="AfficherHistoriqueSuppressionCommand"/>.</summary>
        public static readonly ViewCommandProperty<ConsultationMiseAJourModule>
                AfficherHistoriqueSuppressionCommandProperty = new ViewCommandProperty<ConsultationMiseAJourModule>(nameof(AfficherHistoriqueSuppressionCommand),
                                                                                                                    AfficherHistoriqueSuppressionCommandProperty_Execute);

        private const int nombreMiaseAJourAffichees = 3000;

        #region Properties

        /// <summary>
        /// The filter instance comes from InstanceFor, so the constructor and the loads below all
        /// read its current entity as the search criteria.
        /// </summary>
        public FiltreMiseAjourModule FiltreMiseAJour => InstanceFor<FiltreMiseAjourModule>(FiltreMiseAjourModule.Description);

        public bool EstHistoriqueSuppressionVisible
        {
            get { return this.GetValue(EstHistoriqueSuppressionVisibleProperty); }
            set { this.SetValue(EstHistoriqueSuppressionVisibleProperty, value); }
        }
        #endregion

        #region Computed properties

        /// <summary>
        /// Because it depends on EstHistoriqueSuppressionVisible, this visibility is recomputed
        /// whenever the command flips that flag: true gives Visible and false gives Collapsed.
        /// </summary>
        [DependOn(nameof(EstHistoriqueSuppressionVisible))]
        public Visibility ColonneHistoriqueSuppressionAffiche
            => EstHistoriqueSuppressionVisible ? Visibility.Visible : Visibility.Collapsed;

        #endregion

        public ConsultationMiseAJourModule()
        {
            Manager.LoadExecuted += Manager_LoadExecuted;

            // Actualisation lors du changement de m­­iseAJour
            CurrentItems.SelectionChanged += CurrentItems_SelectionChanged;
            CurrentItems.CollectionChanged += CurrentItems_CollectionChanged;

            // When the filter is saved, Manager_AfterSaveExecuted triggers a fresh load, so the
            // list follows the new criteria.
            FiltreMiseAJour.Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            // History rows of every MiseAjourUIView pass through this module's handler before they
            // are shown.
            MiseAjourUIView.HistoriqueMiseAJourProperty.PreviewFilter += HistoriqueMiseAJourProperty_PreviewFilter;
        }

        private void HistoriqueMiseAJourProperty_PreviewFilter(object sender, PreviewFilterEventArgs<HistoMiseAJourView> e)
        {
            if (EstHistoriqueSuppressionVisible)
            {
                e.Accept = true;
            }
            else
            {
                // With the toggle off, rows whose EstTransfertSuppression is null or false are
                // kept and rows where it is true are hidden. For example, a history of three
                // entries flagged null, false and true shows only the first two.
                e.Accept = !(e.EntityView.EstTransfertSuppression.HasValue) || (e.EntityView.EstTransfertSuppression.HasValue && !e.EntityView.EstTransfertSuppression.Value);
            }
        }

        private void CurrentItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The deletion call and save run only when DeletedEntities holds at least one entity,
            // so ordinary collection changes do nothing here.
            if (DeletedEntities.HasElement())
            {
                BusinessResult res = MiseAJourUIDataProvider.SupprimerListeMiseAJour(DeletedEntities.ToList());
                CheckBusinessResult(res);

                // The default save runs only after a successful deletion, so a failed result,
                // already reported by CheckBusinessResult, leaves nothing saved.
                if (res.IsSuccess)
                {
                    Manager.SaveExecutedDefault(this);
                }
            }
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // Links the filter module to this owner after base initialization.
            FiltreMiseAJour.ModuleOwner(this);
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var result = ObtenirListeMiseAJourParFiltre();

            if (CheckBusinessResult(result))
            {
                CurrentEntities.LoadFrom(result.Value);
                // The sort key is a property path built as the MiseaJour property name, a dot,
                // then NomFichier, so rows are ordered by the nested file name.
                CurrentItems.SortDescriptions.Add(new SortDescription() { Direction = ListSortDirection.Ascending, PropertyName = MiseAjourUIView.MiseaJourProperty.Name + "." + MiseAJourView.NomFichierProperty.Name });
                // Moving to the first row raises a selection change, which loads that row's
                // history.
                CurrentItems.MoveCurrentToFirst();
            }
        }

        private void CurrentItems_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                {
                    // Only the first newly selected item gets its history fetched, even if several
                    // are selected at once.
                    MiseAjourUIView newView = (MiseAjourUIView)e.NewItems[0];
                    var result = MiseAJourUIDataProvider.ObtenirHistoriqueMiseAJour(newView.Entity);
                    if (CheckBusinessResult(result) && result.Value != null)
                    {
                        // The fetched history replaces the entity's history, and Refresh makes the
                        // view rebuild it through the preview filter.
                        newView.Entity.HistoriqueMiseAJour = result.Value.HistoriqueMiseAJour;
                        newView.Refresh();
                    }
                }
            }
        }


        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            Manager.LoadExecutedDefault(this);
        }

        private BusinessResult<List<MiseAjourUI>> ObtenirListeMiseAJourParFiltre()
        {
            return MiseAJourUIDataProvider.ObtenirListeMiseAJourUI(FiltreMiseAJour.CurrentEntity);
        }

        /// <summary>
        /// Permet d'acceder à la métode <see cref="AfficherHistoriqueSuppressionCommandProperty_Execute"/>.
        /// </summary>
        public ViewCommand AfficherHistoriqueSuppressionCommand => GetValue(AfficherHistoriqueSuppressionCommandProperty);

        #region Command's handlers

        private static void AfficherHistoriqueSuppressionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationMiseAJourModule> e)
        {
            e.EntityView.EstHistoriqueSuppressionVisible = !e.EntityView.EstHistoriqueSuppressionVisible;
            
            // Refreshing the current row's history applies the preview filter again with the new
            // flag. The null-conditional skips this when no row is current.
            e.EntityView.CurrentItems.CurrentItem?.HistoriqueMiseAJour.Refresh();
        }
        #endregion
    }
}

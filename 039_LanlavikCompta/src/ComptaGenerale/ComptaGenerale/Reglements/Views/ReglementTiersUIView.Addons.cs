using System.ComponentModel.Design;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.UIRules;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Collections.Specialized;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Views
{
    /// <summary>
    /// Liste des échéances de règlements d'un tiers.
    /// </summary>
    public partial class ReglementTiersUIView
    {
        /// <inheritdoc/>
        public ReglementTiersUIView()
        {
            // The handler is attached to a static property descriptor, so it fires for a blocking
            // change on any EcheanceReglementUIView, not only those in this list, and every
            // instance subscribes again.
            EcheanceReglementUIView.EstBloqueeProperty.Changed += EstBloqueeProperty_Changed;
            // Created runs each time the list view is built, so the handler is removed before
            // being added to keep a single subscription per list.
            ListeEcheancesProperty.Created += (sender, e) =>
            {
                // la SelectionChanged doit être désabonnée avant de l'attacher pour
                // que la méthode ne soit pas appelée à chaque fois qu'on rebinde la liste des lots
                e.ListView.SelectionChanged -= ListeEcheances_SelectionChanged;
                e.ListView.SelectionChanged += ListeEcheances_SelectionChanged;
            };
        }

        /// <summary>
        /// Obtient le libelle à afficher par le plugin quand des reglements ne sont pas comptabilisés.
        /// </summary>
        [DependOn(nameof(NbLotsNonComptabilises))]
        public string LibelleReglementsNonComptabilises
        {
            get
            {
                // Stays null when the number of unposted batches is unknown, so no label is shown.
                string libelleReglementsNonComptabilises = null;

                if (NbLotsNonComptabilises != null)
                {
                    libelleReglementsNonComptabilises = ReglementTiersUIRules.ObtenirLibelleReglementsNonComptabilises(NbLotsNonComptabilises.Value);
                }

                return libelleReglementsNonComptabilises;
            }
        }

        private void ListeEcheances_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            MettreAJourCumuls();
        }

        private void EstBloqueeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<EcheanceReglementUI, EcheanceReglementUIView, bool?> e)
        {
            MettreAJourCumuls();
        }

        /// <summary>
        /// Cumulative totals and balances are recomputed from the whole list and the current
        /// selection, skipping blocked due dates.
        /// </summary>
        private void MettreAJourCumuls()
        {
            CumulEcheanceUI cumulEcheance = ReglementTiersUIRules.CalculerCumulsEtSoldesEcheancesNonBloquees(ListeEcheances,
                                                                                                            ListeEcheances.SelectedItems);

            // Set without entering edit mode, so a recomputed total does not mark the view as
            // modified.
            SetValueWithoutEdit(CumulEcheancesProperty, cumulEcheance);
        }
    }
}

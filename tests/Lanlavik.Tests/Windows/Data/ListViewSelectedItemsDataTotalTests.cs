/*
 * Checks that a selection total built over an observable collection recomputes its sums when the
 * collection is replaced wholesale and then raises only a Reset. The nested Selection type fills
 * its protected Items list directly, so the Reset is the only change the total can see.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Lanlavik.Data.Totalization;
using Xunit;

namespace Lanlavik.Tests.Windows.Data
{
    public class ListViewSelectedItemsDataTotalTests
    {
        public class Ligne
        {
            public decimal Montant { get; set; }
        }

        // Sélection qui change en bloc puis ne signale qu'un Reset.
        private class Selection : ObservableCollection<Ligne>
        {
            public void Remplacer(params Ligne[] lignes)
            {
                // Writing to Items instead of calling Clear or Add on the collection raises no
                // per-item events, so only the final Reset reports the change.
                Items.Clear();
                foreach (Ligne ligne in lignes)
                {
                    Items.Add(ligne);
                }
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        // Un Reset alors que des lignes restent sélectionnées : les totaux suivent la sélection.
        [Fact]
        public void Reset_RebuildsTheTotalsFromTheRemainingSelection()
        {
            var total = new DataTotal(null);
            total.AddSum("Montant");
            var selection = new Selection();
            selection.Add(new Ligne { Montant = 5m });
            var totalSelection = new ListViewSelectedItemsDataTotal(total, selection);

            // The starting 5 leaves the selection, so the sum is 10 + 2.5 = 12.5; keeping the 5
            // would give 17.5.
            selection.Remplacer(new Ligne { Montant = 10m }, new Ligne { Montant = 2.5m });

            Assert.Equal(12.5m, totalSelection.GetTotal("Montant"));
        }
    }
}

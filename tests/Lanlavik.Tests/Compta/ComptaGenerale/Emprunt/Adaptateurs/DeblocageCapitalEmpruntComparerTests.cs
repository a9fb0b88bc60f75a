/*
 * Exercises DeblocageCapitalEmpruntComparer on releases with and without a date. Each release is
 * built by the Deblocage helper, which sets only the Date of a nested
 * DeblocageCapitalEmpruntComptable.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    public class DeblocageCapitalEmpruntComparerTests
    {
        private static DeblocageCapitalEmprunt Deblocage(DateTime? date)
        {
            return new DeblocageCapitalEmprunt { DeblocageCapitalComptable = new DeblocageCapitalEmpruntComptable { Date = date } };
        }

        // Les déblocages se trient par date, ceux sans date en dernier ; deux déblocages sans date
        // sont égaux.
        [Fact]
        public void Compare_DeuxDeblocagesSansDateSontEgaux()
        {
            var comparer = new DeblocageCapitalEmpruntComparer();
            DeblocageCapitalEmprunt sansDate = Deblocage(null);

            Assert.Equal(0, comparer.Compare(sansDate, Deblocage(null)));
            // Comparing an instance with itself must also give zero, since a sort may compare an
            // element against itself.
            Assert.Equal(0, comparer.Compare(sansDate, sansDate));
            // Both argument orders are checked so that the sign flips: the dated release sorts
            // before the undated one, and the undated one after it.
            Assert.True(comparer.Compare(Deblocage(new DateTime(2024, 1, 1)), sansDate) < 0);
            Assert.True(comparer.Compare(sansDate, Deblocage(new DateTime(2024, 1, 1))) > 0);
        }
    }
}

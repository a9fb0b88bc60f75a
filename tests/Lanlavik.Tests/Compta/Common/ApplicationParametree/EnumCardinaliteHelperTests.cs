/*
 * Checks ObtenirCardinalitePossible, which takes the current cardinality, the opposite side's
 * cardinality and two flags, and returns the cardinalities that are allowed. The first four cases
 * set the third flag to true (delivered relation) and the fourth to false. Assert.Equal compares
 * the lists in order.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Xunit;

namespace Lanlavik.Tests.Compta.Common.ApplicationParametree
{
    public class EnumCardinaliteHelperTests
    {
        // Une relation livrée ne peut que s'élargir (0-1 vers 0-N, 1-N vers 0-N) ; face à un côté
        // opposé « N », aucune cardinalité « N » n'est proposée ; une classe opposée livrée refuse le « 1 ».
        [Fact]
        public void ObtenirCardinalitePossible_NeFaitQueElargirUneRelationLivree()
        {
            // Current 0-1 with opposite 0-1: the relation can stay 0-1 or widen to 0-N.
            Assert.Equal(new List<EnumCardinalite> { EnumCardinalite.ZeroUn, EnumCardinalite.ZeroN },
                EnumCardinaliteHelper.ObtenirCardinalitePossible(EnumCardinalite.ZeroUn, EnumCardinalite.ZeroUn, true, false));
            // Current 1-N with no opposite side: 0-N comes first, then the current 1-N.
            Assert.Equal(new List<EnumCardinalite> { EnumCardinalite.ZeroN, EnumCardinalite.UnN },
                EnumCardinaliteHelper.ObtenirCardinalitePossible(EnumCardinalite.UnN, null, true, false));
            // Current 1-N against opposite 0-N: keeping 1-N or widening to 0-N would both put N
            // against N, so nothing is left.
            Assert.Empty(EnumCardinaliteHelper.ObtenirCardinalitePossible(EnumCardinalite.UnN, EnumCardinalite.ZeroN, true, false));
            // Current 0-1 against opposite 1-N: widening to 0-N is barred by the N rule, so only
            // 0-1 remains.
            Assert.Equal(new List<EnumCardinalite> { EnumCardinalite.ZeroUn },
                EnumCardinaliteHelper.ObtenirCardinalitePossible(EnumCardinalite.ZeroUn, EnumCardinalite.UnN, true, false));

            // Nothing is set yet and the fourth flag is true. These checks use Contains, so the
            // order of the result and any other members are not fixed here.
            var nonLivree = EnumCardinaliteHelper.ObtenirCardinalitePossible(null, null, false, true);
            Assert.Contains(EnumCardinalite.ZeroUn, nonLivree);
            Assert.Contains(EnumCardinalite.ZeroN, nonLivree);
            Assert.DoesNotContain(EnumCardinalite.UnUn, nonLivree);
            Assert.DoesNotContain(EnumCardinalite.UnN, nonLivree);
        }
    }
}

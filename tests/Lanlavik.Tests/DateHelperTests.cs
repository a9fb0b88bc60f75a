using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class DateHelperTests
    {
        // Échéance du 10 mars à 8 h comparée au 9 mars à 20 h : plus tardive par la date, plus tôt par l'heure.
        [Theory]
        [InlineData(DateComparisonType.DateOnly, true)]
        [InlineData(DateComparisonType.TimeOnly, false)]
        [InlineData(DateComparisonType.DateAndTime, true)]
        public void IsGreaterThan_ComparesThePartOfTheDatesGivenByTheComparisonType(DateComparisonType comparisonType, bool expected)
        {
            var echeance = new DateTime(2024, 3, 10, 8, 0, 0);
            var reference = new DateTime(2024, 3, 9, 20, 0, 0);

            Assert.Equal(expected, echeance.IsGreaterThan(reference, comparisonType));
            Assert.False(echeance.IsGreaterThan(null, comparisonType));
        }
    }
}

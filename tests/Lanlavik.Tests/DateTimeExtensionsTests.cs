using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class DateTimeExtensionsTests
    {
        // Le nombre de mois ou d'années entiers entre deux dates ne dépend pas de leur ordre ni de l'heure,
        // et un mois commencé le 31 janvier se termine le 28 ou 29 février.
        [Theory]
        [InlineData("2020-03-15", "2023-03-14", 35, 2)]
        [InlineData("2023-03-15", "2020-03-15", 36, 3)]
        [InlineData("2024-01-31", "2024-02-29", 1, 0)]
        [InlineData("2023-01-31", "2023-02-27", 0, 0)]
        [InlineData("2024-06-10", "2024-06-10", 0, 0)]
        public void NumberOfMonthsAndYearsBetween_CountWholePeriodsEitherWay(string debut, string fin, int mois, int annees)
        {
            DateTime date = DateTime.Parse(debut, System.Globalization.CultureInfo.InvariantCulture).AddHours(18);
            DateTime autre = DateTime.Parse(fin, System.Globalization.CultureInfo.InvariantCulture);

            Assert.Equal(mois, date.NumberOfMonthsBetween(autre));
            Assert.Equal(annees, date.NumberOfYearsBetween(autre));
        }

        // Une date entre deux bornes facultatives : une borne absente est ouverte, une date absente n'y est jamais.
        [Fact]
        public void IsBetweenDateNullable_TreatsAMissingBoundAsOpen()
        {
            DateTime? date = new DateTime(2024, 6, 10, 15, 0, 0);
            DateTime debut = new DateTime(2024, 6, 1);
            DateTime fin = new DateTime(2024, 6, 10);

            Assert.True(date.IsBetweenDateNullable(debut, fin, DateComparisonType.DateOnly));
            Assert.False(date.IsBetweenDateNullable(debut, fin, DateComparisonType.DateAndTime));
            Assert.True(date.IsBetweenDateNullable(debut, null));
            Assert.False(date.IsBetweenDateNullable(null, debut));
            Assert.True(date.IsBetweenDateNullable(null, null));
            Assert.False(((DateTime?)null).IsBetweenDateNullable(null, null));
        }
    }
}

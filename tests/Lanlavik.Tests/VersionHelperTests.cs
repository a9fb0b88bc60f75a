using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class VersionHelperTests
    {
        // La comparaison à un niveau s'arrête au majeur (1), au mineur (2) ou au build (3) ; tout autre
        // niveau compare la version entière ; une version absente est plus petite que toute autre.
        [Theory]
        [InlineData("2.4.1", "2.4.7", 2, 0)]
        [InlineData("2.4.1", "2.4.7", 3, -1)]
        [InlineData("2.5.0", "2.4.9", 2, 1)]
        [InlineData("2.9.9", "2.0.0", 1, 0)]
        [InlineData("2.4.7.1", "2.4.7.3", 3, 0)]
        [InlineData("2.4.7.1", "2.4.7.3", 4, -1)]
        [InlineData(null, "1.0", 2, -1)]
        [InlineData("1.0", null, 2, 1)]
        public void CompareTo_StopsAtTheGivenLevel(string premiere, string seconde, int niveau, int attendu)
        {
            Version v1 = premiere == null ? null : new Version(premiere);
            Version v2 = seconde == null ? null : new Version(seconde);

            Assert.Equal(attendu, System.Math.Sign(v1.CompareTo(v2, niveau)));
        }
    }
}

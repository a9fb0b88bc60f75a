using System;
using Xunit;

namespace Lanlavik.Tests
{
    public class VersionUtilsTests
    {
        // Les versions d'un dossier et de l'application se comparent complétées à quatre nombres :
        // « 2.0.6 » vaut « 2.0.6.0 » ; un nom de fichier sans version lisible donne la version vide.
        [Fact]
        public void Compare_PadsTheMissingNumbersWithZero()
        {
            Assert.Equal(0, VersionUtils.Compare(new Version(2, 0, 6), new Version(2, 0, 6, 0)));
            Assert.True(VersionUtils.IsEquals(new Version(2, 0), new Version(2, 0, 0, 0)));
            Assert.Equal(-1, VersionUtils.Compare(new Version(2, 0, 6), new Version(2, 0, 6, 1)));
            Assert.Equal(1, VersionUtils.Compare(new Version(2, 1), new Version(2, 0, 9, 9)));

            Assert.False(VersionUtils.TryParse("majCompta.zip", out Version lue));
            Assert.True(VersionUtils.IsNullOrEmpty(lue));
            Assert.True(VersionUtils.TryParse("25.20.9.4", out lue));
            Assert.Equal(new Version(25, 20, 9, 4), lue);
        }
    }
}

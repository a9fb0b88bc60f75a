using System;
using Lanlavik.Compta.Common;
using Xunit;

namespace Lanlavik.Tests.Compta.Common
{
    public class COVersionHelperTests
    {
        // La version des données d'un échange ou d'une déclaration est un entier : deux chiffres de
        // version majeure, deux de version mineure, puis le reste ; il se lit et s'écrit dans les deux sens.
        [Fact]
        public void ConvertFrom_ReadsTheDataVersionNumberBothWays()
        {
            Assert.Equal(new Version(25, 20, 3), COVersionHelper.ConvertFrom(2520003));
            Assert.Equal(new Version(17, 1, 0), COVersionHelper.ConvertFrom(1701));
            Assert.Equal(2520003, COVersionHelper.ConvertTo(new Version(25, 20, 3)));
        }
    }
}

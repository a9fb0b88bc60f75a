using System;
using Lanlavik.CFGIP.Common.Updater;
using Lanlavik.Data.Deployment;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common.Updater
{
    public class SetupDescriptionHelperTests
    {
        // Les bornes de version d'un package sont comparées dans l'ordre majeure, mineure, build :
        // une mineure plus haute sous une majeure plus basse reste une version plus ancienne.
        [Theory]
        [InlineData("1.5.0", null, "2.0.0", true)]
        [InlineData(null, "2.0.0", "1.5.0", true)]
        [InlineData("2.1.0", null, "2.0.5", false)]
        [InlineData(null, "2.0.4", "2.0.5", false)]
        public void VerifieValiditePackage_OrdersTheVersions(string versionMin, string versionMax, string versionCourante, bool valide)
        {
            var description = new SetupDescription { ApplicationName = "Compta", VersionMin = versionMin, VersionMax = versionMax };

            Assert.Equal(valide, SetupDescriptionHelper.VerifieValiditePackage(description, new Version(versionCourante), "Compta"));
        }
    }
}

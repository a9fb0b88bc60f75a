using Lanlavik.CFGIP.Common.ConfigurationClient;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Configuration;
using Xunit;

namespace Lanlavik.Tests.CFGIP.Common.ConfigurationClient
{
    public class ConfigurationClientTraitementTests
    {
        // Au changement de configuration, une base n'est compatible que si sa version (majeure et
        // mineure) est la version maximale de l'application ou la mineure juste avant.
        [Theory]
        [InlineData("16.40.9.1", true)]
        [InlineData("16.39", true)]
        [InlineData("16.38.5", false)]
        [InlineData("16.41", false)]
        public void IsBaseCompatible_AcceptsTheMaximumVersionAndTheMinorBefore(string versionBase, bool compatible)
        {
            ApplicationDescription precedente = ConfigDeployment.ApplicationInformations;
            ConfigDeployment.ApplicationInformations = new ApplicationDescription { VersionBaseMax = "16.40.3" };
            try
            {
                Assert.Equal(compatible, ConfigurationClientTraitement.IsBaseCompatible(versionBase));
            }
            finally
            {
                ConfigDeployment.ApplicationInformations = precedente;
            }
        }

        // Avec une version maximale de mineure zéro, il n'y a pas de mineure avant : seule la
        // version maximale est compatible, sans exception.
        [Theory]
        [InlineData("17.0", true)]
        [InlineData("16.9", false)]
        public void IsBaseCompatible_AcceptsTheMaximumVersionWhenItsMinorIsZero(string versionBase, bool compatible)
        {
            ApplicationDescription precedente = ConfigDeployment.ApplicationInformations;
            ConfigDeployment.ApplicationInformations = new ApplicationDescription { VersionBaseMax = "17.0" };
            try
            {
                Assert.Equal(compatible, ConfigurationClientTraitement.IsBaseCompatible(versionBase));
            }
            finally
            {
                ConfigDeployment.ApplicationInformations = precedente;
            }
        }
    }
}

using System.Linq;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Data.Licence.CheckValidity;
using Lanlavik.Progiciel.Licence.CheckValidity;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Licence
{
    public class CheckLicenceValidityTests
    {
        // Au démarrage, une licence dont l'activation ne laisse que le mode restreint est refusée par
        // une erreur fatale, et le démarrage s'arrête ; une fois activée, la même licence est valide.
        [Fact]
        public void CheckValidity_RefuseLaLicenceQuiNeLaissePlusQueLeModeRestreint()
        {
            var donnees = new CheckLicenceValidityData { InstalledLicence = new InstalledLicence(), ActivationRequired = ActivationRequired.ActivatedWithOnlyRestrictedMode };
            BusinessResult refus = null;
            BusinessResult accord = null;

            Assert.Equal(LicenceValidity.FatalError, CheckLicenceValidity.CheckValidity(donnees, ref refus));
            Assert.Equal(FrameworkBusinessErrorKinds.ProtectionRef.LicenceRefused, refus.AllErrors().Single().ErrorKind);

            donnees.ActivationRequired = ActivationRequired.NotRequired;
            Assert.Equal(LicenceValidity.Valid, CheckLicenceValidity.CheckValidity(donnees, ref accord));
        }
    }
}

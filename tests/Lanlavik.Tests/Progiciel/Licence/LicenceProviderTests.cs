using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;
using Lanlavik.Progiciel.Data.Licence.InternalProtection;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Progiciel.Windows.Startup.Providers;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Xunit;

namespace Lanlavik.Tests.Progiciel.Licence
{
    public class LicenceProviderTests
    {
        // Le service des licences installées (celui du serveur, hors de l'arbre) : il rend la licence installée.
        private class ServiceLicencesInstallees : IInstalledLicenceService
        {
            public GetLicenceResponse GetLicence(GetLicenceParameters parameters)
            {
                return new GetLicenceResponse { Br = new BusinessResult(), Stream = new MemoryStream(new byte[] { 1, 2, 3 }) };
            }

            public UpdateLicenceResponse UpdateLicence(UpdateLicenceParameters parameters) { throw new NotSupportedException(); }
            public InstallLicenceResponse InstallLicence(InstallLicenceParameters parameters) { throw new NotSupportedException(); }
            public void CloseSession(string clientId, int domainId, string applicationName, out BusinessResult br) { throw new NotSupportedException(); }
            public Guid GetMachineId(out BusinessResult br) { throw new NotSupportedException(); }
            public GetInternalLicenceResponse GetInternalLicence() { throw new NotSupportedException(); }
            public ResponseBase SetInternalLicence(StreamParameters parameters) { throw new NotSupportedException(); }
        }

        // Au démarrage, la vérification (avec les entrées du démarrage visuel) lit la licence installée ; son format
        // n'est pas dans l'arbre (LicenceDataContainer), et le démarrage s'arrête sur ce refus, non sur le contrôle
        // du poste d'un employé.
        [Fact]
        public void CheckLicence_RefuseLeDemarrage_SurLeFormatDeLaLicenceInstallee()
        {
            // Sous Mono, la recherche des implémentations dans les assemblages chargés bute sur les types WPF :
            // le service est donné au fournisseur de services comme s'il l'avait trouvé.
            ServiceProvider fournisseur = ServiceProvider.Instance;
            fournisseur.LoadDefaultConfig(false);
            var services = (Dictionary<Type, object>)typeof(ServiceProvider).GetField("_services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fournisseur);
            services[typeof(IInstalledLicenceService)] = new ServiceLicencesInstallees();
            try
            {
                BusinessResult br;
                CriticalProtectionException refus = Assert.Throws<CriticalProtectionException>(
                    () => new LicenceProvider().CheckLicence("C42", 1, "IS-CO", new UILicenceInputProvider(), null, null, out br));

                Assert.Contains(FrameworkResources.Instance.GetString("Licence.Licence.InvalidLicenceFormat"), refus.Message);
            }
            finally
            {
                services.Remove(typeof(IInstalledLicenceService));
            }
        }
    }
}

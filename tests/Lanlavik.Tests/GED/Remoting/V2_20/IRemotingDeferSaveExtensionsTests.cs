using System;
using Lanlavik.GED.Remoting.V2_20;
using Lanlavik.Runtime.Remoting;
using Xunit;

namespace Lanlavik.Tests.GED.Remoting.V2_20
{
    public class IRemotingDeferSaveExtensionsTests
    {
        // Le lot d'enregistrements différés de la GED 2.20 coupe l'enregistrement à l'ouverture et le
        // relance une seule fois à la fermeture, même fermé deux fois ; un service absent est refusé.
        [Fact]
        public void DeferSave_RelanceLEnregistrementUneSeuleFois()
        {
            var service = new ServiceEnregistrement();
            RemotingBusinessResult br;
            IDisposable lot = service.DeferSave(out br);

            Assert.Equal(1, service.Desactivations);
            lot.Dispose();
            lot.Dispose();

            Assert.Equal(1, service.Reactivations);
            Assert.True(br.IsSuccess);
            RemotingBusinessResult brNul;
            Assert.Throws<ArgumentNullException>(() => ((IRemotingDeferSave)null).DeferSave(out brNul));
        }

        private sealed class ServiceEnregistrement : IRemotingDeferSave
        {
            public int Desactivations { get; private set; }

            public int Reactivations { get; private set; }

            public void DisableSave()
            {
                Desactivations++;
            }

            public bool EnableSave(out RemotingBusinessResult remotingBR)
            {
                Reactivations++;
                remotingBR = new RemotingBusinessResult();
                return true;
            }
        }
    }
}

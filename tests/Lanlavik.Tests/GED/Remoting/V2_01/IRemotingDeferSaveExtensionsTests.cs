/*
 * Checks the 2.01 DeferSave extension with a stub service that counts its calls. Opening the batch
 * calls DisableSave once, and disposing it calls EnableSave only when the batch result holds no
 * error. The stub's EnableSave always adds an error and returns false, so that error showing up in
 * the batch result proves the two results are merged.
 */
using System.Linq;
using Lanlavik.GED.Remoting.V2_01;
using Lanlavik.Runtime.Remoting;
using Xunit;

namespace Lanlavik.Tests.GED.Remoting.V2_01
{
    public class IRemotingDeferSaveExtensionsTests
    {
        // Un lot d'enregistrements différés coupe l'enregistrement à l'ouverture et ne le relance à la
        // fermeture que si le lot est resté sans erreur, le résultat de la relance rejoignant celui du lot.
        [Fact]
        public void DeferSave_RelanceLEnregistrementSeulementSiLeLotEstSansErreur()
        {
            var service = new ServiceEnregistrement();
            RemotingBusinessResult br;
            // br is an out value, so code inside the batch can add errors to it before disposal.
            using (service.DeferSave(out br))
            {
                Assert.Equal(1, service.Desactivations);
                Assert.Equal(0, service.Reactivations);
            }

            Assert.Equal(1, service.Reactivations);
            // The only error is the one EnableSave added, so the relaunch result was carried into
            // the batch result.
            Assert.Equal(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, br.AllErrors().Single().ErrorKind);

            var serviceEnErreur = new ServiceEnregistrement();
            RemotingBusinessResult brEnErreur;
            using (serviceEnErreur.DeferSave(out brEnErreur))
            {
                // An error added inside the batch stops the relaunch: disposal leaves
                // Reactivations at 0.
                brEnErreur.AddError(RemotingBusinessErrorKindsGED.Commun.OuvertureApplicationImpossible, "échec du lot");
            }

            Assert.Equal(1, serviceEnErreur.Desactivations);
            Assert.Equal(0, serviceEnErreur.Reactivations);
        }

        /// <summary>
        /// Stub with counters only; its EnableSave result is fixed, so the merge can be observed.
        /// </summary>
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
                remotingBR.AddError(RemotingBusinessErrorKindsGED.Commun.ErreurNonGeree, "relance");
                return false;
            }
        }
    }
}

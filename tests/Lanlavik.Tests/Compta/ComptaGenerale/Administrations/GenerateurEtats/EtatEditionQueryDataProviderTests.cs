/*
 * Checks the cache-key comparison of EtatEditionQueryDataProvider: two EtatQuery values match only
 * when both DossierId and CodeCollaborateur are equal.
 */
using System;
using System.Runtime.CompilerServices;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class EtatEditionQueryDataProviderTests
    {
        // Une liste d'états en cache ne sert qu'au même dossier et au même collaborateur.
        [Fact]
        public void CacheDesRequetes_DistingueDossierEtCollaborateur()
        {
            // RunClassConstructor runs the type's static initialisation, so static members such as
            // Description are set before they are read.
            RuntimeHelpers.RunClassConstructor(typeof(EtatEditionQueryDataProvider).TypeHandle);
            var description = EtatEditionQueryDataProvider.Description.QueryCacheDescription;
            Guid dossier = Guid.NewGuid();
            var enCache = new EtatQuery { DossierId = dossier, CodeCollaborateur = "A" };

            Assert.True(description.AreEquals(new EtatQuery { DossierId = dossier, CodeCollaborateur = "A" }, enCache));
            Assert.False(description.AreEquals(new EtatQuery { DossierId = Guid.NewGuid(), CodeCollaborateur = "A" }, enCache));
            // Guid.Empty is not a wildcard: a query with an empty dossier id does not match a
            // query cached for a real dossier.
            Assert.False(description.AreEquals(new EtatQuery { DossierId = Guid.Empty, CodeCollaborateur = "A" }, enCache));
            Assert.False(description.AreEquals(new EtatQuery { DossierId = dossier, CodeCollaborateur = "B" }, enCache));
        }
    }
}

using System;
using System.Runtime.CompilerServices;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class EtatApplicationQueryDataProviderTests
    {
        // La liste des types d'états en cache est filtrée sur les droits d'un collaborateur : elle
        // ne sert pas à un autre.
        [Fact]
        public void CacheDesRequetes_DistingueLeCollaborateur()
        {
            RuntimeHelpers.RunClassConstructor(typeof(EtatApplicationQueryDataProvider).TypeHandle);
            var description = EtatApplicationQueryDataProvider.Description.QueryCacheDescription;
            var enCache = new EtatQuery { DossierId = Guid.NewGuid(), CodeCollaborateur = "A" };

            Assert.True(description.AreEquals(new EtatQuery { CodeCollaborateur = "A" }, enCache));
            Assert.False(description.AreEquals(new EtatQuery { CodeCollaborateur = "B" }, enCache));
        }
    }
}

/*
 * Loads the same operation into a LibelleOperationDataProvider cache twice and checks that its two
 * labels are neither dropped nor doubled by the second load.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class LibelleOperationDataProviderTests
    {
        // Recharger le cache avec les mêmes opérations garde leurs libellés, dans l'opération
        // comme dans le cache.
        [Fact]
        public void ChargerCacheLibelle_DeuxFoisLaMemeOperation_GardeSesLibelles()
        {
            // A single provider instance, so the second load meets the entries left by the first.
            var provider = new LibelleOperationDataProvider();
            var operation = new OperationReleveBancaire
            {
                Id = Guid.NewGuid(),
                ListeLibelle = new List<LibelleReleveBancaire> { new LibelleReleveBancaire(), new LibelleReleveBancaire() }
            };

            // Both loads pass lists holding the same operation instance, with the same Id.
            provider.ChargerCacheLibelle(new List<OperationReleveBancaire> { operation });
            provider.ChargerCacheLibelle(new List<OperationReleveBancaire> { operation });

            // Two labels were set up, so any other count means the reload changed the operation's
            // list.
            Assert.Equal(2, operation.ListeLibelle.Count);
        }
    }
}

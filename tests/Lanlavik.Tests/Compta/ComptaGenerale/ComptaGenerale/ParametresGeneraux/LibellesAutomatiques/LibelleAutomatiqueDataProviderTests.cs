/*
 * Checks that ChargerListeLibellesAutomatiques filters by context. The provider's private query
 * cache is seeded by reflection with one entry-only libellé and one recognition-only libellé, then
 * the same domain and dossier are read once per context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Data;
using Xunit;

namespace Lanlavik.Tests.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    public class LibelleAutomatiqueDataProviderTests
    {
        // Le contexte de saisie seul rend les libellés de saisie, celui de reconnaissance seul les
        // critères de reconnaissance.
        [Fact]
        public void ChargerListeLibellesAutomatiques_FiltreSelonLeContexte()
        {
            var provider = new LibelleAutomatiqueDataProvider();
            Guid dossierId = Guid.NewGuid();
            var libelles = new List<LibelleAutomatique>
            {
                new LibelleAutomatique { Id = Guid.NewGuid(), LibellePiece = "Saisie", EstLibelleSaisie = true },
                new LibelleAutomatique { Id = Guid.NewGuid(), LibellePiece = "Critère", EstCritereReconnaissance = true }
            };
            // The cache is reached through the private ParalleleQueryCacheLibelleAuto property,
            // and no service is registered in this test.
            var cache = (ParalleleQueryCache<Guid, LibelleAutomatique, LibelleAutomatiqueQuery>)typeof(LibelleAutomatiqueDataProvider)
                .GetProperty("ParalleleQueryCacheLibelleAuto", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(provider);
            // The query uses domain 1 and the same dossier id that both calls pass, so the calls
            // can match this entry.
            cache.AddQuery(new LibelleAutomatiqueQuery { DomaineId = 1, DossierId = dossierId }, libelles);

            var saisie = provider.ChargerListeLibellesAutomatiques(1, dossierId, false, ContexteLibelleAuto.Saisie);
            var reconnaissance = provider.ChargerListeLibellesAutomatiques(1, dossierId, false, ContexteLibelleAuto.Reconnaissance);

            // Each libellé sets only one flag, so each context must return exactly one of them.
            Assert.Equal(new[] { "Saisie" }, saisie.Value.Select(l => l.LibellePiece));
            Assert.Equal(new[] { "Critère" }, reconnaissance.Value.Select(l => l.LibellePiece));
        }
    }
}

/*
 * Runs one DashBoardMessageCache through a fixed sequence: an empty start, a load, an invalidation
 * asked for by a subscriber of CacheStateRequestEvent, and a reload with null.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Progiciel.DashBoard;
using Lanlavik.Progiciel.Data.DashBoard;
using Xunit;

namespace Lanlavik.Tests.Progiciel.DashBoard
{
    public class DashBoardMessageCacheTests
    {
        // Les messages du tableau de bord ne se relisent du cache qu'une fois chargés, et tant qu'aucun
        // abonné n'en demande l'invalidation ; un cache invalide rend une liste vide.
        [Fact]
        public void TryGetValidCache_GivesTheMessagesOnlyWhileTheCacheIsValid()
        {
            var cache = new DashBoardMessageCache();
            var messages = new List<UIDashBoardMessage> { new UIDashBoardMessage("1", "Info", DateTime.Today, "<p>Clôture</p>", false, DisplayContext.Utilisateur, new List<UIDashBoardVisualAction>()) };
            bool invaliderAuProchain = false;
            // The handler reads the local flag each time the event is raised, so setting it
            // between calls decides whether that TryGetValidCache call sees an invalidation
            // request.
            cache.CacheStateRequestEvent += (s, e) => e.CacheInvalidationRequired = invaliderAuProchain;

            Assert.False(cache.TryGetValidCache(out IReadOnlyList<UIDashBoardMessage> lus));
            Assert.Empty(lus);

            cache.SetMessageCache(messages);
            Assert.True(cache.TryGetValidCache(out lus));
            Assert.Same(messages, lus);

            invaliderAuProchain = true;
            Assert.False(cache.TryGetValidCache(out lus));
            invaliderAuProchain = false;
            // Once invalidated, the cache stays invalid after the flag is cleared, until
            // SetMessageCache loads it again.
            Assert.False(cache.TryGetValidCache(out lus));

            // Loading null still counts as a load: the cache turns valid and hands back an empty
            // list rather than null.
            cache.SetMessageCache(null);
            Assert.True(cache.TryGetValidCache(out lus));
            Assert.Empty(lus);
        }
    }
}

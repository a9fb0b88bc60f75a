using System;
using System.Net;
using Polly;
using Polly.Timeout;

namespace Lanlavik.Resilience
{
    /// <summary>
    /// Politiques de résilience des accès aux ressources distantes.
    /// </summary>
    public static class ResiliencePolicy
    {
        /// <summary>
        /// Durée au-delà de laquelle un accès web est abandonné (<see cref="TimeoutRejectedException"/>).
        /// </summary>
        private static readonly TimeSpan WebAccessTimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Nombre d'échecs consécutifs qui ouvrent le circuit des accès web.
        /// </summary>
        private const int WebAccessFailuresBeforeBreaking = 3;

        /// <summary>
        /// Durée pendant laquelle le circuit reste ouvert : les accès web échouent aussitôt
        /// (<see cref="Polly.CircuitBreaker.BrokenCircuitException"/>).
        /// </summary>
        private static readonly TimeSpan WebAccessBreakDuration = TimeSpan.FromMinutes(1);

        private static readonly ISyncPolicy _webAccessBreakerPolicy = Policy.Wrap(
            Policy.Handle<WebException>()
                .Or<TimeoutRejectedException>()
                .CircuitBreaker(WebAccessFailuresBeforeBreaking, WebAccessBreakDuration),
            Policy.Timeout(WebAccessTimeout, TimeoutStrategy.Pessimistic));

        /// <summary>
        /// Politique des accès web : chaque accès est limité dans le temps, et après plusieurs
        /// échecs de suite les accès suivants sont refusés un moment sans être tentés.
        /// </summary>
        public static ISyncPolicy WebAccessBreakerPolicy
        {
            get { return _webAccessBreakerPolicy; }
        }
    }
}

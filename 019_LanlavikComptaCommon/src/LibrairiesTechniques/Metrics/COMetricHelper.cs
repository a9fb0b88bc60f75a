using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Lanlavik.TraceWrapper;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Metrics
{
    public static class COMetricHelper
    {
        /// <summary>
        /// Shared for the whole process: one timeline per chrono value, reachable from any thread.
        /// </summary>
        private static readonly ConcurrentDictionary<EnumChrono, COMetricTimeLine> _metrics =
            new ConcurrentDictionary<EnumChrono, COMetricTimeLine>();

        /// <summary>
        /// Demarre la mesure du chrono
        /// </summary>
        /// <param name="chrono">Métrique qui veut être mesurée</param>
        public static void Start(EnumChrono chrono)
        {
            Start(chrono, new Lanlavik.TraceWrapper.TraceWrapper());
        }

        internal static void Start(EnumChrono chrono, ITraceWrapper traceWrapper)
        {
            // Two threads can both see no entry; TryAdd keeps only the first, but each then starts
            // its own instance, so one start can go to a timeline not stored.
            _metrics.TryGetValue(chrono, out COMetricTimeLine metric);
            if (metric == null)
            {
                metric = new COMetricTimeLine(traceWrapper);
                _metrics.TryAdd(chrono, metric);
            }

            // An existing timeline is restarted; the trace wrapper given on this call is ignored
            // if one already exists.
            metric.Start();
        }

        /// <summary>
        /// Arrete la mesure du chrono
        /// </summary>
        /// <param name="chrono">Métrique que l'on veut arrêter</param>
        public static void Stop(EnumChrono chrono)
        {
            // Stopping a chrono that was never started does nothing.
            bool success = _metrics.TryGetValue(chrono, out COMetricTimeLine metric);
            if (success)
            {
                metric.Stop();
            }
        }

        /// <summary>
        /// Supprime la mesure du chrono
        /// </summary>
        /// <param name="chrono">Métrique que l'on veut supprimer</param>
        public static void Clear(EnumChrono chrono)
        {
            // Removing an absent chrono does nothing.
            _metrics.TryRemove(chrono, out _);
        }

        /// <summary>
        /// Supprime toutes les métriques du dictionnaire
        /// </summary>
        public static void Clear()
        {
            _metrics.Clear();
        }

        /// <summary>
        /// Permet de mesurer le temps d'exécution d'un bloc de code
        /// </summary>
        /// <param name="chrono">
        /// Métrique que l'on veut mesurer
        /// </param>
        /// <param name="level">
        /// Niveau du bloc de code que l'on veut mesurer
        /// </param>
        /// <param name="metricName">Nom de la métrique</param>
        /// <param name="dimensions">
        ///  Dictionnaire des paramètres additionnels que l'on souhaite ajouter à la métrique
        /// </param>
        public static void TrackMetric(
            EnumChrono chrono,
            EnumNiveauChrono level,
            string metricName,
            Dictionary<string, string> dimensions = null)
        {
            // Without a prior Start for this chrono, the metric is silently dropped.
            bool success = _metrics.TryGetValue(chrono, out COMetricTimeLine metric);
            if (success)
            {
                metric.TrackMetric(level, metricName, dimensions);
            }
        }

        /// <summary>
        /// Permet de mesurer le temps d'exécution d'un bloc de code
        /// </summary>
        /// <param name="chrono">
        /// Métrique que l'on veut mesurer
        /// </param>
        /// <param name="level">
        /// Niveau du bloc de code que l'on veut mesurer
        /// </param>
        /// <param name="metricName">Nom de la métrique</param>
        /// <param name="dimensions">
        ///  Dictionnaire des paramètres additionnels que l'on souhaite ajouter à la métrique
        /// </param>
        /// <returns>Une objet disposable</returns>
        public static IDisposable ScopeTrackMetric(
            EnumChrono chrono,
            EnumNiveauChrono level,
            string metricName,
            Dictionary<string, string> dimensions = null)
        {
            bool success = _metrics.TryGetValue(chrono, out COMetricTimeLine metric);
            if (success)
            {
                return metric.ScopeTrackMetric(level, metricName, dimensions);
            }

            // Callers receive null when the chrono was not started; a using statement accepts
            // null, but a direct Dispose call would throw.
            return null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Mesure de durées : chaque mesure, identifiée par une catégorie, un nom et une instance, se
    /// démarre, s'interrompt et reprend, puis est transmise aux traces en secondes.
    /// </summary>
    public static class MetricsHelper
    {
        private static readonly Dictionary<string, Stopwatch> _measures = new Dictionary<string, Stopwatch>();

        /// <summary>
        /// Démarre (ou reprend) la mesure <paramref name="name"/> de la catégorie <paramref name="category"/>.
        /// </summary>
        public static void Start(string category, string name, int instanceId = 0)
        {
            lock (_measures)
            {
                string key = Key(category, name, instanceId);
                Stopwatch stopwatch;
                if (!_measures.TryGetValue(key, out stopwatch))
                {
                    stopwatch = new Stopwatch();
                    _measures.Add(key, stopwatch);
                }
                stopwatch.Start();
            }
        }

        /// <summary>
        /// Démarre (ou reprend) la mesure <paramref name="name"/> du type <paramref name="category"/>.
        /// </summary>
        public static void Start(Type category, string name, int instanceId = 0)
        {
            Start(category.FullName, name, instanceId);
        }

        /// <summary>
        /// Interrompt la mesure ; elle reprend au prochain <see cref="Start(string, string, int)"/>.
        /// </summary>
        public static void Stop(string category, string name, int instanceId = 0)
        {
            lock (_measures)
            {
                Stopwatch stopwatch;
                if (_measures.TryGetValue(Key(category, name, instanceId), out stopwatch))
                {
                    stopwatch.Stop();
                }
            }
        }

        /// <summary>
        /// Interrompt la mesure du type <paramref name="category"/>.
        /// </summary>
        public static void Stop(Type category, string name, int instanceId = 0)
        {
            Stop(category.FullName, name, instanceId);
        }

        /// <summary>
        /// Transmet aux traces la durée cumulée de la mesure, avec le libellé <paramref name="label"/>,
        /// et l'oublie. Une mesure jamais démarrée n'est pas transmise.
        /// </summary>
        public static void TrackMetric(Type category, string name, string label, int instanceId = 0)
        {
            Stopwatch stopwatch;
            lock (_measures)
            {
                string key = Key(category.FullName, name, instanceId);
                if (!_measures.TryGetValue(key, out stopwatch)) return;
                stopwatch.Stop();
                _measures.Remove(key);
            }

            TraceMetricParameters parameters = new TraceMetricParameters { Namespace = category.FullName };
            if (!String.IsNullOrEmpty(label))
            {
                parameters.SetProperty("Label", label);
            }
            Trace.TrackMetric(name, stopwatch.Elapsed.TotalSeconds, parameters);
        }

        /// <summary>
        /// Transmet aux traces la durée écoulée depuis le démarrage du processus, en secondes.
        /// </summary>
        public static void TimeSinceApplicationStart(string category, string name)
        {
            TimeSpan elapsed = DateTime.Now - Process.GetCurrentProcess().StartTime;
            Trace.TrackMetric(name, elapsed.TotalSeconds, new TraceMetricParameters { Namespace = category });
        }

        private static string Key(string category, string name, int instanceId)
        {
            return category + "|" + name + "|" + instanceId;
        }
    }
}

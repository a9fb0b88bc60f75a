using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.TraceWrapper;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Metrics
{
    /// <summary>
    ///  Cette classe permet de tracer les métriques de temps d'un même traitement
    /// </summary>
    public class COMetricTimeLine
    {
        /// <summary>
        /// Trace du Metric
        /// </summary>
        private readonly ITraceWrapper _traceWrapper;

        /// <summary>
        /// Permet d'associer l'ensemble des métriques prise dans un même traitement à l'unisson
        /// </summary>
        private Guid _guid = Guid.NewGuid();

        /// <summary>
        /// Minuteur recensant le temps depuis lequel le traitement à commencé
        /// </summary>
        private readonly Stopwatch _stopwatchTotal = new Stopwatch();

        /// <summary>
        /// Minuteur recensant le temps depuis le dernier démarrage du COMetricTimeLine
        /// </summary>
        private readonly Stopwatch _stopwatchCurrent = new Stopwatch();

        /// <summary>
        /// Constructeur à utiliser
        /// </summary>
        public COMetricTimeLine()
        {
            _traceWrapper = new Lanlavik.TraceWrapper.TraceWrapper();
        }

        /// <summary>
        /// Constructeur pour onstruction avec injection de dépendance
        /// </summary>
        internal COMetricTimeLine(ITraceWrapper traceWrapper)
        {
            _traceWrapper = traceWrapper;
        }

        /// <summary>
        /// Méthode qui permet de démarrer le COMetricTimeLine. A l'appel de cette méthode le temps courant est remis à 0 s
        /// </summary>
        public void Start()
        {
            // The total watch only resumes, so Start after Stop keeps accumulating total time,
            // while the current lap is reset to zero.
            _stopwatchTotal.Start();
            _stopwatchCurrent.Restart();
        }

        /// <summary>
        /// Méthode qui permet d'arrêter le COMetricTimeLine
        /// </summary>
        public void Stop()
        {
            // Only the total watch is stopped; the current lap keeps running and later TrackMetric
            // calls still read it.
            _stopwatchTotal.Stop();
        }

        /// <summary>
        /// Méthode pour compter un bloc de code avec la période de commencement prise au moment de l'instanciation et
        /// donc avec à la fin le temps de l'opération
        /// </summary>
        public IDisposable ScopeTrackMetric(EnumNiveauChrono level, string metricName,
            Dictionary<string, string> dimensions = null)
        {
            return new MetricChronoScope(this, level, metricName, dimensions);
        }


        /// <summary>
        /// Méthode pour trace la métrique instantanée
        /// </summary>
        public void TrackMetric(EnumNiveauChrono niveau, string metricName,
            Dictionary<string, string> dimensions = null)
        {
            // Reports the time since the last Start; before any Start this is 0.
            TrackMetric(niveau, metricName, _stopwatchCurrent.Elapsed.TotalSeconds, dimensions);
        }

        /// <summary>
        /// Méthode pour trace la métrique instantanée
        /// </summary>
        private void TrackMetric(EnumNiveauChrono niveau, string metricName, double metricValue,
            Dictionary<string, string> dimensions = null)
        {
            // A method-level metric reports the run's total time instead of the value it was
            // given, so for this level the scope duration or current lap is dropped.
            if (niveau == EnumNiveauChrono.Methode)
            {
                // Example: a run started 12.4 s ago and a 0.3 s scope at method level sends 12.4,
                // not 0.3.
                _traceWrapper.TrackMetric(metricName, _stopwatchTotal.Elapsed.TotalSeconds, GetTraceMetricParameters(niveau, dimensions));
            }
            else
            {
                _traceWrapper.TrackMetric(metricName, metricValue, GetTraceMetricParameters(niveau, dimensions));
            }
        }

        /// <summary>
        /// Permet de récupérer les informations pour la trace
        /// </summary>
        private TraceMetricParameters GetTraceMetricParameters(EnumNiveauChrono level,Dictionary<string, string> dimensions = null)
        {
            // Caller dimensions are set first, so a caller key named Guid, Level or TotalTime is
            // overwritten here.
            TraceMetricParameters traceMetricParameters = GetTraceMetricParameters(dimensions);
            // The same Guid for the whole life of the instance lets every metric of one run be
            // grouped; it is not renewed by Start.
            traceMetricParameters.SetProperty("Guid", $"{_guid}");
            // The level is sent as its integer value, so renumbering the enum changes what is
            // recorded.
            traceMetricParameters.SetProperty("Level", $"{(int)level}");
            // TotalTime is added only for the other levels, since for a method-level metric the
            // value itself is already the total.
            if (level != EnumNiveauChrono.Methode)
            {
                traceMetricParameters.SetProperty("TotalTime", $"{_stopwatchTotal.Elapsed.TotalSeconds}");
            }

            return traceMetricParameters;
        }

        /// <summary>
        /// Permet de récupérer les informations pour la trace
        /// </summary>
        private static TraceMetricParameters GetTraceMetricParameters(Dictionary<string, string> dimensions = null)
        {
            TraceMetricParameters traceMetricParameters = new TraceMetricParameters();
            // A null dimensions dictionary just yields parameters with no extra properties.
            if (dimensions != null)
            {
                foreach (KeyValuePair<string, string> kvp in dimensions)
                {
                    traceMetricParameters.SetProperty(kvp.Key, kvp.Value);
                }
            }

            return traceMetricParameters;
        }

        /// <summary>
        /// Classe pour le chrono
        /// </summary>
        private sealed class MetricChronoScope : IDisposable
        {
            private readonly string _metricName;
            private readonly Dictionary<string, string> _dimensions;
            private readonly EnumNiveauChrono _level;

            private readonly COMetricTimeLine _metric;
            private readonly Stopwatch _watch;

            public MetricChronoScope(COMetricTimeLine metric, EnumNiveauChrono level, string metricName,
                Dictionary<string, string> dimensions = null)
            {
                _metricName = metricName;
                _dimensions = dimensions;
                _metric = metric;
                _level = level;
                // Each scope times itself independently, so nested scopes each report their own
                // duration.
                _watch = Stopwatch.StartNew();
            }

            /// <summary>
            /// Méthode déclenchée a la fin d'un using permettant de calculer le temps de l'opération
            /// </summary>
            public void Dispose()
            {
                // Disposing twice would send the metric twice.
                _watch.Stop();
                _metric.TrackMetric(_level, _metricName, _watch.Elapsed.TotalSeconds, _dimensions);
            }
        }
    }
}

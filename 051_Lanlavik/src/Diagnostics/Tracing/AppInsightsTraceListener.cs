using System;
using System.Collections.Generic;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Écouteur de trace vers le service de télémétrie en ligne (Application Insights).
    /// Le service lui-même est un système extérieur qui n'est pas reconstruit ici : cet écouteur
    /// tient ses réglages (clé d'instrumentation, session, niveau), retient les entrées de trace du
    /// niveau retenu et agrège les mesures par nom ; <see cref="Flush"/> vide ce qui attendait
    /// l'envoi, sans rien transmettre.
    /// </summary>
    internal class AppInsightsTraceListener : ITraceListener
    {
        private static bool _isAppInsightsTraceLogEnabled;
        private static string _appInsightsSessionId = Guid.NewGuid().ToString();
        private static TraceLevel _currentTraceLevel = TraceLevel.Error;

        private readonly List<string> _pendingItems = new List<string>();
        private readonly Dictionary<string, double> _aggregatedMetrics = new Dictionary<string, double>(StringComparer.Ordinal);

        /// <summary>
        /// Clé d'instrumentation du service, donnée par la configuration du serveur.
        /// </summary>
        public static string AppInsightsInstrumentationKey { get; set; }

        /// <summary>
        /// Active (avec une clé d'instrumentation) ou retire l'écouteur des traces.
        /// </summary>
        public static bool IsAppInsightsTraceLogEnabled
        {
            get { return _isAppInsightsTraceLogEnabled; }
            set
            {
                _isAppInsightsTraceLogEnabled = value;
                if (value && !String.IsNullOrEmpty(AppInsightsInstrumentationKey))
                {
                    if (CurrentTraceInstance == null)
                    {
                        Trace.RegisterTraceListener(TraceListenerKind.AppInsightsTraceListener, new AppInsightsTraceListener());
                    }
                }
                else
                {
                    Trace.UnregisterTraceListener(TraceListenerKind.AppInsightsTraceListener);
                }
            }
        }

        /// <summary>
        /// Identifiant de la session de télémétrie.
        /// </summary>
        public static string AppInsightsSessionId
        {
            get { return _appInsightsSessionId; }
            set { _appInsightsSessionId = value; }
        }

        /// <summary>
        /// Niveau des messages et exceptions retenus pour le service.
        /// </summary>
        public static TraceLevel CurrentTraceLevel
        {
            get { return _currentTraceLevel; }
            set { _currentTraceLevel = value; }
        }

        /// <summary>
        /// L'écouteur enregistré auprès des traces, ou null.
        /// </summary>
        public static AppInsightsTraceListener CurrentTraceInstance
        {
            get
            {
                ITraceListener listener;
                return Trace.TraceListeners.TryGetValue(TraceListenerKind.AppInsightsTraceListener, out listener) ? listener as AppInsightsTraceListener : null;
            }
        }

        /// <summary>
        /// Nombre d'entrées qui attendent l'envoi.
        /// </summary>
        public int PendingItemCount
        {
            get { lock (_pendingItems) { return _pendingItems.Count; } }
        }

        public void TrackMessage(TraceContext traceContext, string traceMessage, TraceMessageParameters traceMessageParams = null)
        {
            if (traceMessageParams == null || traceMessageParams.TraceEntityLevel <= CurrentTraceLevel)
            {
                Add("Message " + traceMessage);
            }
        }

        public void TrackException(TraceContext traceContext, Exception traceException, TraceExceptionParameters traceExceptionParams = null)
        {
            if (traceExceptionParams == null || traceExceptionParams.TraceEntityLevel <= CurrentTraceLevel)
            {
                Add("Exception " + traceException.GetType().FullName + " " + traceException.Message);
            }
        }

        public void TrackEvent(TraceContext traceContext, string traceEventName, TraceEventParameters traceEventParams = null)
        {
            Add("Event " + traceEventName);
        }

        public void TrackMetric(TraceContext traceContext, string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null)
        {
            lock (_aggregatedMetrics)
            {
                double total;
                _aggregatedMetrics.TryGetValue(traceMetricName, out total);
                _aggregatedMetrics[traceMetricName] = total + traceMetricValue;
            }
        }

        public void Track(TraceContext traceContext, string aggregatedMetricName, GenericMetricTelemetry aggregatedMetric)
        {
            Add("Metric " + aggregatedMetricName);
        }

        public void TrackDependency(TraceContext traceContext, string dependencyTypeName, string target, string dependencyName, string data, DateTimeOffset startTime, TimeSpan duration, string resultCode, bool success, TraceMetricParameters traceMetricParams = null)
        {
            Add("Dependency " + dependencyTypeName + " " + target + " " + dependencyName + " " + resultCode);
        }

        /// <summary>
        /// Passe les mesures agrégées aux entrées qui attendent l'envoi.
        /// </summary>
        internal void FlushAggregatedMetrics()
        {
            lock (_aggregatedMetrics)
            {
                foreach (KeyValuePair<string, double> metric in _aggregatedMetrics)
                {
                    Add("Metric " + metric.Key + " " + metric.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
                _aggregatedMetrics.Clear();
            }
        }

        /// <summary>
        /// Vide les entrées qui attendaient l'envoi.
        /// </summary>
        public void Flush()
        {
            lock (_pendingItems)
            {
                _pendingItems.Clear();
            }
        }

        private void Add(string item)
        {
            lock (_pendingItems)
            {
                _pendingItems.Add(item);
            }
        }
    }
}

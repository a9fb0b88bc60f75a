/*
 * Routes messages, exceptions, events, metrics and dependencies to every registered listener,
 * keyed by listener kind so each kind holds at most one listener. Each Track method validates its
 * input, returns early when tracing is disabled, gets a trace context from the caller-supplied
 * function and passes it to each listener. Only messages and exceptions are filtered by trace
 * level, and only they run under the instance lock. InitializeTraceLevel sets the filtering level
 * from three configured strings. Until it runs, the level stays at Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Gère les traces
    /// </summary>
    internal class TraceManager : DisposableBase
    {
        /// <summary>
        /// Guards listener registration and the message and exception dispatch loops. Monitor locks
        /// are reentrant, so RegisterTraceListener can call UnregisterTraceListener while holding
        /// it.
        /// </summary>
        private readonly object _lockThis = new object();
        private bool _isEnabled = true;
        private TraceLevel _currentTraceLevel = TraceLevel.Error;
        /// <summary>
        /// One listener per kind; registering a kind again replaces the previous listener.
        /// </summary>
        private readonly Dictionary<TraceListenerKind, ITraceListener> _traceListeners =
            new Dictionary<TraceListenerKind, ITraceListener>();

        /// <summary>
        /// Per-thread flag that is set while GetCurrentTraceContextFunction runs. If that function
        /// traces something itself, the nested call gets a null context instead of calling the
        /// function again.
        /// </summary>
        [ThreadStatic]
        private static bool _isCallingGetCurrentTraceContextFunctionInCurrentThread = false;

        /// <summary>
        /// Indique si le notificateur de trace est enabled.
        /// Défaut: enabled (true)
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                _isEnabled = value;
            }
        }

        /// <summary>
        /// Niveau de trace
        /// </summary>
        public TraceLevel CurrentTraceLevel
        {
            get
            {
                return _currentTraceLevel;
            }

            set
            {
                _currentTraceLevel = value;
            }
        }

        /// <summary>
        /// Gets the TraceListeners
        /// </summary>
        public Dictionary<TraceListenerKind, ITraceListener> TraceListeners
        {
            get
            {
                return _traceListeners;
            }
        }

        /// <summary>
        /// Gets or sets la méthode à utiliser pour récupérer le contexte de trace.
        /// </summary>
        public Func<TraceContext> GetCurrentTraceContextFunction { get; set; }

        /// <summary>
        /// Initialisation du niveau de trace
        /// </summary>
        /// <param name="traceLevelContext">Niveaux de trace configurés</param>
        internal void InitializeTraceLevel(ITraceLevelContext traceLevelContext)
        {
            // Each source is parsed on its own; a missing or unparsable value counts as Error, so
            // it can never lower the result below the default.
            TraceLevel commandLineTraceLevel = ParseTraceLevel(traceLevelContext.CommandLineTraceLevel);
            TraceLevel diagnosticSectionTraceLevel = ParseTraceLevel(traceLevelContext.DiagnosticSectionTraceLevel);
            TraceLevel serviceSectionTraceLevel = ParseTraceLevel(traceLevelContext.ServiceSectionTraceLevel);

            // The loop keeps the greatest level among Error and the three sources. Because the
            // comparisons are strict, a tie keeps the earlier source's description. For example,
            // if the command line and the service section both parse to the same level above
            // Error, the description names the command line.
            TraceLevel preciseTraceLevel = TraceLevel.Error;
            string preciseTraceLevelDescription = "Trace.InitializeTraceLevel : TraceLevel define by default value";
            if (commandLineTraceLevel > preciseTraceLevel)
            {
                preciseTraceLevel = commandLineTraceLevel;
                preciseTraceLevelDescription = "Trace.InitializeTraceLevel : TraceLevel define by commandline";
            }

            if (diagnosticSectionTraceLevel > preciseTraceLevel)
            {
                preciseTraceLevel = diagnosticSectionTraceLevel;
                preciseTraceLevelDescription = "Trace.InitializeTraceLevel : TraceLevel define by SetupParameters.Default.Diagnostic.TraceLevel";
            }

            if (serviceSectionTraceLevel > preciseTraceLevel)
            {
                preciseTraceLevel = serviceSectionTraceLevel;
                preciseTraceLevelDescription = "Trace.InitializeTraceLevel : TraceLevel define by SetupParameters.Default.Service.TraceLevel";
            }

            // The level is assigned before the two Verbose lines are written. They are emitted
            // only when the new level admits Verbose output.
            CurrentTraceLevel = preciseTraceLevel;
            Trace.WriteLine(preciseTraceLevelDescription, TraceLevel.Verbose);
            Trace.WriteLine(
                "Trace.InitializeTraceLevel : TraceLevel = " + CurrentTraceLevel.ToString(),
                TraceLevel.Verbose);
        }

        private static TraceLevel ParseTraceLevel(string value)
        {
            TraceLevel parsedValue;
            // Parsing ignores case, so "verbose" and "VERBOSE" both match. A numeric string that
            // parses to a value greater than Verbose is clamped back to Error, not to Verbose.
            if (Enum.TryParse<TraceLevel>(value, true, out parsedValue))
            {
                if (parsedValue > TraceLevel.Verbose)
                {
                    return TraceLevel.Error;
                }
                else
                {
                    return parsedValue;
                }
            }
            else
            {
                return TraceLevel.Error;
            }
        }

        /// <summary>
        /// Enregistre une nouvelle trace
        /// </summary>
        /// <param name="traceListenerKind">Type du notificateur de traces</param>
        /// <param name="traceListener">Ref. notificateur de traces</param>
        public void RegisterTraceListener(TraceListenerKind traceListenerKind, ITraceListener traceListener)
        {
            lock (_lockThis)
            {
                // Replacing an existing kind goes through UnregisterTraceListener, so removal
                // logic stays in one place. Add would throw on a duplicate key otherwise.
                if (_traceListeners.ContainsKey(traceListenerKind))
                {
                    UnregisterTraceListener(traceListenerKind);
                }

                _traceListeners.Add(traceListenerKind, traceListener);
            }
        }

        /// <summary>
        /// Désenregistre une trace
        /// </summary>
        /// <param name="traceListenerKind"></param>
        public void UnregisterTraceListener(TraceListenerKind traceListenerKind)
        {
            lock (_lockThis)
            {
                _traceListeners.Remove(traceListenerKind);
            }
        }

        /// <summary>
        /// Retourne le contexte de trace courant.
        /// </summary>
        /// <returns></returns>
        internal TraceContext GetCurrentTraceContext()
        {
            // Returns null when no context function is set or when the call is reentrant on this
            // thread. Listeners must accept a null context.
            TraceContext traceContext = null;

            if (GetCurrentTraceContextFunction != null && !_isCallingGetCurrentTraceContextFunctionInCurrentThread)
            {
                // The finally block clears the flag even when the function throws. The exception
                // itself still propagates to the Track caller.
                try
                {
                    _isCallingGetCurrentTraceContextFunctionInCurrentThread = true;
                    traceContext = GetCurrentTraceContextFunction();
                }
                finally
                {
                    _isCallingGetCurrentTraceContextFunctionInCurrentThread = false;
                }
            }

            return traceContext;
        }

        /// <summary>
        /// Trace un message
        /// Surcharge ajoutant le paramètre facultatif TraceMessageParameters
        /// </summary>
        /// <param name="traceMessage"></param>
        /// <param name="traceMessageParams"></param>
        public void TrackMessage(string traceMessage, TraceMessageParameters traceMessageParams = null)
        {
            Requires.NotNullOrEmpty(traceMessage, "traceMessage");

            lock (_lockThis)
            {
                // Messages without parameters are never filtered by level. With parameters, a
                // message is dropped when its level is greater than the current level. For
                // example, a Verbose message is skipped while the level is Error.
                if (!IsEnabled ||
                    (traceMessageParams != null && traceMessageParams.TraceEntityLevel > CurrentTraceLevel))
                {
                    return;
                }

                // The context is fetched once and shared by all listeners. This happens inside the
                // lock, so the context function runs while the lock is held.
                var contextTrace = GetCurrentTraceContext();
                foreach (var trace in TraceListeners.Values)
                {
                    trace.TrackMessage(contextTrace, traceMessage, traceMessageParams);
                }
            }
        }

        /// <summary>
        /// Trace une exception
        /// </summary>
        /// <param name="traceException"></param>
        public void TrackException(
            Exception traceException,
            TraceExceptionParameters traceExceptionParams = null,
            TraceContext currentTraceContext = null)
        {
            Requires.NotNull(traceException, "traceException");

            lock (_lockThis)
            {
                // Same rule as messages: exceptions without parameters always pass, and the
                // default parameter level is Error.
                if (!IsEnabled ||
                    (traceExceptionParams != null && traceExceptionParams.TraceEntityLevel > CurrentTraceLevel))
                {
                    return;
                }

                // A context passed by the caller takes precedence, and the context function is
                // then not called at all.
                if (currentTraceContext == null)
                {
                    currentTraceContext = GetCurrentTraceContext();
                }

                foreach (var trace in TraceListeners.Values)
                {
                    trace.TrackException(currentTraceContext, traceException, traceExceptionParams);
                }
            }
        }

        /// <summary>
        /// Trace un évènement
        /// </summary>
        /// <param name="traceEventName"></param>
        /// <param name="traceEventParams"></param>
        public void TrackEvent(string traceEventName, TraceEventParameters traceEventParams = null)
        {
            // Events, metrics, aggregated metrics and dependencies use only the IsEnabled switch.
            // They do not take the lock and ignore CurrentTraceLevel.
            Requires.NotNullOrEmpty(traceEventName, "traceEventName");

            if (!IsEnabled)
            {
                return;
            }

            var contextTrace = GetCurrentTraceContext();
            foreach (var trace in TraceListeners.Values)
            {
                trace.TrackEvent(contextTrace, traceEventName, traceEventParams);
            }
        }

        /// <summary>
        /// Trace une metric
        /// </summary>
        /// <param name="traceMetricName"></param>
        /// <param name="traceMetricValue"></param>
        /// <param name="traceMetricParams"></param>
        public void TrackMetric(
            string traceMetricName,
            double traceMetricValue,
            TraceMetricParameters traceMetricParams = null)
        {
            Requires.NotNullOrEmpty(traceMetricName, "traceMetricName");

            if (!IsEnabled)
            {
                return;
            }

            var contextTrace = GetCurrentTraceContext();
            foreach (var trace in TraceListeners.Values)
            {
                trace.TrackMetric(contextTrace, traceMetricName, traceMetricValue, traceMetricParams);
            }
        }

        /// <summary>
        /// Forwards a pre-aggregated metric, using the metric's own Name as the trace name given to
        /// each listener.
        /// </summary>
        public void Track(GenericMetricTelemetry aggregatedMetric)
        {
            Requires.NotNull(aggregatedMetric, nameof(aggregatedMetric));

            if (!IsEnabled)
            {
                return;
            }

            var contextTrace = GetCurrentTraceContext();
            foreach (var trace in TraceListeners.Values)
            {
                trace.Track(contextTrace, aggregatedMetric.Name, aggregatedMetric);
            }
        }

        /// <summary>
        /// Trace une dépendance
        /// </summary>
        /// <param name="dependencyTypeName"></param>
        /// <param name="target"></param>
        /// <param name="dependencyName"></param>
        /// <param name="data"></param>
        /// <param name="startTime"></param>
        /// <param name="duration"></param>
        /// <param name="resultCode"></param>
        /// <param name="success"></param>
        public void TrackDependency(
            string dependencyTypeName,
            string target,
            string dependencyName,
            string data,
            DateTimeOffset startTime,
            TimeSpan duration,
            string resultCode,
            bool success,
            TraceMetricParameters traceMetricParams = null)
        {
            // Only dependencyName is validated; the type, target, data and result code may be null
            // or empty and are passed through unchanged.
            Requires.NotNullOrEmpty(dependencyName, "dependencyName");

            if (!IsEnabled)
            {
                return;
            }

            var contextTrace = GetCurrentTraceContext();
            foreach (var trace in TraceListeners.Values)
            {
                trace.TrackDependency(
                    contextTrace,
                    dependencyTypeName,
                    target,
                    dependencyName,
                    data,
                    startTime,
                    duration,
                    resultCode,
                    success,
                    traceMetricParams);
            }
        }

        /// <summary>
        /// Libérer les ressources unmanaged
        /// </summary>
        protected override void DisposeUnmanagedResources()
        {
            // Only listeners that implement IDisposable are disposed. All listeners stay in the
            // dictionary afterwards, so later Track calls would still reach them.
            foreach (var traceListener in TraceListeners.Values.OfType<IDisposable>())
            {
                traceListener.Dispose();
            }

            base.DisposeUnmanagedResources();
        }
    }
}

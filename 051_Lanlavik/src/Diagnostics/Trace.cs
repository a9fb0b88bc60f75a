using System;
using System.Collections.Generic;
using Lanlavik.Diagnostics.Tracing;

namespace Lanlavik.Diagnostics
{
    /// <summary>
    /// Point d'entrée des traces de l'application : messages, exceptions, événements et mesures,
    /// transmis aux écouteurs enregistrés selon le niveau de trace courant.
    /// </summary>
    public static class Trace
    {
        private static readonly TraceManager _manager = new TraceManager();

        /// <summary>
        /// Indique si les traces sont actives (vrai par défaut).
        /// </summary>
        public static bool IsEnabled
        {
            get { return _manager.IsEnabled; }
            set { _manager.IsEnabled = value; }
        }

        /// <summary>
        /// Niveau de trace courant : les messages d'un niveau plus détaillé sont ignorés.
        /// </summary>
        public static TraceLevel CurrentTraceLevel
        {
            get { return _manager.CurrentTraceLevel; }
        }

        /// <summary>
        /// Écouteurs de trace enregistrés.
        /// </summary>
        internal static Dictionary<TraceListenerKind, ITraceListener> TraceListeners
        {
            get { return _manager.TraceListeners; }
        }

        /// <summary>
        /// Méthode donnant le contexte des traces (utilisateur, poste, dossier...).
        /// </summary>
        public static Func<TraceContext> GetCurrentTraceContextFunction
        {
            get { return _manager.GetCurrentTraceContextFunction; }
            set { _manager.GetCurrentTraceContextFunction = value; }
        }

        /// <summary>
        /// Fixe le niveau de trace d'après la ligne de commande et les paramètres d'installation.
        /// </summary>
        internal static void InitializeTraceLevel(ITraceLevelContext traceLevelContext)
        {
            _manager.InitializeTraceLevel(traceLevelContext);
        }

        internal static void RegisterTraceListener(TraceListenerKind traceListenerKind, ITraceListener traceListener)
        {
            _manager.RegisterTraceListener(traceListenerKind, traceListener);
        }

        internal static void UnregisterTraceListener(TraceListenerKind traceListenerKind)
        {
            _manager.UnregisterTraceListener(traceListenerKind);
        }

        /// <summary>
        /// Trace un message au niveau Error.
        /// </summary>
        public static void Write(string message)
        {
            Write(message, TraceLevel.Error);
        }

        /// <summary>
        /// Trace un message au niveau <paramref name="traceLevel"/>.
        /// </summary>
        public static void Write(string message, TraceLevel traceLevel)
        {
            if (String.IsNullOrEmpty(message)) return;
            _manager.TrackMessage(message, new TraceMessageParameters(traceLevel, false));
        }

        /// <summary>
        /// Trace une exception au niveau Error.
        /// </summary>
        public static void Write(Exception exception)
        {
            Write(exception, TraceLevel.Error);
        }

        /// <summary>
        /// Trace une exception au niveau <paramref name="traceLevel"/>.
        /// </summary>
        public static void Write(Exception exception, TraceLevel traceLevel)
        {
            if (exception == null) return;
            _manager.TrackException(exception, new TraceExceptionParameters(traceLevel: traceLevel));
        }

        /// <summary>
        /// Trace une exception avec son effet sur l'utilisateur.
        /// </summary>
        public static void Write(Exception exception, TraceLevel traceLevel, ExceptionUserImpact userImpact)
        {
            if (exception == null) return;
            TraceExceptionParameters parameters = new TraceExceptionParameters(traceLevel: traceLevel);
            parameters.SetProperty("UserImpact", userImpact.ToString());
            _manager.TrackException(exception, parameters);
        }

        /// <summary>
        /// Trace une exception avec une information complémentaire (pile d'appel, contexte...).
        /// </summary>
        public static void Write(Exception exception, string information)
        {
            if (exception == null) return;
            _manager.TrackException(exception, new TraceExceptionParameters(information: information));
        }

        /// <summary>
        /// Trace une exception avec une information complémentaire, son niveau et son effet sur l'utilisateur.
        /// </summary>
        public static void Write(Exception exception, string information, TraceLevel traceLevel, ExceptionUserImpact userImpact)
        {
            if (exception == null) return;
            TraceExceptionParameters parameters = new TraceExceptionParameters(information: information, traceLevel: traceLevel);
            parameters.SetProperty("UserImpact", userImpact.ToString());
            _manager.TrackException(exception, parameters);
        }

        /// <summary>
        /// Trace une ligne au niveau Error.
        /// </summary>
        public static void WriteLine(string message)
        {
            WriteLine(message, TraceLevel.Error);
        }

        /// <summary>
        /// Trace une ligne au niveau <paramref name="traceLevel"/>.
        /// </summary>
        public static void WriteLine(string message, TraceLevel traceLevel)
        {
            if (String.IsNullOrEmpty(message)) return;
            _manager.TrackMessage(message, new TraceMessageParameters(traceLevel));
        }

        /// <summary>
        /// Trace un événement.
        /// </summary>
        public static void TrackEvent(string traceEventName, TraceEventParameters traceEventParams = null)
        {
            _manager.TrackEvent(traceEventName, traceEventParams);
        }

        /// <summary>
        /// Trace une mesure.
        /// </summary>
        public static void TrackMetric(string traceMetricName, double traceMetricValue, TraceMetricParameters traceMetricParams = null)
        {
            _manager.TrackMetric(traceMetricName, traceMetricValue, traceMetricParams);
        }
    }
}

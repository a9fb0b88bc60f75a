using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.TraceWrapper;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.Metrics
{
    /// <summary>
    /// Classe permettant de gérer les métriques dans le code
    /// </summary>
    public class COMetric
    {
        /// <summary>
        /// Durations are sent through this wrapper in seconds.
        /// </summary>
        private readonly ITraceWrapper _traceWrapper;

        /// <summary>
        /// Constructeur par défaut si aucun ITraceWrapper n'est passé en paramètres
        /// </summary>
        public COMetric()
        {
            _traceWrapper = new Lanlavik.TraceWrapper.TraceWrapper();
        }

        /// <summary>
        /// Lets the wrapper be replaced, for instance by a test double.
        /// </summary>
        internal COMetric(ITraceWrapper traceWrapper)
        {
            _traceWrapper = traceWrapper;
        }

        /// <summary>
        /// Permet de mesurer le temps d'execution d'une fonction
        /// </summary>
        /// <param name="action">
        /// Fonction pour laquelle on veut mesurer le temps d'execution
        /// </param>
        /// <param name="metricName">Nom de la métrique que l'on veut mesurer</param>
        /// <param name="dimensions">
        /// Dictionnaire des paramètres additionnels que l'on souhaite ajouter à la métrique
        /// </param>
        /// <param name="callerFilePath">Implémentation de CallerFilePath par défaut</param>
        /// <param name="callerLineNumber">Implémentation de CallerLineNumber par défaut</param>
        /// <param name="callerMember">Implémentation de CallerMemberName par défaut</param>
        /// <returns>Une tâche</returns>
        public async Task ScopeTrackMetric(
            Func<Task> action,
            string metricName, 
            Dictionary<string, string> dimensions = null,
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMember = "")
        {
            // The caller's dictionary is copied, so one dictionary can be reused across calls.
            dimensions = AddDefaultDimensions(dimensions, callerFilePath, callerLineNumber, callerMember);
            var watch = new Stopwatch();
            watch.Start();
            // If the action throws, the stopwatch never stops and no metric is sent: only
            // completed runs are measured.
            await action();
            watch.Stop();
            // Elapsed time is sent in seconds, e.g. 1500 ms gives 1.5.
            _traceWrapper.TrackMetric(metricName, watch.Elapsed.TotalSeconds, GetTraceMetricParameters(dimensions));
        }

        /// <summary>
        /// Permet de mesurer le temps d'execution d'un bloc de code
        /// </summary>
        /// <param name="metricName">Nom de la métrique que l'on souhaite mesurer</param>
        /// <param name="dimensions">
        /// Dictionnaire des paramètres additionnels que l'on souhaite ajouter à la métrique
        /// </param>
        /// <param name="callerFilePath">Implémentation de CallerFilePath par défaut</param>
        /// <param name="callerLineNumber">Implémentation de CallerLineNumber par défaut</param>
        /// <param name="callerMember">Implémentation de CallerMemberName par défaut</param>
        /// <returns>Un objet disposable</returns>
        public IDisposable ScopeTrackMetric(
            string metricName,
            Dictionary<string, string> dimensions = null,
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMember = "")
        {
            dimensions = AddDefaultDimensions(dimensions, callerFilePath, callerLineNumber, callerMember);
            // The timer starts now and the metric is sent when the caller disposes the returned
            // object, typically through using.
            return new MetricScope(metricName, null, GetTraceMetricParameters(dimensions), _traceWrapper);
        }

        /// <summary>
        /// Permet de mesurer le temps d'execution d'un bloc de code uniquement s'il n'y a pas d'erreur
        /// </summary>
        /// <param name="metricName">Nom de la métrique que l'on souhaite mesurer</param>
        /// <param name="br">Instance de la classe BusinessResult</param>
        /// <param name="dimensions">
        /// Dictionnaire des paramètres additionnels que l'on souhaite ajouter à la métrique
        /// </param>
        /// <param name="callerFilePath">Implémentation de CallerFilePath par défaut</param>
        /// <param name="callerLineNumber">Implémentation de CallerLineNumber par défaut</param>
        /// <param name="callerMember">Implémentation de CallerMemberName par défaut</param>
        /// <returns>Un objet disposable</returns>
        public IDisposable ScopeTrackMetricOnlyBrIsSuccess(
            string metricName,
            BusinessResult br,
            Dictionary<string, string> dimensions = null,
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] long callerLineNumber = 0,
            [CallerMemberName] string callerMember = "")
        {
            dimensions = AddDefaultDimensions(dimensions, callerFilePath, callerLineNumber, callerMember);
            // br is read only at Dispose, so violations added inside the block decide whether the
            // metric is sent.
            return new MetricScope(metricName, br, GetTraceMetricParameters(dimensions), _traceWrapper);
        }

        private static TraceMetricParameters GetTraceMetricParameters(Dictionary<string, string> dimensions = null)
        {
            var traceMetricParameters = new TraceMetricParameters();
            if (dimensions != null)
            {
                foreach (KeyValuePair<string, string> keyValue in dimensions)
                {
                    traceMetricParameters.SetProperty(keyValue.Key, keyValue.Value);
                }
            }

            return traceMetricParameters;
        }

        private static Dictionary<string, string> AddDefaultDimensions(
            Dictionary<string, string> dimensions,
            string callerFilePath = "",
            long callerLineNumber = 0,
            string callerMember = "")
        {
            if (dimensions is null)
            {
                dimensions = new Dictionary<string, string>();
            }
            else
            {
                dimensions = new Dictionary<string, string>(dimensions, dimensions.Comparer);
            }

            // These three keys replace any value the caller supplied for them.
            dimensions["SourceFile"] = callerFilePath;
            dimensions["LineNumber"] = callerLineNumber.ToString();
            dimensions["MethodName"] = callerMember;
            return dimensions;
        }

        /// <summary>
        /// Scope TrackMetric ressource management with "dispose" pattern  
        /// </summary>
        private sealed class MetricScope : IDisposable
        {
            private readonly BusinessResult _br;
            private readonly string _metricName;
            private readonly TraceMetricParameters _traceParameters;
            private readonly Stopwatch _watch;
            private readonly ITraceWrapper _traceWrapper;

            /// <summary>
            /// Constructeur par défaut
            /// </summary>
            /// <param name="metricName">Nom de la métrique</param>
            /// <param name="br">Instance de la classe BusinessResult</param>
            /// <param name="traceParameters">
            /// Ensemble de paramètre additionel pour décorer la métrique
            /// </param>
            /// <param name="traceWrapper">Trace wrapper pour envoyer la métrique</param>
            public MetricScope(
                string metricName,
                BusinessResult br,
                TraceMetricParameters traceParameters,
                ITraceWrapper traceWrapper)
            {
                _metricName = metricName;
                _traceParameters = traceParameters;
                // Timing starts when the scope is created, so creation must happen just before the
                // measured block.
                _watch = Stopwatch.StartNew();
                _traceWrapper = traceWrapper;
                _br = br;
            }

            /// <summary>
            /// Permet d'envoyer la métrique lors du dispose de l'objet
            /// </summary>
            public void Dispose()
            {
                _watch.Stop();
                // With no BusinessResult the metric is always sent; otherwise only if the result
                // is still a success at disposal.
                if (_br is null || _br.IsSuccess)
                {
                    _traceWrapper.TrackMetric(_metricName, _watch.Elapsed.TotalSeconds, _traceParameters);
                }
            }
        }
    }
}

using System.Collections.Generic;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Base de TraceEntityWithParametersAndMetrics
    /// </summary>
    public abstract class TraceEntityWithParameters
    {
        /// <summary>
        /// Starts empty, so Get and Set work without a null check. The internal setter can replace
        /// the whole dictionary.
        /// </summary>
        private Dictionary<string, string> _properties = new Dictionary<string, string>();

        internal Dictionary<string, string> Properties
        {
            get
            {
                return _properties;
            }

            set
            {
                _properties = value;
            }
        }

        /// <summary>
        /// Initialise la propriété
        /// </summary>
        /// <param name="propertyName">Nom de la propriété</param>
        /// <param name="propertyValue">Valeur de la propriété</param>
        public void SetProperty(string propertyName, string propertyValue)
        {
            // Empty names are rejected here, so no entry can ever be stored under "".
            Requires.NotNullOrEmpty(propertyName, "propertyName");
            // Null values are rejected, so a null from GetPropertyValue always means "no entry".
            Requires.NotNull(propertyValue, "propertyValue");
            // Setting a name that already exists overwrites it. Names never appear twice, and the
            // last write wins.
            if (Properties.ContainsKey(propertyName))
            {
                Properties[propertyName] = propertyValue;
            }
            else
            {
                Properties.Add(propertyName, propertyValue);
            }
        }

        /// <summary>
        /// Récupère la valeur d'une propriété
        /// </summary>
        /// <param name="propertyName">Nom de la propriété</param>
        /// <returns></returns>
        public string GetPropertyValue(string propertyName)
        {
            Requires.NotNullOrEmpty(propertyName, "propertyName");

            string val;
            // TryGetValue leaves val null when the key is missing, so a missing property returns
            // null and does not throw.
            Properties.TryGetValue(propertyName, out val);

            return val;
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        protected TraceEntityWithParameters()
        { }
    }

    /// <summary>
    /// Base des entitées de traces avec paramètres et metrics
    /// </summary>
    public class TraceEntityWithParametersAndMetrics : TraceEntityWithParameters
    {
        /// <summary>
        /// Same shape as Properties, but the values are doubles.
        /// </summary>
        private Dictionary<string, double> _metrics = new Dictionary<string, double>();

        internal Dictionary<string, double> Metrics
        {
            get
            {
                return _metrics;
            }

            set
            {
                _metrics = value;
            }
        }

        /// <summary>
        /// Initialise la metric avec la valeur fournie
        /// </summary>
        /// <param name="metricName">Nom de la metric</param>
        /// <param name="metricValue">Valeur de la metric</param>
        public void SetMetric(string metricName, double metricValue)
        {
            Requires.NotNullOrEmpty(metricName, "metricName");

            // Setting a metric that already exists replaces its value; values are never added
            // together.
            if (Metrics.ContainsKey(metricName))
            {
                Metrics[metricName] = metricValue;
            }
            else
            {
                Metrics.Add(metricName, metricValue);
            }
        }

        /// <summary>
        /// Récupère la valeur de la metric
        /// </summary>
        /// <param name="metricName">Nom de la metric</param>
        /// <returns></returns>
        public double GetMetricValue(string metricName)
        {
            Requires.NotNullOrEmpty(metricName, "metricName");

            double value;
            // A missing metric comes back as 0.0, so it cannot be told apart from a metric set to
            // zero.
            Metrics.TryGetValue(metricName, out value);

            return value;
        }
    }

    /// <summary>
    /// Représente les paramètres de déclenchement d'un événement 
    /// </summary>
    public sealed class TraceEventParameters : TraceEntityWithParametersAndMetrics
    {
    }
}

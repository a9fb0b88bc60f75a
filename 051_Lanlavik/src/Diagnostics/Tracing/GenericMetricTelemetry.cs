namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Mesure agrégée transmise aux écouteurs de trace sous son nom.
    /// </summary>
    public class GenericMetricTelemetry
    {
        public GenericMetricTelemetry(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Nom de la mesure.
        /// </summary>
        public string Name { get; private set; }
    }
}

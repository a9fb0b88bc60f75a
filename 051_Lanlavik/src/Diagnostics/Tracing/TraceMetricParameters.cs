using System.Collections.Generic;

namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Représente les paramètres de déclenchement d'une metric 
    /// </summary>
    public sealed class TraceMetricParameters : TraceEntityWithParameters
    {
        /// <summary>
        /// Dimensions are kept apart from the inherited Properties, and here the names are not
        /// checked and the values may be null.
        /// </summary>
        private Dictionary<string, string> _dimensions = new Dictionary<string, string>();

        /// <summary>
        /// Gets or sets Namespace
        /// </summary>
        public string Namespace
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Dimensions
        /// </summary>
        internal Dictionary<string, string> Dimensions
        {
            get
            {
                return _dimensions;
            }

            set
            {
                _dimensions = value;
            }
        }
    }
}

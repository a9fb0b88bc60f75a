namespace Lanlavik.Diagnostics.Tracing
{
    /// <summary>
    /// Représente les paramètres de déclenchement d'une exception 
    /// </summary>
    public sealed class TraceExceptionParameters : TraceEntityWithParametersAndMetrics
    {
        /// <summary>
        /// The level is fixed in the constructor. The private setter stops anyone from changing it
        /// later.
        /// </summary>
        private TraceLevel _traceEntityLevel;
        /// <summary>
        /// Niveau de trace auquel une exception peut ecrire les traces
        /// </summary>
        public TraceLevel TraceEntityLevel
        {
            get
            {
                return _traceEntityLevel;
            }

            private set
            {
                _traceEntityLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets Information
        /// </summary>
        public string Information
        {
            get
            {
                // Stored under the key "Message", not "Information", so listeners reading
                // Properties find it as "Message".
                return GetPropertyValue("Message");
            }

            set
            {
                SetProperty("Message", value);
            }
        }

        /// <summary>
        /// Gets or sets UniqueId
        /// </summary>
        public string UniqueId
        {
            get
            {
                return GetPropertyValue(nameof(UniqueId));
            }

            set
            {
                SetProperty(nameof(UniqueId), value);
            }
        }

        /// <summary>
        /// Crée les paramètres de déclenchement d'une exception
        /// </summary>
        public TraceExceptionParameters(
            string uniqueId = null,
            string information = null,
            TraceLevel traceLevel = TraceLevel.Error)
        {
            TraceEntityLevel = traceLevel;
            // Null or empty text is skipped, because SetProperty would throw on null. The default
            // constructor then leaves both keys unset.
            if (!string.IsNullOrEmpty(information))
            {
                Information = information;
            }

            // Same guard as above: UniqueId is added only when a value is given.
            if (!string.IsNullOrEmpty(uniqueId))
            {
                UniqueId = uniqueId;
            }
        }
    }
}

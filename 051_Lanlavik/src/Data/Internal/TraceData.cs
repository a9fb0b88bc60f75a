using Lanlavik.Diagnostics;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Trace détaillée des données : désactivée au départ ; ses lignes sont écrites par une trace de source
    /// « Lanlavik.Data ».
    /// </summary>
    internal static class TraceData
    {
        private static readonly TraceHelper _traceHelper = new TraceHelper("Lanlavik.Data");

        /// <summary>
        /// Vrai quand la trace des données est active.
        /// </summary>
        internal static bool IsActive { get; set; }

        internal static TraceHelper TraceHelper
        {
            get { return _traceHelper; }
        }
    }
}

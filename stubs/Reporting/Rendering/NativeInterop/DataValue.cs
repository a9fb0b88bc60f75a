// Stand-in for the report engine's native interop (Lanlavik.Reporting.Rendering.NativeInterop: the
// .NET side of the native report engine that the suite's host program ships). The native engine
// is not rebuilt: this file holds only the members that the project calls, written from its callers.
using System;

namespace Lanlavik.Reporting.Rendering.NativeInterop
{
    /// <summary>
    /// Valeur d'un champ rendue au moteur natif, selon son type.
    /// </summary>
    public class DataValue
    {
        public NativeReporting.DataType DataType { get; set; }

        public string AlphanumericData { get; set; }

        public double NumericData { get; set; }

        public DateTime? DateTimeData { get; set; }
    }
}

// Stand-in for the report engine's native interop (Lanlavik.Reporting.Rendering.NativeInterop: the
// .NET side of the native report engine that the suite's host program ships). The native engine
// is not rebuilt: this file holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering.NativeInterop
{
    /// <summary>
    /// Demande de la valeur d'un champ de l'occurrence courante par le moteur natif.
    /// </summary>
    public class NeedFieldDataCommandArgs
    {
        public NativeField Field { get; set; }

        public DataValue DataValue { get; set; }
    }
}

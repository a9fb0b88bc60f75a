// Stand-in for the report engine's native interop (Lanlavik.Reporting.Rendering.NativeInterop: the
// .NET side of the native report engine that the suite's host program ships). The native engine
// is not rebuilt: this file holds only the members that the project calls, written from its callers.
namespace Lanlavik.Reporting.Rendering.NativeInterop
{
    /// <summary>
    /// Action demandée au moteur natif à la fin de la génération d'un état.
    /// </summary>
    public enum NativeGenerateAction
    {
        None,
        Preview,
        Print,
        Export,
    }
}

/*
 * Holds two directory names as static readonly strings, shared by the extraction and integration
 * code.
 */
namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    public static class CstExtractionIntegration
    {
        public static readonly string RepertoireLanlavik = "Lanlavik";
        public static readonly string RepertoireDebug = "RECEP_DEBUG";
    }
}

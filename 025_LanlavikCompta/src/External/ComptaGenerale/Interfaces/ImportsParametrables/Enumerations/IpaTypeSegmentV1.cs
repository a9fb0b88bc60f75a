/*
 * Whether an import file is unsegmented or split into header and detail segments.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeSegmentV1
    {
        NonSegmente = 0,
        Entete = 1,
        Detail = 2
    }
}

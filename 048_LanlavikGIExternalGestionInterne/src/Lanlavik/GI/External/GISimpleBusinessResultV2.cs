/*
 * Exposes the result code 1 as Erreur, a static readonly field that callers read at run time.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace Lanlavik.GI.External
{
    public static class GISimpleBusinessResultV2
    {
        public static readonly int Erreur = 1;
    }
}

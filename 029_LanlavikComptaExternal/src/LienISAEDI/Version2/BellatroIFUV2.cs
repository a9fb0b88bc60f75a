using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Imprimé fiscal unique
    /// </summary>
    [DataContract]
    public class BellatroIFUV2 : BellatroDeclarationBaseV2
    {
    }
}

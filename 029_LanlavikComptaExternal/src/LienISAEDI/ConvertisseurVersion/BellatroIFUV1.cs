using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Imprimé fiscal unique
    /// </summary>
    [DataContract]
    public class BellatroIFUV1 : BellatroDeclarationBaseV1
    {
    }
}

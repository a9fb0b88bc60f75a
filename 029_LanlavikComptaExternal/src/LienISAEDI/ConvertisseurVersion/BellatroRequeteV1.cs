using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Requête
    /// </summary>
    [DataContract]
    public class BellatroRequeteV1 : BellatroDeclarationBaseV1
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration de créances
    /// </summary>
    [DataContract]
    public class BellatroCreancesV1 : BellatroDeclarationBaseV1
    {
    }
}

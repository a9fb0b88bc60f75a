using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration de créances
    /// </summary>
    [DataContract]
    public class BellatroCreancesV2 : BellatroDeclarationBaseV2
    {
    }
}

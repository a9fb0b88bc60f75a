using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration des loyers
    /// </summary>
    [DataContract]
    public class BellatroDecLoyerV1 : BellatroDeclarationBaseV1
    {
    }
}

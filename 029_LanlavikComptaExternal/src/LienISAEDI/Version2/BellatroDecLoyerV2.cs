using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration des loyers
    /// </summary>
    [DataContract]
    public class BellatroDecLoyerV2 : BellatroDeclarationBaseV2
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Requête
    /// </summary>
    [DataContract]
    public class BellatroRequeteV2 : BellatroDeclarationBaseV2
    {
    }
}

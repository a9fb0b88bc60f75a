using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration des honoraires (DAS2)
    /// </summary>
    [DataContract]
    public class BellatroDAS2V2 : BellatroDeclarationBaseV2
    {
    }
}

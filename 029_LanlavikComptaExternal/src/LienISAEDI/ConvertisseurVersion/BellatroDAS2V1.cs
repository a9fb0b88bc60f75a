using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration des honoraires (DAS2)
    /// </summary>
    [DataContract]
    public class BellatroDAS2V1 : BellatroDeclarationBaseV1
    {
    }
}

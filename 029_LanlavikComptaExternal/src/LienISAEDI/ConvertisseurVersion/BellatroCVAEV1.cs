using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Déclaration de CVAE
    /// </summary>
    [DataContract]
    public class BellatroCVAEV1 : BellatroDeclarationBaseV1
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Déclaration de CVAE
    /// </summary>
    [DataContract]
    public class BellatroCVAEV2 : BellatroDeclarationBaseV2
    {
    }
}

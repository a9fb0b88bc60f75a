using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Crédit d'impôt compétitivité emploi
    /// </summary>
    [DataContract]
    public class BellatroCICEV2 : BellatroDeclarationBaseV2
    {
    }
}

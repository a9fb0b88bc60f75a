using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Crédit d'impôt compétitivité emploi
    /// </summary>
    [DataContract]
    public class BellatroCICEV1 : BellatroDeclarationBaseV1
    {
    }
}

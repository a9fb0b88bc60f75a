using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Demande de remboursement annuelle de crédit de TVA
    /// </summary>
    [DataContract]
    public class BellatroRemboursementTVAAnnuelleV1 : BellatroDeclarationTVAV1
    {
    }
}

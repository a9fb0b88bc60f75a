using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Demande de remboursement de crédit de TVA
    /// </summary>
    [DataContract]
    public class BellatroRemboursementTVAV1 : BellatroDeclarationTVAV1
    {
    }
}

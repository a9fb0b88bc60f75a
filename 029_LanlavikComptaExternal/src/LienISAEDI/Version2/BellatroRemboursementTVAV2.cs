using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Demande de remboursement de crédit de TVA
    /// </summary>
    [DataContract]
    public class BellatroRemboursementTVAV2 : BellatroDeclarationTVAV2
    {
    }
}

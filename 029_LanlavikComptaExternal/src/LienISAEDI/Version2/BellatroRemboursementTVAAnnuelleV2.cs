using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Demande de remboursement annuelle de crédit de TVA
    /// </summary>
    [DataContract]
    public class BellatroRemboursementTVAAnnuelleV2 : BellatroDeclarationTVAV2
    {
    }
}

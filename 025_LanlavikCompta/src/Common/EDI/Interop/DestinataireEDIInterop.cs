using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.EDI.Interop
{
    /// <summary>
    /// Intéropérable d'un destinataire pour une télétransmission EDI.
    /// </summary>
    [DataContract(Namespace = "")]
    public class DestinataireEDIInterop
    {
        /// <summary>
        /// Type du destinataire (DGFIP, Trésoret Général...)
        /// </summary>
        [DataMember(Order = 0)]
        public TTeleTransDest TypeDestinataire { get; set; }
    }
}

using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// This is a WCF MessageContract, so each property travels as a SOAP message header rather than
    /// in the body.
    /// </summary>
    [MessageContract]
    public class FiltreConsultationComplementaire
    {
        /// <summary>
        /// Mouvements non totalements lettrés, auxiliaires, analytiques 
        /// </summary>
        [MessageHeader]
        public bool MvtNonLettreComplet { get; set; }
    }
}

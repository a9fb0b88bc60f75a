/*
 * Carries the enterprise result values as one message header on a message contract derived from
 * ResponseBase.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Resultat de consultation avec streaming reponse
    /// </summary>
    [MessageContract()]
    public class BalanceResultatEntrepriseStreaming : ResponseBase
    {
        /// <summary>
        /// The whole BalanceResultatEntreprise object, itself marked as a message contract, is sent
        /// here as a single header value.
        /// </summary>
        [MessageHeader()]
        public BalanceResultatEntreprise ResultatEntreprise { get; set; }
    }
}

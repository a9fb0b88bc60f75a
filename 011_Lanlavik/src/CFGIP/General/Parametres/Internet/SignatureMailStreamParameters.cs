/*
 * WCF message contract that extends StreamParameters with the id of the mail signature to stream.
 */
using Lanlavik.ServiceModel.Streaming;

using System;

using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// SignatureId travels as a message header, not in the message body.
    /// </summary>
    [MessageContract, Serializable]
    public class SignatureMailStreamParameters : StreamParameters
    {
        #region Identifiant de la signature
        /// <summary>
        /// Identifiant de la signature de mail
        /// </summary>
        [MessageHeader]
        public Guid SignatureId { get; set; }
        #endregion
    }
}

/*
 * WCF message contract that extends StreamParameters with the id of the mail template to stream.
 */
using Lanlavik.ServiceModel.Streaming;

using System;

using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// ModeleId travels as a message header, not in the message body.
    /// </summary>
    [MessageContract, Serializable]
    public class ModeleMailStreamParameters : StreamParameters
    {
        #region Identifiant du modèle de mail

        /// <summary>
        /// Identifiant du modèle de mail
        /// </summary>
        [MessageHeader]
        public Guid ModeleId { get; set; }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Fournisseur des destinataires internes des messages électroniques.
    /// </summary>
    public interface IMessageReceiverDataProviderBase
    {
        /// <summary>
        /// Charge les destinataires.
        /// </summary>
        BusinessResult<List<MessageUserBase>> GetReceivers();

        /// <summary>
        /// Charge un destinataire par son identifiant (valeur nulle s'il est inconnu).
        /// </summary>
        BusinessResult<MessageUserBase> GetReceiver(Guid id);
    }
}

using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Base des fournisseurs de destinataires internes des messages électroniques.
    /// </summary>
    public abstract class MessageReceiverDataProviderBase : BusinessDataProviderBase, IMessageReceiverDataProviderBase
    {
        public abstract BusinessResult<List<MessageUserBase>> GetReceivers();

        public abstract BusinessResult<MessageUserBase> GetReceiver(Guid id);
    }
}

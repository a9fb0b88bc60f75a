using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Cache des destinataires saisis qui ne sont pas connus du fournisseur des destinataires internes.
    /// </summary>
    public class MessageReceiverUnknownDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description par défaut : une instance pour l'application, qui garde le cache.
        /// </summary>
        public static BusinessDataProviderDescription<MessageReceiverUnknownDataProvider> DefaultDescription =
            new BusinessDataProviderDescription<MessageReceiverUnknownDataProvider>(ObjectScope.Application);

        private readonly Dictionary<Guid, Receiver> _receivers = new Dictionary<Guid, Receiver>();

        /// <summary>
        /// Retourne le destinataire mis en cache sous cet identifiant, ou null.
        /// </summary>
        public Receiver GetReceiver(Guid id)
        {
            lock (_receivers)
            {
                Receiver receiver;
                return _receivers.TryGetValue(id, out receiver) ? receiver : null;
            }
        }

        /// <summary>
        /// Ajoute le destinataire au cache, ou remplace celui de même identifiant.
        /// </summary>
        public void AddReceiver(Receiver receiver)
        {
            Requires.NotNull(receiver, "receiver");
            lock (_receivers)
            {
                _receivers[receiver.Id] = receiver;
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Liste des destinataires d'un message (À, copie ou copie cachée).
    /// </summary>
    [Serializable]
    public class ReceiverCollection : Collection<MessageUserBase>
    {
        /// <summary>
        /// Ajoute les destinataires donnés, dans leur ordre.
        /// </summary>
        public void AddRange(IEnumerable<MessageUserBase> receivers)
        {
            if (receivers == null)
            {
                return;
            }
            foreach (MessageUserBase receiver in receivers)
            {
                Add(receiver);
            }
        }
    }
}

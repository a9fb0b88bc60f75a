/*
 * Keeps message recipients in an application-scoped cache of MessageUserBase entries keyed by
 * Guid. Recipients are added one at a time or from a list, and Receiver entries are merged by
 * e-mail address against those already cached. Reads return either deep copies of the whole set or
 * the cached entry for one id. InvalideCache empties the shared cache.
 */
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Data.Messaging;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Messaging;
using Lanlavik.Platform;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class MessageReceiverDataProvider : MessageReceiverDataProviderBase
    {
        public static BusinessDataProviderDescription<MessageReceiverDataProvider> DefaultDescription = new BusinessDataProviderDescription<MessageReceiverDataProvider>();

        private static CacheDescription<Guid, MessageUserBase> _messageUserBaseCacheDescription = new CacheDescription<Guid, MessageUserBase>(ObjectScope.Application);

        private Cache<Guid, MessageUserBase> MessageUserBaseCache
        {
            get { return InstanceFor<Cache<Guid, MessageUserBase>>(_messageUserBaseCacheDescription); }
        }

        public BusinessResult<Guid> AddReceiver(MessageUserBase messageUserBase)
        {
            BusinessResult<Guid> result = new BusinessResult<Guid>();

            // Receiver-typed entries are deduplicated; any other MessageUserBase is stored under
            // its own Id without a check.
            Receiver receiverToSave = messageUserBase as Receiver;

            //Si le receveur n'a pas d'adresse mail on l'ajoute sans regarder.
            if (receiverToSave == null)
            {
                MessageUserBaseCache.Add(messageUserBase.Id, messageUserBase);
                result.Value = messageUserBase.Id;
            }
            else
            {
                // E-mail addresses are compared ordinally, so case matters: a@x and A@x count as
                // different receivers. Only Receiver entries are searched.
                var query = from r in MessageUserBaseCache.Values.Where(r => r is Receiver).Cast<Receiver>() where string.Equals(r.EMail, receiverToSave.EMail, StringComparison.Ordinal) select r;

                if (!query.Any())
                {
                    MessageUserBaseCache.Add(receiverToSave.Id, receiverToSave);
                    result.Value = receiverToSave.Id;
                }
                else
                {
                    // For an address already cached, this returns the Id of the first cached
                    // receiver, and the object passed in is not stored.
                    result.Value = query.First().Id;
                }
            }
            return result;
        }
        public BusinessResult AddReceivers(IList<MessageUserBase> listeMessageUserBase)
        {
            BusinessResult result = new BusinessResult();
            // Each receiver's result is merged; the Ids returned by AddReceiver are discarded.
            foreach (var messageUserBase in listeMessageUserBase)
            {
                result.Merge(AddReceiver(messageUserBase));
            }
            return result;
        }

        public override BusinessResult<List<MessageUserBase>> GetReceivers()
        {
            BusinessResult<List<MessageUserBase>> messageResult = new BusinessResult<List<MessageUserBase>>();
            // The placeholder is always at index 0, so the list has one more entry than the cache;
            // with an empty cache it holds only that item.
            messageResult.Value = new List<MessageUserBase> { new MessageUserBase() }; //On met un faux message pour pouvoir enlever la nopuvelle option.
            foreach (var message in MessageUserBaseCache.Values)
            {
                // Deep copies keep callers' edits out of the shared cache.
                MessageUserBase messageBase = message.DeepCopy();
                messageResult.Value.Add(messageBase);
            }
            return messageResult;
        }

        public override BusinessResult<MessageUserBase> GetReceiver(Guid id)
        {
            BusinessResult<MessageUserBase> messageResult = new BusinessResult<MessageUserBase>();
            MessageUserBase message;
            // Unlike GetReceivers, this returns the cached instance itself, with its Id set to the
            // requested key; an unknown id leaves the value at its default.
            if (MessageUserBaseCache.TryGetByTechnicalKey(id, out message))
            {
                message.Id = id;
                message.Label = message.Label; // label has refrenced translation id not a string 
                messageResult.Value = message;
            }
            return messageResult;
        }

        public void InvalideCache()
        {
            MessageUserBaseCache.Clear();
        }
    }
}

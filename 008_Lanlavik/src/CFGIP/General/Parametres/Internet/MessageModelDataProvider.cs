/*
 * Keeps the message models in an application-scoped cache that is filled once from the parameters
 * streaming service and then read in memory. GetMessageModels loads the serialized list on first
 * use and marks the cache Loaded. Both single-model lookups go through that load and then search
 * the cache. Adds and deletes change the cache first, then send the change to the service and
 * merge its outcome into the returned result.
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
using System.IO;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class MessageModelDataProvider : MessageModelDataProviderBase
    {
        public static BusinessDataProviderDescription<MessageModelDataProvider> DefaultDescription = new BusinessDataProviderDescription<MessageModelDataProvider>();

        /// <summary>
        /// The description carries ObjectScope.Application; MessageModelCache resolves the cache
        /// from it through InstanceFor on each access.
        /// </summary>
        private static CacheDescription<Guid, MessageModel> _messageModelCacheDescription = new CacheDescription<Guid, MessageModel>(ObjectScope.Application);

        private Cache<Guid, MessageModel> MessageModelCache
        {
            get { return InstanceFor<Cache<Guid, MessageModel>>(_messageModelCacheDescription); }
        }

        public override BusinessResult<List<MessageModel>> GetMessageModels()
        {
            var messageResult = new BusinessResult<List<MessageModel>>();
            // Loading happens only while the cache is not Loaded. If the service reports failure
            // or returns no stream, the state stays unchanged, so a later call tries again, and
            // the value is whatever the cache already holds, possibly an empty list.
            if (MessageModelCache.State != CacheState.Loaded)
            {
                using (var streamingResult = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.ChargerModelesMail())
                {
                    messageResult.Merge(streamingResult.Br);
                    if (messageResult.IsSuccess && streamingResult.Stream != null)
                    {
                        // The stream holds a DataContract-serialized List<MessageModel>; it is
                        // read before the using block disposes the streaming result.
                        var listeMessageModels = (List<MessageModel>)new DataContractSerializer(typeof(List<MessageModel>)).ReadObject(streamingResult.Stream);
                        MessageModelCache.Add(listeMessageModels);
                        MessageModelCache.State = CacheState.Loaded;
                    }
                }
            }
            messageResult.Value = MessageModelCache.Values.ToList();
            return messageResult;
        }

        public override BusinessResult<MessageModel> GetMessageModel(Guid id)
        {
            var messageResult = new BusinessResult<MessageModel>();
            var messageModelsResult = GetMessageModels();
            messageResult.Merge(messageModelsResult);
            if (messageResult.IsSuccess)
            {
                var messageModel = new MessageModel();
                // The out parameter must be assigned by the callee, so the instance created above
                // never survives this call; the value is whatever TryGetByTechnicalKey sets.
                MessageModelCache.TryGetByTechnicalKey(id, out messageModel);
                messageResult.Value = messageModel;
            }
            return messageResult;
        }

        public override BusinessResult<MessageModel> GetMessageModel(string name)
        {
            var messageResult = new BusinessResult<MessageModel>();

            // Loads only when the cache has no entries, not by its Loaded state; the load's
            // outcome is not merged into this result.
            if (MessageModelCache.Values.IsNullOrEmpty())
            {
                GetMessageModels();
            }
            // Matches Label ignoring case with ordinal rules and takes the first match; no match
            // gives a null value.
            messageResult.Value = MessageModelCache.Values.FirstOrDefault(x => string.Equals(x.Label, name, StringComparison.OrdinalIgnoreCase));
            return messageResult;
        }

        public override BusinessResult AddMessageModel(MessageModel messageModel)
        {
            BusinessResult messageResult = new BusinessResult();

            // Acts as insert or update: an existing entry with the same Id receives the incoming
            // Title and Content, is removed, and the incoming object is added in its place, so the
            // cache holds the caller's instance.
            var messModel = MessageModelCache.Values.FirstOrDefault(x => GuidHelper.IsEqual(x.Id, messageModel.Id));
            if (messModel != null)
            {
                messModel.Title = messageModel.Title;
                messModel.Content = messageModel.Content;
                MessageModelCache.RemoveByTechnicalKey(messModel.Id);
            }
            MessageModelCache.Add(messageModel);

            var param = new ModeleMailStreamParameters();

            var serializer = new DataContractSerializer(typeof(MessageModel));
            using (param.InStream = new MemoryStream())
            {
                serializer.WriteObject(param.InStream, messageModel);
                // Rewinds the stream after writing so the service reads the model from its first
                // byte.
                param.InStream.Position = 0;

                // The save call stays inside the using block because the memory stream is disposed
                // when the block ends.
                var streamingResult = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.EnregistrerModeleMail(param);
                messageResult.Merge(streamingResult.Br);
            }

            return messageResult;
        }

        public override BusinessResult DeleteMessageModel(Guid id)
        {
            BusinessResult messageResult = new BusinessResult();
            // Only models already in the cache are deleted. An unknown id, or one requested before
            // the cache was loaded, sends nothing to the service and returns the new, unmerged
            // result.
            var messageModel = MessageModelCache.Values.FirstOrDefault(x => GuidHelper.IsEqual(x.Id, id));
            if (messageModel != null)
            {
                MessageModelCache.Remove(messageModel);
                var param = new ModeleMailStreamParameters
                {
                    ModeleId = messageModel.Id
                };
                var streamingResult = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.SupprimerModeleMail(param);
                messageResult.Merge(streamingResult.Br);
            }
            return messageResult;
        }
    }
}

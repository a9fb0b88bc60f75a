/*
 * Declares each operation of IMessageModelDataProviderBase as abstract on top of
 * BusinessDataProviderBase. A concrete provider therefore inherits the base provider behaviour and
 * must itself supply the loading, saving and deletion of message models.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Base des fournisseurs de modèles de messages électroniques.
    /// </summary>
    public abstract class MessageModelDataProviderBase : BusinessDataProviderBase, IMessageModelDataProviderBase
    {
        public abstract BusinessResult<List<MessageModel>> GetMessageModels();

        public abstract BusinessResult<MessageModel> GetMessageModel(Guid id);

        public abstract BusinessResult<MessageModel> GetMessageModel(string name);

        public abstract BusinessResult AddMessageModel(MessageModel messageModel);

        public abstract BusinessResult DeleteMessageModel(Guid id);
    }
}

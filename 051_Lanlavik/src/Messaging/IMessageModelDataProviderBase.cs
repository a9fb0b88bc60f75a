using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Fournisseur des modèles de messages électroniques.
    /// </summary>
    public interface IMessageModelDataProviderBase
    {
        /// <summary>
        /// Charge les modèles de messages.
        /// </summary>
        BusinessResult<List<MessageModel>> GetMessageModels();

        /// <summary>
        /// Charge un modèle par son identifiant.
        /// </summary>
        BusinessResult<MessageModel> GetMessageModel(Guid id);

        /// <summary>
        /// Charge un modèle par son nom.
        /// </summary>
        BusinessResult<MessageModel> GetMessageModel(string name);

        /// <summary>
        /// Ajoute ou met à jour un modèle.
        /// </summary>
        BusinessResult AddMessageModel(MessageModel messageModel);

        /// <summary>
        /// Supprime un modèle.
        /// </summary>
        BusinessResult DeleteMessageModel(Guid id);
    }
}

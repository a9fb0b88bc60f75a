/*
 * Declares each operation of IMessageSignatureDataProviderBase as abstract on top of
 * BusinessDataProviderBase. A concrete provider inherits the base provider behaviour and must
 * itself implement listing, single and default lookup, batch saving and deletion of message
 * signatures.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Base des fournisseurs de signatures des messages électroniques.
    /// </summary>
    public abstract class MessageSignatureDataProviderBase : BusinessDataProviderBase, IMessageSignatureDataProviderBase
    {
        public abstract BusinessResult<List<MessageSignature>> GetMessageSignatures();

        public abstract BusinessResult<MessageSignature> GetMessageSignature(Guid id);

        public abstract BusinessResult<MessageSignature> GetMessageSignatureDefault();

        public abstract BusinessResult AddMessageSignatures(ReadOnlyCollection<MessageSignature> messageSignatures);

        public abstract BusinessResult DeleteMessageSignature(Guid id);
    }
}

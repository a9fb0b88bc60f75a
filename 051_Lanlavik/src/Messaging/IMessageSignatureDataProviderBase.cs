using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;

namespace Lanlavik.Messaging
{
    /// <summary>
    /// Fournisseur des signatures des messages électroniques.
    /// </summary>
    public interface IMessageSignatureDataProviderBase
    {
        /// <summary>
        /// Charge les signatures de l'utilisateur.
        /// </summary>
        BusinessResult<List<MessageSignature>> GetMessageSignatures();

        /// <summary>
        /// Charge une signature par son identifiant.
        /// </summary>
        BusinessResult<MessageSignature> GetMessageSignature(Guid id);

        /// <summary>
        /// Charge la signature par défaut de l'utilisateur.
        /// </summary>
        BusinessResult<MessageSignature> GetMessageSignatureDefault();

        /// <summary>
        /// Ajoute ou met à jour des signatures.
        /// </summary>
        BusinessResult AddMessageSignatures(ReadOnlyCollection<MessageSignature> messageSignatures);

        /// <summary>
        /// Supprime une signature.
        /// </summary>
        BusinessResult DeleteMessageSignature(Guid id);
    }
}

/*
 * Keeps the current user's e-mail signatures in an application-scoped cache keyed by signature
 * Guid, filled lazily from the internet-parameters streaming service. GetMessageSignatures is the
 * only method here that reads from the service; the single-signature and default lookups call it
 * before searching the cache. Add and delete change the cache first and then send each change to
 * the service, merging the service's business results into the returned one, so the cache can hold
 * changes the service rejected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Data provider de gestion des signatures pour les messages électroniques.
    /// </summary>
    public class MessageSignatureDataProvider : MessageSignatureDataProviderBase
    {
        #region Members


        /// <summary>
        /// Description par défaut du data provider
        /// </summary>
        public static BusinessDataProviderDescription<MessageSignatureDataProvider> DefaultDescription =
            new BusinessDataProviderDescription<MessageSignatureDataProvider>(ComponentModel.ObjectScope.Application);


        #region Liste des descriptions

        /// <summary>
        /// Static, so every provider instance resolves its signature cache from this one
        /// description.
        /// </summary>
        private static CacheDescription<Guid, MessageSignature> _messageSignatureCacheDescription =
            new CacheDescription<Guid, MessageSignature>
                (ComponentModel.ObjectScope.Application);

        #endregion

        #endregion

        #region Accesseurs

        #region Caches

        private Cache<Guid, MessageSignature> MessageSignatureCache
        {
            // The cast selects the InstanceFor overload taking an object description; the cache is
            // resolved again on each access rather than held in a field.
            get { return InstanceFor((IObjectDescription<Cache<Guid, MessageSignature>>)_messageSignatureCacheDescription); }
        }

        #endregion
        #endregion
        #region Message Signature
        /// <summary>
        /// Charger les signatures des messages électroniques pour l'utilisateur.
        /// </summary>
        /// <returns></returns>
        public override BusinessResult<List<MessageSignature>> GetMessageSignatures()
        {
            BusinessResult<List<MessageSignature>> br = new BusinessResult<List<MessageSignature>>();

            // The service is asked only while the cache state is Empty; a failed call or a null
            // stream leaves it Empty, so the next call tries again.
            if (MessageSignatureCache.State == CacheState.Empty)
            {
                SignatureMailStreamResponse signMailRecup = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.ChargerUtilisateurSignatureMail();
                br.Merge(signMailRecup.Br);
                if (br.IsSuccess && signMailRecup.Stream != null)
                {
                    // The stream must hold a data-contract serialized List<MessageSignature>; the
                    // whole list is added to the cache before the state is marked Loaded.
                    List<MessageSignature> signMails = (List<MessageSignature>)new DataContractSerializer(typeof(List<MessageSignature>)).ReadObject(signMailRecup.Stream);
                    MessageSignatureCache.Add(signMails);
                    MessageSignatureCache.State = CacheState.Loaded;
                }
            }
            // Filled from the cache even when loading failed, so callers get an empty or stale
            // list together with the merged errors.
            br.Value = MessageSignatureCache.Values.ToList();
            return br;
        }
        /// <summary>
        /// Charger une signature des messages électroniques.
        /// </summary>
        /// <returns></returns>
        public override BusinessResult<MessageSignature> GetMessageSignature(Guid id)
        {
            BusinessResult<MessageSignature> br = new BusinessResult<MessageSignature>();

            BusinessResult br1 = GetMessageSignatures();
            br.Merge(br1);

            // When loading reported errors, Value is left unset.
            if (br.IsSuccess)
            {
                MessageSignature messageSignature = new MessageSignature();
                // The out argument replaces the instance created just above, so for an unknown id
                // the result is whatever TryGetByTechnicalKey assigns, not that fresh signature.
                MessageSignatureCache.TryGetByTechnicalKey(id, out messageSignature);
                br.Value = messageSignature;
            }
            return br;
        }

        /// <summary>
        /// Charger la signatures des messages électroniques par défaut.
        /// </summary>
        /// <returns></returns>
        public override BusinessResult<MessageSignature> GetMessageSignatureDefault()
        {
            BusinessResult<MessageSignature> br = new BusinessResult<MessageSignature>();

            // Tests for an empty cache rather than the cache state, and ignores the load result,
            // so service errors never reach this method's result.
            if (MessageSignatureCache.Values.IsNullOrEmpty())
            {
                GetMessageSignatures();
            }

            // Null when no cached signature has IsDefault set; with several, the first in cache
            // order wins.
            br.Value = MessageSignatureCache.Values.FirstOrDefault<MessageSignature>(x => x.IsDefault);
            return br;
        }

        /// <summary>
        /// Ajouter signatures des messages électroniques
        /// </summary>
        /// <returns></returns>
        public override BusinessResult AddMessageSignatures(System.Collections.ObjectModel.ReadOnlyCollection<MessageSignature> messageSignatures)
        {
            BusinessResult br = new BusinessResult();

            foreach (MessageSignature signature in messageSignatures)
            {
                // An entry with the same Id has its fields copied from the incoming signature and
                // is then removed, so the incoming object itself takes its place in the cache.
                MessageSignature signatureEnAdd = MessageSignatureCache.Values.FirstOrDefault<MessageSignature>(x => (x.Id.IsEqual(signature.Id)));
                if (signatureEnAdd != null)
                {
                    signatureEnAdd.Label = signature.Label;
                    signatureEnAdd.IsDefault = signature.IsDefault;
                    signatureEnAdd.ContentText = signature.ContentText;
                    signatureEnAdd.ContentHtml = signature.ContentHtml;
                    MessageSignatureCache.RemoveByTechnicalKey(signatureEnAdd.Id);
                }
                MessageSignatureCache.Add(signature);

                SignatureMailStreamParameters sig = new SignatureMailStreamParameters();
                DataContractSerializer se = new DataContractSerializer(typeof(MessageSignature));
                // Each signature is saved in its own service call; the stream is rewound after
                // writing so the service reads it from the start, and it is disposed once the call
                // returns.
                using (sig.InStream = new System.IO.MemoryStream())
                {
                    se.WriteObject(sig.InStream, signature);
                    sig.InStream.Position = 0;
                    ResponseBase response = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.EnregistrerUtilisateurSignatureMail(sig);
                    // A failed save does not stop the loop or undo the cache change; its errors
                    // are merged and the next signature is processed.
                    br.Merge(response.Br);
                }
            }
            return br;

        }

        /// <summary>
        /// Supprimer une signature des messages électroniques
        /// </summary>
        /// <returns></returns>
        public override BusinessResult DeleteMessageSignature(Guid id)
        {
            BusinessResult br = new BusinessResult();

            // An unknown id removes nothing, calls no service and returns an empty, successful
            // result.
            MessageSignature messageSignature = MessageSignatureCache.Values.FirstOrDefault<MessageSignature>(x => (x.Id.IsEqual(id)));
            if (messageSignature != null)
            {
                MessageSignatureCache.RemoveByTechnicalKey(messageSignature.Id);

                // Only the signature id is sent for deletion.
                SignatureMailStreamParameters signature = new SignatureMailStreamParameters() { SignatureId = messageSignature.Id };
                ResponseBase response = ServiceProviderHelper<IParametresInternetStreamingService>.Instance.SupprimerUtilisateurSignatureMail(signature);
                br.Merge(response.Br);
            }

            return br;
        }
        #endregion
    }
}

/*
 * Serves mail templates and user mail signatures through a streaming service. Loads serialize a
 * list with DataContractSerializer into a MemoryStream that is returned in the response. Saves
 * deserialize a single object from the incoming stream, and deletes forward an identifier. Each
 * operation delegates data access to ParametresInternetDalSql and returns that BusinessResult in
 * the response Br. For loads, the response and the stream are released when the WCF operation
 * completes, so both stay open while the reply is sent.
 */
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    /// <summary>
    /// Holds no state; each call builds its own response and streams.
    /// </summary>
    public class ParametresInternetStreamingService : Lanlavik.ServiceModel.ServiceBase, IParametresInternetStreamingService
    {
        #region Modèles de mail

        /// <summary>
        /// Charger les modèles de mail.
        /// </summary>
        public ModeleMailStreamResponse ChargerModelesMail()
        {
            ModeleMailStreamResponse result = new ModeleMailStreamResponse();
            result.Br = new BusinessResult();
            // The stream is not wrapped in using because it must outlive this method; WCF reads it
            // after the method returns.
            MemoryStream outputStream = new MemoryStream();

            OperationContext operationContext = OperationContext.Current;
            if (operationContext != null)
            {
                // Cleanup runs once the operation completes. When OperationContext.Current is
                // null, as outside a WCF call, nothing is registered and the caller owns both
                // result and stream.
                operationContext.OperationCompleted += delegate
                {
                    result.Dispose();
                    outputStream.Close();
                };
            }

            BusinessResult<List<MessageModel>> businessResultListeModeles = ParametresInternetDalSql.ChargerModelesMail();

            result.Br.Merge(businessResultListeModeles);
            //Ecrit le résultat de la requête
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<MessageModel>));
            serializer.WriteObject(outputStream, businessResultListeModeles.Value);
            // Rewinds to 0 so the consumer reads from the first byte written instead of from the
            // end.
            outputStream.Position = 0;
            result.Stream = outputStream;
            return result;
        }

        /// <summary>
        /// Enregistrer un modèle de mail.
        /// </summary>
        public ResponseBase EnregistrerModeleMail(ModeleMailStreamParameters parametreModele)
        {
            ResponseBase result = new ResponseBase();

            // If no stream arrives, or it deserializes to null, nothing is saved and Br is not set
            // here.
            if (parametreModele.InStream != null)
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(MessageModel));
                // ReadObject consumes the incoming stream and expects one MessageModel written by
                // DataContractSerializer.
                MessageModel message = (MessageModel)serializer.ReadObject(parametreModele.InStream);

                if (message != null)
                {
                    result.Br = ParametresInternetDalSql.EnregistrerModeleMail(message);
                }
            }
            return result;
        }

        /// <summary>
        /// Supprimer un modèle de mail.
        /// </summary>
        public ResponseBase SupprimerModeleMail(ModeleMailStreamParameters parametreModele)
        {
            ResponseBase result = new ResponseBase();

            // A null parameter or an empty ModeleId skips the deletion, and Br stays unset.
            if (parametreModele != null && !parametreModele.ModeleId.IsNullOrEmpty())
            {
                result.Br = ParametresInternetDalSql.SupprimerModeleMail(parametreModele.ModeleId);
            }

            return result;
        }

        #endregion Modèles de mail

        #region Signature de mail

        /// <summary>
        /// Charger les signatures de mail.
        /// </summary>
        public SignatureMailStreamResponse ChargerUtilisateurSignatureMail()
        {
            SignatureMailStreamResponse result = new SignatureMailStreamResponse();
            MemoryStream outputStream = new MemoryStream();
            result.Br = new BusinessResult();

            OperationContext operationContext = OperationContext.Current;
            if (operationContext != null)
            {
                // Same lifetime rule as for templates: the response and its stream are released
                // only after the operation completes.
                operationContext.OperationCompleted += delegate
                {
                    result.Dispose();
                    outputStream.Close();
                };
            }

            BusinessResult<List<MessageSignature>> businessResultListeSignatures = ParametresInternetDalSql.ChargerUtilisateurSignatureMail();

            result.Br.Merge(businessResultListeSignatures);
            //Ecrit le résultat de la requête
            DataContractSerializer serializer = new DataContractSerializer(typeof(List<MessageSignature>));
            serializer.WriteObject(outputStream, businessResultListeSignatures.Value);
            // Rewinds so the reply starts at the beginning of the serialized signature list.
            outputStream.Position = 0;
            result.Stream = outputStream;
            return result;
        }

        /// <summary>
        /// Enregistrer une signature de mail.
        /// </summary>
        public ResponseBase EnregistrerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
        {
            ResponseBase result = new ResponseBase();

            // No stream, or a null deserialized signature, means no save, and Br is left unset.
            if (parametreSignature.InStream != null)
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(MessageSignature));
                MessageSignature signature = (MessageSignature)serializer.ReadObject(parametreSignature.InStream);

                if (signature != null)
                {
                    result.Br = ParametresInternetDalSql.EnregistrerUtilisateurSignatureMail(signature);
                }
            }
            return result;
        }

        /// <summary>
        /// Supprimer une signature de mail.
        /// </summary>
        public ResponseBase SupprimerUtilisateurSignatureMail(SignatureMailStreamParameters parametreSignature)
        {
            ResponseBase result = new ResponseBase();

            // A null parameter or an empty SignatureId skips the deletion without touching Br.
            if (parametreSignature != null && !parametreSignature.SignatureId.IsNullOrEmpty())
            {
                result.Br = ParametresInternetDalSql.SupprimerUtilisateurSignatureMail(parametreSignature.SignatureId);
            }
            return result;
        }

        #endregion Signature de mail
    }
}

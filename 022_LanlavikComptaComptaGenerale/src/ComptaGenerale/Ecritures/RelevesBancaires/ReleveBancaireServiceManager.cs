using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using Streaming = Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Gère la coordination entre le streaming et le service normal pour les relevés bancaire.
    /// </summary>
    public static class ReleveBancaireServiceManager
    {
        /// <summary>
        /// Appel l'opération streamée du services des relevés bancaires.
        /// </summary>
        /// <param name="listeReleve">La liste des relevés bancaires ajoutés/Modifiés.</param>
        /// <returns>Retourne le résultat métier de l'opération du service streamé.</returns>
        public static BusinessResult AjouterListeReleveBancaireStreaming(System.Collections.Generic.List<ReleveBancaire> listeReleve)
        {
            ReleveBancaireStreamParameters releveBancaireStreamParameters = new ReleveBancaireStreamParameters()
            {
                ListeReleveBancaire = listeReleve,               
            };
            // The serializer is built from the runtime type of the parameter object, so what is
            // streamed is the whole parameter object, not the bare list.
            System.Runtime.Serialization.DataContractSerializer serializer = new System.Runtime.Serialization.DataContractSerializer(releveBancaireStreamParameters.GetType());
            Streaming.StreamParameters streamParameters = new Streaming.StreamParameters();
            // The statements are first serialised in memory and then sent as the request stream.
            streamParameters.InStream = new System.IO.MemoryStream();
            IReleveBancaireStreamingService Service = ServiceProviderHelper<IReleveBancaireStreamingService>.Instance;

            try
            {
                serializer.WriteObject(streamParameters.InStream, releveBancaireStreamParameters);
                // WriteObject leaves the position at the end of the stream; without the rewind the
                // service would read an empty stream.
                streamParameters.InStream.Position = 0; // rewind  

                // The response is disposed once its result has been read, which releases its
                // stream.
                using (Streaming.StreamResponse response = Service.AjouterListeReleveBancaire(streamParameters))
                {
                    return (BusinessResult)response.Br;
                }
            }
            finally
            {
                // The memory stream and the streaming channel are released even when serialisation
                // or the call throws.
                streamParameters.InStream.Dispose();

                Lanlavik.Compta.Common.ServiceStreamingHelper.LibererServiceStreaming(Service);
            }
        }

        /// <summary>
        /// Ajoute une liste de relevé bancaire lors de la création du dossier.
        /// </summary>
        /// <param name="listeReleve">La liste de relevé bancaire à ajouter.</param>
        /// <returns>Retourne le résultat métier de l'opération d'écriture.</returns>
        public static BusinessResult AjouterListeReleveBancaire(System.Collections.Generic.List<ReleveBancaire> listeReleve)
        {
            BusinessResult result = new BusinessResult();
            // A null list does nothing and returns an empty successful result.
            if (listeReleve != null)
            {
                
                // Lists judged too large by the rules go straight to the streaming service, which
                // avoids a failing non-streaming call first.
                if (ReleveBancaireRules.EstStreamingNecessaire(listeReleve))
                {
                    result.Merge(AjouterListeReleveBancaireStreaming(listeReleve));
                }
                else
                {
                    try
                    {
                        // Non-streaming path; if the message still goes over the WCF quota, the
                        // QuotaExceededException below retries the same list through streaming, so
                        // the server may receive it twice only if the first call had partly run.
                        result.Merge(ServiceProviderHelper<IReleveBancaireService>.Instance.AjouterListeReleveBancaire(listeReleve));
                    }
                    catch (System.ServiceModel.QuotaExceededException)
                    {
                        // La taille des pièces dépasse le quota, on passe donc par le stream.
                        result.Merge(AjouterListeReleveBancaireStreaming(listeReleve));
                    }
                }
            }
            return result;
        }
    }
}

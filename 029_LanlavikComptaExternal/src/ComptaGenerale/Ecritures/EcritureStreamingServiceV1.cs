/*
 * Adds accounting entries sent as a serialized parameter object on an incoming stream and returns
 * a response object that carries the business results. The parameter is read with
 * DataContractSerializer; its external context is copied into the service context, then the file
 * (dossier) is loaded from the company id, and only a loaded file leads to
 * EcritureServiceV1.AjouterEcrituresInterne. Errors land in the response's BusinessResultV2. The
 * input stream is disposed when the call returns, and the response's MemoryStream is disposed once
 * the WCF operation completes.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.External.Streaming;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Service permettant le streaming dees écritures
    /// </summary>
    /// <version>[17.12.00.00]</version>
    public class EcritureStreamingServiceV1 : ServiceBase, IEcritureStreamingServiceV1
    {
        /// <summary>
        /// Streamer des écritures
        /// </summary>
        /// <param name="streamEcritures">Le stream des paramêtres du service</param>
        /// <returns>Le stream de retour</returns>
        public EcritureStreamReponseV1 AjouterEcritures(StreamParametersExterne streamEcritures)
        {
            var retour = new EcritureStreamReponseV1()
            {
                Stream = new MemoryStream(),
                Br = new SimpleBusinessResult(),
                BusinessResultV2 = new SimpleBusinessResultV2()
            };

            // Disposal waits for OperationCompleted so that the response stream stays open while
            // WCF still sends the reply.
            OperationContext.Current.OperationCompleted += (sender, args) =>
            {
                retour?.Stream?.Dispose();
            };

            // br is the same object as retour.BusinessResultV2, so every merge below fills the
            // returned response.
            var br = retour.BusinessResultV2;
            try
            {
                var serializerParams = new DataContractSerializer(typeof(ParamAjoutEcritureComptableV1));

                // Lecture du flux : Param
                var pm = serializerParams.ReadObject(streamEcritures.InStream) as ParamAjoutEcritureComptableV1;
                // With `as`, a stream holding an object of another type also gives null and ends
                // in the ArgumentException.
                if (pm != null)
                {
                    // Chargement du contexte externe
                    ServiceContext.Current.CopyFromExternalContext(pm.Context);

                    // Chargement du dossier
                    var dossierService = new DossierService();
                    var brDossier = dossierService.ChargerDossierParEntrepriseId(pm.EntrepriseId);
                    // Dossier loading failures are merged as errors.
                    br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

                    // No entries are added unless the dossier was actually loaded.
                    if (brDossier.IsSuccess && brDossier.Value != null)
                    {
                        br.Merge(EcritureServiceV1.AjouterEcrituresInterne(brDossier.Value, pm.ListeEcrituresAAjouter, pm.ModeEnregistrement, ModuleAppelantV1.ExternalV1), COSimpleBusinessResultV2.Erreur);
                    }
                }
                else
                {
                    throw new ArgumentException("Le StreamParameters doit contenir un ParametreVariableV1 dans le stream", "streamEcritures");
                }

                return retour;
            }
            finally
            {
                // The finally block runs after the return above, so the input stream is closed on
                // success, on failure and when the exception is thrown.
                streamEcritures?.InStream?.Dispose();
            }
        }
    }
}

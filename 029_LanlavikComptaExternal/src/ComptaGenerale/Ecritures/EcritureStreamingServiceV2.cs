/*
 * Adds accounting entries from a ParamAjoutEcritureComptableV2 read off an incoming stream, and
 * returns the results in the response object. Reading and stream handling are done in
 * AjouterEcritures, and the work is done in TraiterParamEcritureComptable. That method copies the
 * external context, loads the dossier from the company id, then calls
 * EcritureServiceV2.AjouterEcrituresInterne. There, the entry parameters are loaded, each entry is
 * converted and checked, and with ErreurBloquante or SimulerIntegrationTotaleAvecTransaction
 * conversion stops at the first failure. The entries are then recorded according to the recording
 * mode.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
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
    /// Service permettant le streaming des écritures
    /// </summary>
    /// <version>[17.12.00.00]</version>
    internal class EcritureStreamingServiceV2 : ServiceBase, IEcritureStreamingServiceV2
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

            // The response stream is closed only after WCF has finished sending the reply; closing
            // it earlier would break the reply.
            OperationContext.Current.OperationCompleted += (sender, args) =>
            {
                retour?.Stream?.Dispose();
            };

            // Results are merged straight into retour.BusinessResultV2 through this alias.
            var br = retour.BusinessResultV2;
            try
            {
                var serializerParams = new DataContractSerializer(typeof(ParamAjoutEcritureComptableV2));

                // Lecture du flux : Param
                var pm = serializerParams.ReadObject(streamEcritures.InStream) as ParamAjoutEcritureComptableV2;
                // A null result, including a deserialized object of another type cast with `as`,
                // leads to the exception.
                if (pm != null)
                {
                    TraiterParamEcritureComptable(pm, br);
                }
                else
                {
                    throw new ArgumentException("Le StreamParameters doit contenir un ParametreVariableV1 dans le stream", "streamEcritures");
                }

                return retour;
            }
            finally
            {
                // This runs after the return or throw above, so the input stream is always
                // released.
                streamEcritures?.InStream?.Dispose();
            }
        }

        /// <summary>
        /// Traiter l'objet représentant les paramètres à passer pour l'ajout d'écritures comptable
        /// </summary>
        /// <param name="parametre">Le paramètre en entré</param>
        /// <param name="br">L'objet résultat</param>
        private void TraiterParamEcritureComptable(ParamAjoutEcritureComptableV2 parametre, SimpleBusinessResultV2 br)
        {
            // Chargement du contexte externe
            ServiceContext.Current.CopyFromExternalContext(parametre.Context);

            // Chargement du dossier
            var dossierService = new DossierService();
            var brDossier = dossierService.ChargerDossierParEntrepriseId(parametre.EntrepriseId);
            // A dossier loading failure is merged as an error.
            br.Merge(brDossier, COSimpleBusinessResultV2.Erreur);

            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // ModuleAppelantV1.ExternalV1 is converted by
                // EcritureRules.ModuleAppelantTransformation inside AjouterEcrituresInterne, and
                // its result is merged as errors.
                br.Merge(EcritureServiceV2.AjouterEcrituresInterne(brDossier.Value, parametre.ListeEcrituresAAjouter, parametre.ModeEnregistrement, ModuleAppelantV1.ExternalV1), COSimpleBusinessResultV2.Erreur);
            }
        }
    }
}

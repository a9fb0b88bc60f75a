/*
 * Declares the streaming WCF contract for report generator formes: loading and saving a forme
 * version's description and loading the forme list. Each operation takes one parameters object and
 * returns a streaming response type rather than a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [ServiceContract(Name = "IGEFormeStreamingService")]
    [StandardFaults]
    public interface IGEFormeStreamingServiceDynamic_ForWCF
    {
        [OperationContract]
        StreamResponse ChargerFormeVersionDescriptionStream(ParametresChargementDescriptionForme parametres);

        /// <summary>
        /// Charge la liste des formes en mode streaming
        /// </summary>
        [OperationContract]
        ListeGeFormeStreaming ChargerListeGeForme(ParametresChargementListeGeForme parametres);

        [OperationContract]
        ResponseBase EnregistreFormeVersionDescriptionStream(ParametresEnvoieDescriptionForme parametres);
    }
}

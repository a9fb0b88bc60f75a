/*
 * Declares the streaming WCF contract for report generator états: loading parameters, états and
 * their formes, duplicating parameters and saving them or a personalisation. Each operation takes
 * one parameters object and returns a dedicated response type instead of a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [ServiceContract(Name = "IGEEtatStreamingService")]
    [StandardFaults]
    public interface IGEEtatStreamingServiceDynamic_ForWCF
    {
        [OperationContract]
        ParamEtatStreaming ChargerParamEtat(ParametresChargementParamEtat parametres);


        /// <summary>
        /// Both save operations, this one and EnregistrerPersonnalisationParamEtat, take the
        /// generic StreamParameters rather than a dedicated parameters type.
        /// </summary>
        [OperationContract]
        ReponseEnregistrementEtatStreaming EnregistrerParamEtat(StreamParameters parametres);

        [OperationContract]
        ListeEtatFormeStreaming ChargerEtatForme(ParametresChargementEtatForme parametres);

        [OperationContract]
        EtatStreaming ChargerEtat(ParametresChargementEtat parametres);

        [OperationContract]
        ListeEtatStreaming ChargerListeEtat(EtatQuery parametres);

        [OperationContract]
        ResponseBase EnregistrerPersonnalisationParamEtat(StreamParameters parametres);

        [OperationContract]
        ParamEtatStreaming DupliquerParamEtat(ParametresChargementParamEtat parametres);

        [OperationContract]
        ParamEtatStreaming ChargerParamEtatFormeEtat(ParametresChargementParamEtat parametres);
    }
}

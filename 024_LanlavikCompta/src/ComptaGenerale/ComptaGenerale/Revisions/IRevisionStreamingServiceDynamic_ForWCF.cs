/*
 * Declares the révision streaming contract, IRevisionStreamingService. Three operations each take
 * a dedicated parameters object and return a StreamResponse instead of a BusinessResult.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRevisionStreamingService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRevisionStreamingServiceDynamic_ForWCF
    {
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerio(ProgTrvPerioStreamParameters parametreStreaming);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioConsultation(ProgTrvPerioConsultationStreamParameters parametreStreaming);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse ChargerProgTrvPerioBrancheFeuilTrv(ProgTrvPerioBrancheStreamParameter parametre);
        
        /// <summary>
        /// This operation takes the generic Lanlavik.ServiceModel.Streaming.StreamParameters rather
        /// than a dedicated type. It returns ResponseBase rather than StreamResponse, unlike the
        /// three loads above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerListeProgTrvPerioBranche(global::Lanlavik.ServiceModel.Streaming.StreamParameters parametre);
    }
}

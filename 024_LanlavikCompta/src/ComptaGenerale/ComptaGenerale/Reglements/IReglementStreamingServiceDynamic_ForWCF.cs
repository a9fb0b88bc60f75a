/*
 * Declares a separate WCF contract named IReglementStreamingService. One operation returns a
 * ResultatReglementTiers for a FiltreReglementTiers without a BusinessResult wrapper. The other
 * returns a StreamResponse built from ParamGenerationVirementSEPA.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IReglementStreamingService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IReglementStreamingServiceDynamic_ForWCF
    {
        
        [global::System.ServiceModel.OperationContractAttribute()]
        ResultatReglementTiers ChargerReglementTiers(FiltreReglementTiers filtres);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.ServiceModel.Streaming.StreamResponse GenererVirementSEPA(ParamGenerationVirementSEPA param);
    }
}

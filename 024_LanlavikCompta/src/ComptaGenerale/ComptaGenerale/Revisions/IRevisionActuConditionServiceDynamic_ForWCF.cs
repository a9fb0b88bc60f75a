/*
 * Declares a single-operation WCF contract, IRevisionActuConditionService, that takes a dossier, a
 * période and a list of cycle ids, together with the user code and the
 * ModeFonctionnementApplication in use.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    [global::System.ServiceModel.ServiceContractAttribute(Name="IRevisionActuConditionService")]
    [global::Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IRevisionActuConditionServiceDynamic_ForWCF
    {
        
        [global::System.ServiceModel.OperationContractAttribute()]
        global::Lanlavik.Data.BusinessResult ActualiserConditionsRevision(global::System.Guid dossierId, global::System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCycleId, string codeUtilisateur, Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication modeFonctionnementAppli);
    }
}

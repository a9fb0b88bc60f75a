/*
 * Declares the WCF service contract for the balance operations, published under the contract name
 * IBalanceService and tagged with StandardFaultsAttribute. BalanceService_Adapter implements it
 * and BalanceServiceDynamic_ForWCF_Adapter calls through it, so a change to any signature here has
 * to be matched in both adapters.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    using Lanlavik.ServiceModel;
    using System;

    /// <summary>
    /// Name replaces the contract name WCF would derive from the interface, so the published
    /// contract is IBalanceService rather than IBalanceServiceDynamic_ForWCF.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name = "IBalanceService")]
    [Lanlavik.ServiceModel.StandardFaultsAttribute()]
    public interface IBalanceServiceDynamic_ForWCF : IServiceBase
    {
        /// <summary>
        /// OperationContractAttribute with no settings makes each method a request-reply operation
        /// named after the method itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SauverCumulBalance(System.Collections.Generic.List<Balance> listeBalance);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ResultatCalculCptBalance>> CalculSoldeCptBalance(ParamCalculCptBalance paramCalculCpt, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.IntervalleDeCompte> listeIntervalleDeCpt);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ParamSousTotalBalance>> ChargerParamVisuelBalance(System.Guid dossierId, string typeDossier);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<ExportBalance> ExporterBalance(ExportBalanceFiltre filtre);
        /// <summary>
        /// Loads balances for carry-forward at closing; tailleCompteDossier gives the folder's
        /// account length. tailleCompteDossier is a plain Int32 and the contract enforces no range on it.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Balance>> ClotureChargerBalancePourANouveaux(System.Guid dossierId, System.Guid periodeExoId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte intervalleCompte, System.Int32 tailleCompteDossier);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult SupprimerBalanceSituation(System.Guid dossierId, System.Guid periodeId);
        /// <summary>
        /// exerciceId is the only Nullable&lt;Guid&gt; parameter in this contract, so null is a
        /// legal value for it on every call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecalculerBalanceMensuelle(System.Guid dossierId, System.Guid? exerciceId);
        /// <summary>
        /// domaineId is a plain Int32 and, like tailleCompteDossier, has no range declared by the
        /// contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecalculerBalanceSituation(System.Int32 domaineId, System.Guid dossierId, System.Guid periodeSituationId);
        [System.ServiceModel.OperationContractAttribute()]
        Lanlavik.Data.BusinessResult RecalculerBalances(System.Guid dossierId);
    }
}

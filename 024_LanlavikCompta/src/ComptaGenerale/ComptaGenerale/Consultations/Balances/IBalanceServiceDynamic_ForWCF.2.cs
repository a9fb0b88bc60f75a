using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
    using Lanlavik.Data;

    /// <summary>
    /// Wire contract is IBalanceService; every operation returns a BusinessResult.
    /// </summary>
    [ServiceContract(Name = "IBalanceService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IBalanceServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult SauverCumulBalance(List<Balance> listeBalance);

        /// <summary>
        /// Balances are computed for every account range in the list under one set of parameters.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ResultatCalculCptBalance>> CalculSoldeCptBalance(ParamCalculCptBalance paramCalculCpt, List<IntervalleDeCompte> listeIntervalleDeCpt);

        [OperationContract]
        Lanlavik.Data.BusinessResult<List<ParamSousTotalBalance>> ChargerParamVisuelBalance(Guid dossierId, String typeDossier);

        [OperationContract]
        Lanlavik.Data.BusinessResult<ExportBalance> ExporterBalance(ExportBalanceFiltre filtre);

        /// <summary>
        /// Loads balances for carry-forward at closing; tailleCompteDossier gives the folder's
        /// account length.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<Balance>> ClotureChargerBalancePourANouveaux(Guid dossierId, Guid periodeExoId, IntervalleCompte intervalleCompte, Int32 tailleCompteDossier);

        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerBalanceSituation(Guid dossierId, Guid periodeId);

        /// <summary>
        /// A null exerciceId is accepted and is passed as is.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult RecalculerBalanceMensuelle(Guid dossierId, Nullable<Guid> exerciceId);

        /// <summary>
        /// Unlike the other recalculations this one also takes the domain id.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult RecalculerBalanceSituation(int domaineId, Guid dossierId, Guid periodeSituationId);

        [OperationContract]
        Lanlavik.Data.BusinessResult RecalculerBalances(Guid dossierId);
    }
}

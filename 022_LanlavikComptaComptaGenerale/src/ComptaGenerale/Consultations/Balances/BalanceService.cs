namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des balances instancié par les services externes : chaque opération est passée au service
    /// <see cref="IBalanceService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class BalanceService
    {
        /// <summary>
        /// Service des balances du contexte courant.
        /// </summary>
        private static IBalanceService Service
        {
            get { return ServiceProviderHelper<IBalanceService>.Instance; }
        }

        /// <summary>
        /// Calcule le solde des comptes demandés.
        /// </summary>
        public BusinessResult<List<ResultatCalculCptBalance>> CalculSoldeCptBalance(ParamCalculCptBalance paramCalculCpt, List<IntervalleDeCompte> listeIntervalleDeCpt)
        {
            return Service.CalculSoldeCptBalance(paramCalculCpt, listeIntervalleDeCpt);
        }

        /// <summary>
        /// Période P-1 de la balance : la même période, un an plus tôt.
        /// </summary>
        public static BusinessResult<IntervalleDate> ObtenirPeriodeAnneePrecedente(int domaineId, Guid dossierId, DateTime dateDebut, DateTime dateFin)
        {
            BusinessResult<IntervalleDate> result = new BusinessResult<IntervalleDate>();
            result.Value = DateRules.ObtenirPeriodeAnneePrecedente(dateDebut, dateFin);
            return result;
        }
    }
}

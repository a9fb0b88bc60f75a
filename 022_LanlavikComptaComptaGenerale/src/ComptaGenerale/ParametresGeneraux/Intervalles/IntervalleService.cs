namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service des intervalles instancié par les services externes : chaque opération est passée au service
    /// <see cref="IIntervalleService"/> servi par le fournisseur de services du contexte courant.
    /// </summary>
    public class IntervalleService
    {
        /// <summary>
        /// Service des intervalles du contexte courant.
        /// </summary>
        private static IIntervalleService Service
        {
            get { return ServiceProviderHelper<IIntervalleService>.Instance; }
        }

        /// <summary>
        /// Intervalle de comptes du dossier portant le code donné.
        /// </summary>
        public BusinessResult<IntervalleCompte> ChargerIntervalleCompteParCode(Guid dossierId, short code)
        {
            return Service.ChargerIntervalleCompteParCode(dossierId, code);
        }
    }
}

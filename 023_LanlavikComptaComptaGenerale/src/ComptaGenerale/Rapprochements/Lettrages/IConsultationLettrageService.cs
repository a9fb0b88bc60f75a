namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    /// <summary>
    /// Métadonnées du service consultation lettrage
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IConsultationLettrageService : IServiceBase
    {
        /// <summary>
        /// Charger les comptes ayant Lettrage solde(e)
        /// </summary>
        /// <param name="dossierId">Guid dossier</param>
        /// <param name="compteDebut">Début Intervalle de comptes</param>
        /// <param name="compteFin">Fin Intervalle de comptes</param>
        /// <param name="dateDebut">Début Intervalle de dates</param>
        /// <param name="dateFin">Fin Intervalle de dates</param>
        /// <param name="estComptesSoldes">vrai si comptes soldés attendus / faux si comptes non soldés attendus</param>
        /// <returns>Liste des id de comptes</returns>
        [OperationContract]
        BusinessResult<List<Guid>> ChargerCptLettrSoldes(Guid dossierId, string compteDebut, string compteFin,
                                                        DateTime dateDebut, DateTime dateFin, bool estComptesSoldes);
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Service pour récupérer les intervalles
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IIntervalleService : IServiceBase
    {
        ///<summary>
        /// Charger d'intervalles de comptes pour un dossier
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns><see cref="BusinessResult"/>Liste de intervalles</returns>
        [OperationContract]
        BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptDossier(Guid dossierId);

        ///<summary>
        /// Charger d'intervalles de comptes pour un étalon
        /// </summary>
        /// <param name="dossierId">Id du dossier/étalon</param>
        /// <returns><see cref="BusinessResult"/>Liste de intervalles</returns>
        [OperationContract]
        BusinessResult<List<IntervalleCompte>> ChargerListeIntervCptEtalon(Guid dossierId);

        ///<summary>
        /// Charger intervalle de comptes par code
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="code">Code de l'intervalle</param>
        /// <returns><see cref="BusinessResult"/>Intervalle</returns>
        [OperationContract]
        BusinessResult<IntervalleCompte> ChargerIntervalleCompteParCode(Guid dossierId, short code);

        /// <summary>
        /// Charger intervalle de comptes par liste de code
        /// </summary>
        /// <param name="domaineId">Id du domaine de compta</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeCode">Liste des codes de l'intervalle</param>
        /// <returns><see cref="BusinessResult"/>Liste d'Intervalle</returns>
        [OperationContract]
        BusinessResult<List<IntervalleCompte>> ChargerListeIntervalleCompteParListeCode(int? domaineId, Guid dossierId, List<short> listeCode);

        ///<summary>
        /// Enregistrer un intervalle
        /// </summary>
        /// <param name="intervallesCompte">Intervalles des comptes</param>
        /// <returns><see cref="BusinessResult"/>Résultat</returns>
        [OperationContract]
        BusinessResult ModifierIntervalleCompte(IntervalleCompte intervallesCompte);

        /// <summary>
        /// Effacer un intervalle de compte
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="code">Code de l'intervalle</param>
        /// <returns><see cref="BusinessResult"/>Résultat</returns>
        [OperationContract]
        BusinessResult EffacerIntervalleCompte(Guid dossierId, short code);
    }
}

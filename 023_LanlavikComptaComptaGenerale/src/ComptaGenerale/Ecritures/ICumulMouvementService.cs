/*
 * Declares a WCF service contract that returns accumulated movement totals for one dossier between
 * two dates, each wrapped in a BusinessResult. The operations share the dossierId, dateDebut and
 * dateFin parameters. They differ in how they select accounts and in what shape the result takes.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    #region des Interfaces
    /// <summary>
    /// le service de récupération des cumuls des mouvements d'une écriture
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICumulMouvementService : IServiceBase
    {
        /// <summary>
        /// Selects accounts through included intervals and excluded journal types, and returns a
        /// list. LanceRecuperationSoldeCumulMouvementContrat takes the same parameters.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CumulMouvement>> LanceRecuperationCumulMouvementContrat(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            List<IntervalleDetail> listeIntervCptInclus,
            List<TypeJournal> listeTypeJnlExclus,
            int tailleCompte);

        /// <summary>
        /// Same as the contract variant, plus a list of short values for the excluded account
        /// intervals.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CumulMouvement>> LanceRecuperationCumulMouvementEmprunt(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            List<IntervalleDetail> listeIntervCptInclus,
            List<short> listeIntervCptExclus,
            List<TypeJournal> listeTypeJnlExclus,
            int tailleCompte);

        /// <summary>
        /// Filters on one compte string and one numero string instead of interval lists, and
        /// returns CumulMensuel items.
        /// </summary>
        [OperationContract]
        BusinessResult<List<CumulMensuel>> LanceRecuperationCumulMensuel(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            string compte,
            string numero,
            List<TypeJournal> typeJournauxExclus,
            bool gererNumerosVides);

        /// <summary>
        /// Takes the contract variant's parameters but returns a single decimal rather than a list.
        /// </summary>
        [OperationContract]
        BusinessResult<decimal> LanceRecuperationSoldeCumulMouvementContrat(
            Guid dossierId,
            DateTime dateDebut,
            DateTime dateFin,
            List<IntervalleDetail> listeIntervCptInclus,
            List<TypeJournal> listeTypeJnlExclus,
            int tailleCompte);
    }
    #endregion

}

/*
 * Declares the WCF contract that freezes and unfreezes processes and data, either by menu
 * identifier string or by EnumEvenementFigeageDonnee event, and that checks whether a process is
 * frozen. Freezing, unfreezing and deletion take a ContexteTravail from the Exploiter namespace.
 * The two checks take a ContextePourFormuleOuValeur instead and return a bool.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service IFigerProcessusService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFigerProcessusService : IServiceBase
    {
        /// <summary>
        /// Only the freezing operation receives estEnMigration and the ids of data to recalculate.
        /// DefigerProcessusPourMenuId takes just the menu and the context.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult FigerProcessusPourMenuId(string identifiantMenu, bool estEnMigration, global::System.Collections.Generic.IEnumerable<global::System.Guid> listeDonneeARecalculerId, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult DefigerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail);

        /// <summary>
        /// EstProcessusFige is keyed on a process Guid and EstProcessusFigeDepuisArbreIdEtendu on a
        /// tree Guid, and both take the same context type.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<bool> EstProcessusFige(System.Guid processusId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtendu(global::System.Guid arbreId, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.ContextePourFormuleOuValeur contexte);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult SupprimerProcessusPourMenuId(string identifiantMenu, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail);

        /// <summary>
        /// FigerDonneeParEvenement and DefigerDonneeParEvenement take the same event and context
        /// types and return only the outcome.
        /// </summary>
        [OperationContract]
        global::Lanlavik.Data.BusinessResult FigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail);

        [OperationContract]
        global::Lanlavik.Data.BusinessResult DefigerDonneeParEvenement(global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumEvenementFigeageDonnee evenementFigeageDonnee, global::Lanlavik.Compta.Common.ApplicationParametree.Exploiter.ContexteTravail contexteTravail);
    }
}

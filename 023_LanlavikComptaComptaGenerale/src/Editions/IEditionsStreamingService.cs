namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Compta.Common.DonneeParametrees;
    using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
    using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
    using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
    using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
    using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
    using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
    using Lanlavik.Compta.ComptaGenerale.Editions.Brouillards;
    using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;

    /// <summary>
    /// Fonctions de generation d'editions
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEditionsStreamingService : IServiceBase
    {
        #region Operations
            
        /// <summary>
        /// Méthode RecupererDonneesEditions
        /// </summary>
        /// <param name="Params">Params</param>
        /// <returns>ReponseEdition</returns>
        [OperationContract]
        [ServiceKnownType(typeof(ContexteEditionBase))]
        [ServiceKnownType(typeof(ContexteTravailEdition))]
        [ServiceKnownType(typeof(CriteresEditionTVA))]
        [ServiceKnownType(typeof(CriteresEditionBalance))]
        [ServiceKnownType(typeof(CriteresEditionGrandLivre))]
        [ServiceKnownType(typeof(CriteresEditionJournaux))]
        [ServiceKnownType(typeof(CriteresEditionSuiviDesTiers))]
        [ServiceKnownType(typeof(CriteresEditionCompteExploitationAnalytique))]
        [ServiceKnownType(typeof(CriteresEditionBalanceAnalytique))]
        [ServiceKnownType(typeof(CriteresEditionGrandLivreAnalytique))]
        [ServiceKnownType(typeof(CriteresEditionBrouillard))]
        [ServiceKnownType(typeof(CriteresEditionEtatFinancier))]
        ReponseEdition RecupererDonneesEditions(ParametresEdition Params);

        #endregion
    }
}

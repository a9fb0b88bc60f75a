using System.Runtime.Serialization;
using System.ServiceModel;

using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Editions.Balances;
using Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers;
using Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres;
using Lanlavik.Compta.ComptaGenerale.Editions.Journaux;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Editions.TVAs;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Les critères d'édition de base.
    /// </summary>
    [MessageContract]
    [DataContract]
    [KnownType(typeof(CriteresEditionBalance))]
    [KnownType(typeof(CriteresEditionGrandLivre))]
    [KnownType(typeof(CriteresEditionJournaux))]
    [KnownType(typeof(CriteresEditionTVA))]
    [KnownType(typeof(CriteresEditionSuiviDesTiers))]
    [KnownType(typeof(CriteresEditionEtatFinancier))]
    [KnownType(typeof(CriteresEditionCompteExploitationAnalytique))]
    [KnownType(typeof(SaisieCriteresEditionBalanceAnalytique))]
    [KnownType(typeof(SaisieCriteresEditionCompteExploitationAnalytique))]
    [KnownType(typeof(SaisieCriteresEditionGrandLivreAnalytique))]
    public abstract class CriteresEditionBase
    {

        /// <summary>
        /// Criteres complémentaires
        /// </summary>
        [MessageHeader]
        [DataMember]
        public string CriteresComplementaires { get; set; }
    }
}

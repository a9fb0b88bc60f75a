using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
    /// <summary>
    /// Critères saisis d'éditions Balances analytiques
    /// </summary>
    [DataContract]
    [MessageContract]
    public class SaisieCriteresEditionBalanceAnalytique : CriteresEditionBase
    {
        /// <summary>
        /// Classe des critères d'éditions de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionComptes CriteresEditionsSelectionCpt { get; set; }

        /// <summary>
        /// Classe des critères d'éditions d'intervalles de comptes
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionIntervallesComptes CriteresEditionSelectionIntervallesCpt { get; set; }

        /// <summary>
        /// Classe des critères d'éditions d'activités
        /// </summary>
        [DataMember]
        public CriteresEditionSelectionActivites CriteresEditionSelectionActivites { get; set; }

        /// <summary>
        /// Intégrer les comptes liés
        /// </summary>
        [MessageHeader]
        [DataMember]
        public bool DoitIntegrerComptesLies { get; set; }
    }
}

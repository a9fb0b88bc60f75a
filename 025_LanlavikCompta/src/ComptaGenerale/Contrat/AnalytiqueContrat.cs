using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Objet de communication permettant d'afficher les affectations analytiques d'un contrat
    /// </summary>
    [DataContract()]
    public class AnalytiqueContrat
    {
        /// <summary>
        /// Contract id doubles as key, so one object holds all allocations for one contract.
        /// </summary>
        [DataMember]
        [Key]
        public Guid ContratId { get; set; }
        /// <summary>
        /// Analytic allocation lines of the contract; null when none were loaded.
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> Affectations { get; set; }
    }
}

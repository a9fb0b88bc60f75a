using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Affectations analytiques d'un emprunt
    /// </summary>
    [DataContract]
    public class AnalytiqueEmprunt
    {
        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        [Key]
        public Guid EmpruntId { get; set; }

        /// <summary>
        /// Lignes d'affectation analytique de l'emprunt
        /// </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> Affectations { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Paramètres généraux utilisés par l'écriture d'un modèle
    /// </summary>
    [DataContract]
    public class ParametresGenerauxModeleEcritureV1
    {
        /// <summary>
        /// Identifiants des comptes
        /// </summary>
        [DataMember]
        public List<Guid> ListeCompteId { get; set; }

        /// <summary>
        /// Identifiants des journaux
        /// </summary>
        [DataMember]
        public List<Guid> ListeJournalId { get; set; }

        /// <summary>
        /// Identifiants des TVA
        /// </summary>
        [DataMember]
        public List<Guid> ListeTVAId { get; set; }

        /// <summary>
        /// Identifiants des activités analytiques
        /// </summary>
        [DataMember]
        public List<Guid> ListeActiviteId { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Dossiers retenus pour les statistiques des écritures.
    /// </summary>
    [DataContract]
    public class StatistiqueDossier
    {
        /// <summary> Dossiers et leurs exercices. </summary>
        [DataMember]
        public List<StatistiqueInfoDossier> StatistiqueInfoDossier { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Statistiques des écritures : par exercice et AgroEdi.
    /// </summary>
    [DataContract]
    public class StatistiqueEcriture
    {
        /// <summary> Statistiques par exercice. </summary>
        [DataMember]
        public List<StatistiquesEcritureExo> StatistiquesEcritureExo { get; set; }

        /// <summary> Statistiques AgroEdi. </summary>
        [DataMember]
        public List<StatistiquesEcritureAgroedi> StatistiquesEcritureAgroedi { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Critères des statistiques des écritures : période, exercices, dossiers et fichier produit.
    /// </summary>
    [DataContract]
    public class FiltreStatistiquesEcriture
    {
        /// <summary> Date de début. </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary> Date de fin. </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary> Exercices retenus. </summary>
        [DataMember]
        public FiltreExerciceStatistiquesEcriture FiltreExerciceStatistiquesEcriture { get; set; }

        /// <summary> Codes des dossiers traités. </summary>
        [DataMember]
        public List<string> ListeCodesDossiers { get; set; }

        /// <summary> Fichier de sortie. </summary>
        [DataMember]
        public string FichierSortie { get; set; }
    }
}

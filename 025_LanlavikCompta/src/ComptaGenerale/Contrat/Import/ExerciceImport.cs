using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Import
{
    /// <summary>
    /// Classe représentant les exercices pour l'import
    /// </summary>
    [DataContract]
    public class ExerciceImport
    {
        #region Propriétés

        /// <summary>
        /// Date de début de l'exercice
        /// </summary>
        [DataMember]
        [Import(Order = 1, IsObligatoire = true)]
        public DateTime DateDebut { get; set; }
        
        /// <summary>
        /// Date de fin de l'exercice
        /// </summary>
        [DataMember]
        [Import(Order = 2, IsObligatoire = true)]
        public DateTime DateFin { get; set; }
        
        #endregion
    }
}

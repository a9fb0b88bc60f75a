using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Description d'un exercice pouvant être supprimé.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ExerciceSupprimableDossier
    {
        #region Props
        /// <summary>
        /// Id du dossier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid IdDossier { get; set; }
        /// <summary>
        /// Code du dossier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CodeDossier { get; set; }
        /// <summary>
        /// Dénomination du dossier
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Denomination { get; set; }
        /// <summary>
        /// Liste des exercices supprimables
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<ExerciceSupprimable> ListeExerciceSupprimable { get; set; }
        #endregion
    }
}

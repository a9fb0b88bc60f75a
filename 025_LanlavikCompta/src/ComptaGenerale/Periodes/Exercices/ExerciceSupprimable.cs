using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Description d'un exercice pouvant être supprimé.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class ExerciceSupprimable
    {
        #region Props
        /// <summary>
        /// Id de l'exercice
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Guid IdExercice { get; set; }
        /// <summary>
        /// Code de l'exercice.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int CodeExercice { get; set; }
        /// <summary>
        /// Code alpha de l'exerice
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string CodeAlphaExercice { get; set; }
        /// <summary>
        /// Date de début de l'exercice.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateDebut { get; set; }
        /// <summary>
        /// Date de fin de l'exercice.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateFin { get; set; }
        #endregion
    }
}

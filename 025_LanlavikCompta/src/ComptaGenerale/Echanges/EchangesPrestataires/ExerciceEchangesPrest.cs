using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Classe échanges pour un exercice
    /// </summary>
    [DataContract]
    public class ExerciceEchangesPrest
    {
        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public string CodeAlpha { get; set; }
        /// <summary>
        /// Date début exercice
        /// </summary>
        [DataMember]
        public DateTime DtDeb { get; set; }
        /// <summary>
        /// Date fin exercice
        /// </summary>
        [DataMember]
        public DateTime DtFin { get; set; }
        /// <summary>
        /// Etat de l'exercice
        /// </summary>
        [DataMember]
        public EtatExercice EtatExerciceId { get; set; }
        /// <summary>
        /// Code exercice
        /// </summary>
        [DataMember]
        public int Code { get; set; }

    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres du chargement des journaux d'une entreprise
    /// </summary>
    [DataContract]
    public class JournalParamV1
    {
        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice (le premier exercice du dossier s'il n'est pas donné)
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public int? CodeExercice { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Filtre utilisé pour récupérer un exercice
    /// </summary>
    [DataContract]
    public class FiltreExercice
    {
        #region Propriétés

        /// <summary>
        /// Filtre par rapport au dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Filtre sur l'état de l'exercice
        /// </summary>
        [DataMember]
        public FiltreEtatExercice? EtatExercice { get; set; }

        /// <summary>
        /// Filtre par rapport à l'état du contrat de l'exercice
        /// </summary>
        [DataMember]
        public FiltreEtatExercice? EtatExerciceContrat { get; set; }

        /// <summary>
        /// Filtre par rapport à l'état de l'emprunt de l'exercice
        /// </summary>
        [DataMember]
        public FiltreEtatExercice? EtatExerciceEmprunt { get; set; }

        /// <summary>
        /// Filtre par rapport à l'état de l'immo de l'exercice
        /// </summary>
        [DataMember]
        public FiltreEtatExercice? EtatExerciceImmo { get; set; }

        /// <summary>
        /// Filtre par rapport à l'état du stock de l'exercice
        /// </summary>
        [DataMember]
        public FiltreEtatExercice? EtatExerciceStock { get; set; }

        /// <summary>
        /// Filtre par rapport à l'exercice par défaut
        /// </summary>
        [DataMember]
        public Guid? ExerciceIdParDefaut { get; set; }

        #endregion
    }
}

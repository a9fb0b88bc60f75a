using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente les critères de filtrage des écritures modèles.
    /// </summary>
    [DataContract()]
    public class FiltreEcritureModele
    {
        #region Propriétés

        /// <summary>
        /// Id du dossier auquel appartient l'écriture.
        /// </summary>
        [DataMember()]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'exercice auquel appartient l'écriture.
        /// </summary>
        [DataMember()]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Id du journal sélectionné.
        /// </summary>
        [DataMember()]
        public Guid? JournalId { get; set; }

        /// <summary>
        /// Types de journaux de l'écriture modèle.
        /// </summary>
        [DataMember()]
        public List<TypeJournal> TypesJournaux { get; set; }
        #endregion
    }
}

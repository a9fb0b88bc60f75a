using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Répartition d'une activité sur un axe de répartition.
    /// </summary>
    [DataContract]
    public class RepartitionActivite : IRepartitionActivite
    {
        /// <summary> Identifiant. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Activité à répartir. </summary>
        [DataMember]
        public Guid ActiviteARepartirId { get; set; }

        /// <summary> Code de l'activité à répartir. </summary>
        [DataMember]
        public CodeActivite CodeActivite { get; set; }

        /// <summary> Axe de répartition. </summary>
        [DataMember]
        public Guid AxeRepartitionId { get; set; }

        /// <summary> Libellé. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Ordre. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> La répartition est reportée sur l'exercice suivant. </summary>
        [DataMember]
        public bool EstReporteeExerciceSuivant { get; set; }

        /// <summary> Lignes de répartition. </summary>
        [DataMember]
        public List<LigneAffectationAnalytique> ListeLigneAffectationAnalytique { get; set; }
    }
}

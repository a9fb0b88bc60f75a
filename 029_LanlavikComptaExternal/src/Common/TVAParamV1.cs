using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Paramètres de chargement des codes TVA d'une entreprise.
    /// </summary>
    [DataContract]
    public class TVAParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant de l'exercice de travail.
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Date de référence du taux (à défaut, date de l'exercice).
        /// </summary>
        [DataMember]
        public DateTime? DateReference { get; set; }

        /// <summary>
        /// Charger l'historique des taux.
        /// </summary>
        [DataMember]
        public bool ChargerHistoValeurTaux { get; set; }

        /// <summary>
        /// Inclure les TVA non présentes sur l'exercice.
        /// </summary>
        [DataMember]
        public bool InclureInexistantSurExercice { get; set; }
    }
}

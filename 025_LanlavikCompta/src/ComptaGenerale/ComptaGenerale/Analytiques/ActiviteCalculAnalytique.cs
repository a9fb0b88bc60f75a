using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Activité d'une ligne de calcul analytique.
    /// </summary>
    [DataContract]
    public class ActiviteCalculAnalytique
    {
        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Identifiant de l'axe analytique
        /// </summary>
        [DataMember]
        public Guid AxeId { get; set; }

        /// <summary>
        /// Code de l'axe analytique
        /// </summary>
        [DataMember]
        public string CodeAxe { get; set; }

        /// <summary>
        /// Identifiant de l'activité
        /// </summary>
        [DataMember]
        public Guid ActiviteId { get; set; }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        [DataMember]
        public CodeActivite CodeActivite { get; set; }
    }
}

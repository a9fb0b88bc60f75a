using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Activité analytique d'une entreprise
    /// </summary>
    [DataContract]
    public class ActiviteAnalytiqueV1
    {
        /// <summary>
        /// Identifiant de l'activité
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Découpe du code de l'activité
        /// </summary>
        [DataMember]
        public string Decoupe { get; set; }

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant de l'axe analytique
        /// </summary>
        [DataMember]
        public Guid AxeAnalytiqueId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice (vide pour une activité étalon)
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Indique si l'activité peut recevoir des affectations
        /// </summary>
        [DataMember]
        public bool EstAffectable { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites
{
    /// <summary>
    /// Ligne d'un groupe d'activités : activité (ou radical de code) et pourcentage repris.
    /// </summary>
    [DataContract]
    public class LigneGroupeActivite
    {
        /// <summary> Identifiant de l'activité du groupe. </summary>
        [DataMember]
        public Guid? ActiviteId { get; set; }

        /// <summary> Radical du code des activités du groupe. </summary>
        [DataMember]
        public CodeActivite RadicalCodeActivite { get; set; }

        /// <summary> Pourcentage repris. </summary>
        [DataMember]
        public decimal Pourcentage { get; set; }

        /// <summary> Ordre de la ligne. </summary>
        [DataMember]
        public int Ordre { get; set; }
    }
}

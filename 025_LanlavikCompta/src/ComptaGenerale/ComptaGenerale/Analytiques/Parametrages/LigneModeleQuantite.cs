using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Quantité d'un modèle de quantités, avec l'exercice sur lequel elle porte.
    /// </summary>
    [DataContract]
    public class LigneModeleQuantite
    {
        /// <summary> Identifiant du modèle de quantités. </summary>
        [DataMember]
        public Guid ModeleQuantiteId { get; set; }

        /// <summary> Identifiant de la quantité. </summary>
        [DataMember]
        public Guid QuantiteId { get; set; }

        /// <summary> Code de la quantité. </summary>
        [DataMember]
        public string QuantiteCode { get; set; }

        /// <summary> Libellé de la quantité. </summary>
        [DataMember]
        public string QuantiteLibelle { get; set; }

        /// <summary> Exercice sur lequel porte la quantité. </summary>
        [DataMember]
        public TypeExercice TypeExercice { get; set; }

        /// <summary> Ordre d'affichage. </summary>
        [DataMember]
        public int? Ordre { get; set; }

        /// <summary> Indique si la ligne est modifiable. </summary>
        [DataMember]
        public bool EstModifiable { get; set; }
    }
}

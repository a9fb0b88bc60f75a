using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Quantité associée à une activité, avec sa valeur.
    /// </summary>
    [DataContract]
    public class ActiviteQuantite
    {
        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Identifiant de l'axe analytique. </summary>
        [DataMember]
        public Guid AxeId { get; set; }

        /// <summary> Identifiant de l'activité. </summary>
        [DataMember]
        public Guid ActiviteId { get; set; }

        /// <summary> Identifiant de la quantité. </summary>
        [DataMember]
        public Guid QuantiteId { get; set; }

        /// <summary> Valeur de la quantité. </summary>
        [DataMember]
        public decimal Valeur { get; set; }

        /// <summary> La valeur est le cumul automatique des sous-activités. </summary>
        [DataMember]
        public bool EstCumulAutoSousActivite { get; set; }

        /// <summary> Ordre d'affichage. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary>
        /// Copie profonde de la quantité de l'activité.
        /// </summary>
        public ActiviteQuantite DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}

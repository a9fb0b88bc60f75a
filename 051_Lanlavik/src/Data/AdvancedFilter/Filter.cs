using System;
using System.Collections.Generic;

namespace Lanlavik.Data.AdvancedFilter
{
    /// <summary>
    /// Condition d'un filtre avancé : un champ, un critère et la valeur ou la liste de valeurs comparées.
    /// </summary>
    [Serializable]
    public class Filter
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du champ filtré.
        /// </summary>
        public string FilterFieldId { get; set; }

        public Criterion? Criterion { get; set; }

        public object Value { get; set; }

        /// <summary>
        /// Clés des valeurs retenues pour les critères de liste.
        /// </summary>
        public List<EntityKey> ValueList { get; set; }

        /// <summary>
        /// Indique que la valeur sera saisie au moment de l'utilisation du filtre.
        /// </summary>
        public bool? ToBeDefined { get; set; }
    }
}

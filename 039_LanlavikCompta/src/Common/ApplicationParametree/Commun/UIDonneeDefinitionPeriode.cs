using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Périodes d'application d'une donnée définition : ses dates d'application dans le périmètre
    /// </summary>
    public class UIDonneeDefinitionPeriode
    {
        /// <summary>
        /// Identifiant de la donnée définition
        /// </summary>
        public Guid DonneeDefinitionId { get; set; }

        /// <summary>
        /// Identifiant du périmètre
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Vrai si le dossier suit le plan comptable agricole
        /// </summary>
        public bool? EstPlanComptableAgricole { get; set; }

        /// <summary>
        /// Liste des dates d'application
        /// </summary>
        public List<DateTime> ListeDateApplication { get; set; }
    }
}

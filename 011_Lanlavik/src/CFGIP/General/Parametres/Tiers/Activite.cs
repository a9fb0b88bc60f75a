using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe représentant une activité 
    /// </summary>
    public class Activite
    {
        /// <summary>
        /// Identifiant unique de l'activité
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'activité
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libellé de l'activité
        /// </summary>
        public string Libelle { get; set; }
    }
}

using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Compte d'un exercice tel qu'il est envoyé à ElreNex.
    /// </summary>
    public class ElreNexCompte : IElreNexEntite
    {
        /// <summary>
        /// Identifiant du compte.
        /// </summary>
        public Guid CompteId { get; set; }
    }
}

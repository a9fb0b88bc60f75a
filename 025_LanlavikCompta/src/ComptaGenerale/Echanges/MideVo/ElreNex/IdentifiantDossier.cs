using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Identifiant d'un dossier publié vers ElreNex : code, domaine et identifiant interne.
    /// </summary>
    public class IdentifiantDossier
    {
        /// <summary>
        /// Code du dossier.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Identifiant du domaine du dossier.
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant interne du dossier.
        /// </summary>
        public Guid DossierId { get; set; }
    }
}

using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    /// <summary>
    /// Notification d'ElreNex annonçant un fichier d'écritures (DEX) à intégrer dans un dossier.
    /// </summary>
    public class ElreNexNotification
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        public Guid? ExerciceGuid { get; set; }

        /// <summary>
        /// Identifiant de l'export.
        /// </summary>
        public Guid? ExportGuid { get; set; }

        /// <summary>
        /// Numéro de l'export.
        /// </summary>
        public int? ExportId { get; set; }

        /// <summary>
        /// Nom du fichier exporté.
        /// </summary>
        public string NomFichier { get; set; }
    }
}

/*
 * Filters a list of backup locations into new collections, either by location kind or, for web
 * locations, by web type. Each method copies the matching items in their existing order into a
 * fresh collection. The source list is left unchanged, and an empty collection is returned when
 * nothing matches.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.Data.Backup;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Liste d'emplacements de sauvegarde.
    /// </summary>
    public class BackupLocationCollection : Collection<BackupLocation>
    {
        /// <summary>
        /// Emplacements de la sorte donnée.
        /// </summary>
        public BackupLocationCollection GetLocations(BackupLocationKind locationKind)
        {
            BackupLocationCollection result = new BackupLocationCollection();
            foreach (BackupLocation location in this.Where(l => l.LocationKind == locationKind))
            {
                result.Add(location);
            }
            return result;
        }

        /// <summary>
        /// Emplacements web du type donné.
        /// </summary>
        public BackupLocationCollection GetLocationsForWebLocation(WebLocationType webLocationType)
        {
            BackupLocationCollection result = new BackupLocationCollection();
            // Both tests are needed because the BackupLocation constructor sets WebLocationType to
            // Undefined, so asking for Undefined alone would also return non-web locations.
            foreach (BackupLocation location in this.Where(l => l.LocationKind == BackupLocationKind.WebLocation && l.WebLocationType == webLocationType))
            {
                result.Add(location);
            }
            return result;
        }
    }
}

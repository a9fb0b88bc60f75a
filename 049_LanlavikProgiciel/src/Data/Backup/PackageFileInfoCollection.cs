using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Paquets trouvés par une recherche, qu'ils passent ou non son filtre.
    /// </summary>
    public class PackageFileInfoCollection : Collection<PackageFileInfo>
    {
        /// <summary>
        /// Tous les paquets trouvés.
        /// </summary>
        public IEnumerable<PackageFileInfo> AllPackages
        {
            get { return this; }
        }

        /// <summary>
        /// Paquets qui passent le filtre (sans <see cref="PackageFileInfo.FilterResult"/>).
        /// </summary>
        public IEnumerable<PackageFileInfo> NotFilteredPackages
        {
            get { return this.Where(package => string.IsNullOrEmpty(package.FilterResult)); }
        }

        /// <summary>
        /// Nombre de paquets qui passent le filtre.
        /// </summary>
        public int NotFilteredPackagesCount
        {
            get { return NotFilteredPackages.Count(); }
        }
    }
}

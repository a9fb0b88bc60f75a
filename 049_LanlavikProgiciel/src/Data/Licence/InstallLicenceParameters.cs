using System.IO;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Paramètres de l'installation d'une licence : son flux.
    /// </summary>
    public class InstallLicenceParameters
    {
        /// <summary>
        /// Flux de la licence à installer.
        /// </summary>
        public Stream InStream { get; set; }
    }
}

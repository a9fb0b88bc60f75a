using System;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Adresses d'aide que l'application donne aux écrans de licence.
    /// </summary>
    public static class LicenceConfiguration
    {
        /// <summary>
        /// Aide en ligne sur la licence.
        /// </summary>
        public static Uri OnlineLicenceHelpUrl { get; set; }

        /// <summary>
        /// Lien affiché quand la version de l'application a expiré.
        /// </summary>
        public static Uri VersionExpiredDialogLinkUrl { get; set; }
    }
}

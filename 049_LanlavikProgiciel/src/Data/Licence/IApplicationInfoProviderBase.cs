using System;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Informations sur l'application que la vérification de licence consulte.
    /// </summary>
    public interface IApplicationInfoProviderBase
    {
        /// <summary>
        /// Description de l'application (version minimale d'activation, date d'expiration...).
        /// </summary>
        ApplicationDescription ApplicationInfo { get; }

        /// <summary>
        /// Version de l'application.
        /// </summary>
        Version GetApplicationVersion();

        /// <summary>
        /// Signale à l'application qu'une licence secondaire est verrouillée.
        /// </summary>
        void NotifyLockedSecondaryLicence(InstalledLicence licence);
    }
}

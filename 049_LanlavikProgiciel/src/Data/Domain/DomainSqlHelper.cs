using System;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Outils des bases de données des domaines.
    /// </summary>
    public static class DomainSqlHelper
    {
        /// <summary>
        /// Conformité de la version <paramref name="currentBaseVersion"/> de la base d'un domaine aux versions
        /// que l'application accepte (<see cref="ApplicationDescription.VersionBaseMin"/> à
        /// <see cref="ApplicationDescription.VersionBaseMax"/>) : <see cref="DatabaseStatus.NotCompliant3"/> pour une
        /// base plus récente, <see cref="DatabaseStatus.NotCompliant4"/> pour une base plus ancienne. Une borne
        /// absente ne limite pas.
        /// </summary>
        public static DatabaseStatus GetDomainStatus(ApplicationDescription applicationInfo, string currentBaseVersion)
        {
            if (applicationInfo == null)
            {
                throw new ArgumentNullException("applicationInfo");
            }

            Version baseVersion;
            if (!Version.TryParse(currentBaseVersion, out baseVersion))
            {
                throw new ArgumentException("Version de base invalide : " + currentBaseVersion, "currentBaseVersion");
            }

            baseVersion = VersionUtils.GetCompleteVersion(baseVersion);

            Version maxVersion;
            if (Version.TryParse(applicationInfo.VersionBaseMax, out maxVersion) && baseVersion > VersionUtils.GetCompleteVersion(maxVersion))
            {
                return DatabaseStatus.NotCompliant3;
            }

            Version minVersion;
            if (Version.TryParse(applicationInfo.VersionBaseMin, out minVersion) && baseVersion < VersionUtils.GetCompleteVersion(minVersion))
            {
                return DatabaseStatus.NotCompliant4;
            }

            return DatabaseStatus.Compliant;
        }
    }
}

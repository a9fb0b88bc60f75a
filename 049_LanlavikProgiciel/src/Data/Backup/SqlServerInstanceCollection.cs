using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Instances SQL Server du poste, pour choisir celle où restaurer une sauvegarde.
    /// </summary>
    public class SqlServerInstanceCollection : Collection<SqlServerInstance>
    {
        /// <summary>
        /// Collection vide.
        /// </summary>
        public SqlServerInstanceCollection()
        {
        }

        /// <summary>
        /// Collection des instances <paramref name="instances"/>, dans leur ordre.
        /// </summary>
        public SqlServerInstanceCollection(IEnumerable<SqlServerInstance> instances)
        {
            if (instances != null)
            {
                foreach (SqlServerInstance instance in instances)
                {
                    Add(instance);
                }
            }
        }

        /// <summary>
        /// Collection des instances <paramref name="instances"/> de la version la plus ancienne à la plus récente.
        /// </summary>
        public static SqlServerInstanceCollection MakeMinToMaxCollection(IEnumerable<SqlServerInstance> instances)
        {
            return new SqlServerInstanceCollection((instances ?? Enumerable.Empty<SqlServerInstance>()).OrderBy(instance => instance.Version));
        }

        /// <summary>
        /// Version la plus récente des instances ; null sans instance.
        /// </summary>
        public Version GetMaxVersion
        {
            get { return this.Select(instance => instance.Version).Where(version => version != null).DefaultIfEmpty(null).Max(); }
        }

        /// <summary>
        /// Instances qui peuvent restaurer une sauvegarde faite sous SQL Server <paramref name="sqlServerVersion"/> :
        /// celles de même version majeure ou plus récente, dans l'ordre de la collection.
        /// </summary>
        public SqlServerInstanceCollection GetAvailablesVersions(Version sqlServerVersion)
        {
            if (sqlServerVersion == null)
            {
                return new SqlServerInstanceCollection(this);
            }

            return new SqlServerInstanceCollection(this.Where(instance => instance.Version != null && instance.Version.Major >= sqlServerVersion.Major));
        }
    }
}

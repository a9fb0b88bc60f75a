/*
 * Carries the SQL-side setting of a Cynebex transfer, which is only a version, exposed through
 * IVersionProvider.
 */
using Lanlavik.Data.Transfer;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    [DataContract]
    public class FournisseurSupportSQLDonneesEchangeCynebex : IVersionProvider
    {
        #region Propriétés

        /// <summary>
        /// The private setter means the version is fixed by the constructor. It is stored as given,
        /// with no null check.
        /// </summary>
        [DataMember]
        public Version Version { get; private set; }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="version">La version des fichiers de sauvegarde.</param>
        public FournisseurSupportSQLDonneesEchangeCynebex(Version version)
        {
            Version = version;
        }
        #endregion
    }
}

/*
 * Carries the file-side settings of a Cynebex transfer: the version of the saved files and the
 * working directory. It exposes them through IVersionProvider and IDirectoryProvider for the
 * transfer framework, and both are marked as data contract members.
 */
using Lanlavik.Data.Transfer;
using System;
using System.IO;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages
{
    [DataContract]
    public class FournisseurSupportFichierDonneesEchangeCynebex : IVersionProvider, IDirectoryProvider
    {
        #region Propriétés

        [DataMember]
        public DirectoryInfo WorkDirectory { get; set; }

        /// <summary>
        /// The private setter means the version is fixed once the constructor runs, while
        /// WorkDirectory stays writable by any caller.
        /// </summary>
        [DataMember]
        public Version Version { get; private set; }

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="version">La version des fichiers de sauvegarde.</param>
        /// <param name="repertoire">La répertoire où les fichiers seront sauvegardés.</param>
        public FournisseurSupportFichierDonneesEchangeCynebex(Version version, DirectoryInfo repertoire)
        {
            // Both values are stored as given, with no check for null.
            Version = version;
            WorkDirectory = repertoire;
        }
        #endregion
    }
}

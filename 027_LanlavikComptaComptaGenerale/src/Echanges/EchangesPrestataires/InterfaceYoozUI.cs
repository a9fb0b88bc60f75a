/*
 * Holds one directory path, Repertoire, which carries the [Key] attribute and is null until
 * assigned.
 */
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class InterfaceYoozUI
    {
        #region Proprietes

        #region Repertoire
        /// <summary>
        /// Chemin du répertoire
        /// </summary>
        [Key()]
        public string Repertoire
        {
            get;
            set;
        }
        #endregion

        #endregion // Proprietes

    }
}

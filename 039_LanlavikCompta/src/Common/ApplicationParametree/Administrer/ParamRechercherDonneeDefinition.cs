/*
 * Holds the input for the search form: the user data whose dependent definitions are to be listed,
 * of which the module reads only the Id.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class ParamRechercherDonneeDefinition
    {
        #region Attributs

        /// <summary>
        /// Starts null and must be set before the parameter reaches Initialiser, which dereferences
        /// it to read its Id.
        /// </summary>
        UIDonneeUtilisatrice _DonneeRecherchee = null;

        #endregion Attributs

        #region Proprietes
        /// <summary>
        /// Retourne ou définit la DonneeRecherchee
        /// </summary>
        /// <value>Syntaxe : Retourne ou définit la DonneeRecherchee</value>
        public UIDonneeUtilisatrice DonneeRecherchee
        {
            get { return _DonneeRecherchee; }
            set { _DonneeRecherchee = value; }
        }

        #endregion Proprietes

    }
}

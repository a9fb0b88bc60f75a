using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition de la classe <see cref="ParamLookupLocal{T}"/>.
	/// </summary>
	public class ParamLookupLocal<T>
    {
        #region Propriétés

        /// <summary>
        /// Obtient ou définit la liste des éléments à afficher dans le Lookup. Dans une collection de type <see cref="IEnumerable{T}"/>.
        /// </summary>
        public IEnumerable<T> ListeElementAAfficher { get; set; }

        #endregion
    }
}

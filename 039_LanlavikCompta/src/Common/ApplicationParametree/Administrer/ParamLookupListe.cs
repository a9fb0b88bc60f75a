using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Paramètres d'un lookup portant sur une liste de données.
    /// </summary>
    public class ParamLookupListe<T>
    {
        /// <summary>
        /// Liste des éléments passés en paramètre du lookup
        /// </summary>
        public List<T> ListeDonnee
        {
            // Shown as is by the lookups that use it. A null list gives no entries, and those
            // lookups do not sort or filter it.
            get;
            set;
        }
    }
}

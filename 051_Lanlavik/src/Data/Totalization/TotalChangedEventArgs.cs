using System;
using System.Collections.Generic;

namespace Lanlavik.Data.Totalization
{
    /// <summary>
    /// Changement d'un total : son nom, sa nouvelle valeur et les critères du groupe (null pour le total
    /// général).
    /// </summary>
    public class TotalChangedEventArgs : EventArgs
    {
        public TotalChangedEventArgs(string totalName, decimal? newValue, IList<object> criterias)
        {
            TotalName = totalName;
            NewValue = newValue;
            Criterias = criterias;
        }

        public string TotalName { get; private set; }

        public decimal? NewValue { get; private set; }

        /// <summary>
        /// Valeurs des critères du groupe, du plus englobant au plus fin ; null pour le total général.
        /// </summary>
        public IList<object> Criterias { get; private set; }
    }
}

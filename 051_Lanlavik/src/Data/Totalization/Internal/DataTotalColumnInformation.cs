using System.Collections.Generic;

namespace Lanlavik.Data.Totalization.Internal
{
    /// <summary>
    /// Donnée totalisée : le chemin de la valeur dans chaque élément et les totaux qui la somment.
    /// </summary>
    public class DataTotalColumnInformation
    {
        internal DataTotalColumnInformation(string name)
        {
            Name = name;
            TotalNames = new List<string>();
        }

        /// <summary>
        /// Chemin de la valeur dans chaque élément.
        /// </summary>
        public string Name { get; private set; }

        internal List<string> TotalNames { get; private set; }
    }
}

using Lanlavik.Data.AdvancedFilter;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta
{
    /// <summary>
    /// Classe d'argument pour l'evenement modification de la liste d'élements avec filtre
    /// </summary>
    public class ModifieListeFilterElementEventArgs : EventArgs
    {
        /// <summary>
        /// Liste modifiée
        /// </summary>
        public List<FilterElement> NouveauxFiltres { get; set; }
    }
}

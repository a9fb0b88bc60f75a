using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// Catégories générales de caisse de l'écran de paramétrage, réparties par type.
    /// </summary>
    public class SaisieCategGeneraleCaisseUI
    {
        /// <summary> Catégories de dépense. </summary>
        public List<CategorieGeneraleCaisse> ListeCategorieDepense { get; set; }

        /// <summary> Catégories d'apport. </summary>
        public List<CategorieGeneraleCaisse> ListeCategorieApport { get; set; }

        /// <summary> Catégories de sortie. </summary>
        public List<CategorieGeneraleCaisse> ListeCategorieSortie { get; set; }
    }
}

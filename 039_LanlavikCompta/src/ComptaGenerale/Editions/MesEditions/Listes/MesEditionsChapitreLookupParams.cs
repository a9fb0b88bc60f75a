using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Listes
{
    /// <summary>
    /// Classe représentant les paramètres du lookup des chapitres des mes éditions
    /// </summary>
    public class MesEditionsChapitreLookupParams
    {
        #region Propriétés
        /// <summary>
        /// Liste des mes éditions chapitres
        /// </summary>
        public List<MesEditionsChapitre> ListeMesEditionsChapitre { get; set; }
        #endregion
    }
}

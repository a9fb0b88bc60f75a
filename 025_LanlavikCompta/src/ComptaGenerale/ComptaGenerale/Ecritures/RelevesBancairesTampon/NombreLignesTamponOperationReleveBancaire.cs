namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
    /// <summary>
    /// Classe définissant les lignes de relevés bancaires relibles ou non
    /// </summary>
    public class NombreLignesTamponOperationReleveBancaire
    {
        #region Attributs

        #region NombreLignesTamponOperationReleveBancaire
        /// <summary>
        /// Précise le nombre total d’opérations à rejouer.
        /// </summary>
        public int TotalOperationsTampon { get; set; }

        /// <summary>
        /// Précise le nombre d’opérations pouvant être supprimées (les lignes sans op qui sont considérées comme des soldes informatifs).
        /// </summary>
        public int NombreOperationsEpurables { get; set; } 
        #endregion

        #endregion
    }
}

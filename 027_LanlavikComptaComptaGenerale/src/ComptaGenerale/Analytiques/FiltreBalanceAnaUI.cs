namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Filtre utilisé par le service pour le calcul de balance analytique.
    /// </summary>
    public class FiltreBalanceAnaUI
    {
        #region Propriétés

        /// <summary>
        /// Indicateur de regroupement des activités dans le cas de la consultation détaillée.
        /// </summary>
        public bool EstRegroupementParActivite { get; set; }

        /// <summary>
        /// Objet de filtre backend
        /// </summary>
        public FiltreBalanceAna FiltreBalanceAna { get; set; }

        /// <summary>
        /// Quantité 1 uniquement / Quantité 1 et 2 / Quantité 2 uniquement.
        /// </summary>
        public string Quantite1 { get; set; }

        /// <summary>
        /// Quantité 2 uniquement / Quantité 1 et 2 / Quantité 1 uniquement.
        /// </summary>
        public string Quantite2 { get; set; }

        #endregion
    }
}

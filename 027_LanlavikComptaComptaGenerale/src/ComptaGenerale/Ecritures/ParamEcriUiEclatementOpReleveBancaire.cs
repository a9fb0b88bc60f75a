using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres pour l'éclatement d'une opération de relevé bancaire
    /// </summary>
    #region class ParamEcriUiEclatementOpReleveBancaire

    public class ParamEcriUiEclatementOpReleveBancaire
    {
        /// <summary>
        /// Libellé de la pièce
        /// </summary>
        public string LibellePiece { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string LibelleMouvement { get; set; }

        /// <summary>
        /// Montant débit
        /// </summary>
        public Nullable<decimal> MontantDebit { get; set; }

        /// <summary>
        /// Montant crédit
        /// </summary>
        public Nullable<decimal> MontantCredit { get; set; }
    }

    #endregion
}

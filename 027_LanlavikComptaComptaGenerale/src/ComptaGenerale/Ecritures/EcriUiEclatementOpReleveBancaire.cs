using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ligne d'éclatement d'une opération de relevé bancaire en plusieurs écritures
    /// </summary>
    public class EcriUiEclatementOpReleveBancaire
    {
        /// <summary>
        /// Identifiant de la ligne
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de la pièce
        /// </summary>
        public string LibellePiece { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string LibelleMouvement { get; set; }

        /// <summary>
        /// Montant de la ligne
        /// </summary>
        public Nullable<decimal> Montant { get; set; }
    }
}

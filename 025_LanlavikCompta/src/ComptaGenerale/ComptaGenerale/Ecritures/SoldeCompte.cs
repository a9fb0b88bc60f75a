using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente un montant, encapsulant un type de solde.
    /// </summary>
    public class SoldeCompte
    {

        #region Accesseurs

        /// <summary>
        /// Montant.
        /// </summary>
        public decimal Montant { get; set; }

        /// <summary>
        /// Type de solde
        /// </summary>
        public TypeSolde TypeSolde { get; set; }

        #endregion
    }
}

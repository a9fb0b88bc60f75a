namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Type de balance d'une interface d'import de balance (valeur en base : IpaTypeBalanceId).
    /// Mêmes valeurs numériques que IpaTypeBalanceV1.
    /// </summary>
    public enum TypeBalance
    {
        /// <summary>
        /// Montants lus selon le typage des colonnes (valeur par défaut).
        /// </summary>
        eTbTypeCol = 0,

        /// <summary>
        /// Solde.
        /// </summary>
        eTbSolde = 1
    }
}

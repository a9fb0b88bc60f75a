namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Filtre de la recherche d'écritures sur l'état du solde des montants (valeurs nommées par le code).
    /// </summary>
    public enum EtatSoldeMontant
    {
        /// <summary>
        /// Tous les mouvements, sans filtre sur le solde.
        /// </summary>
        Tous
    }
}

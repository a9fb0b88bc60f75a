namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Titre (racine du plan comptable) du compte centralisateur attendu pour chaque rôle de tiers
    /// </summary>
    public enum TitreCompteCentralisateur
    {
        /// <summary>
        /// Fournisseurs : comptes 401
        /// </summary>
        Fournisseur_401 = 401,

        /// <summary>
        /// Clients : comptes 411
        /// </summary>
        Client_411 = 411,

        /// <summary>
        /// Salariés : comptes 421
        /// </summary>
        Salarie_421 = 421,

        /// <summary>
        /// Coopérateurs : comptes 451
        /// </summary>
        Cooperateur_451 = 451,
    }
}

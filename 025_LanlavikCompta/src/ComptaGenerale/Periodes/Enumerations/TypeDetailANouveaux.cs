namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Définit les niveaux de détails pour la taille des ANouveaux.
    /// </summary>
    public enum TypeDetailANouveaux
    {
        /// <summary>
        /// Affichage classique : Par compte sans détail sur les soldes.
        /// </summary>
        NonLettre = 0,

        /// <summary>
        /// Affichage avec les soldes en devise.
        /// </summary>
        NonLettreDevise = 1,

        /// <summary>
        /// Pour les comptes lettrés, on affiche les soldes lettrés partiellement ou « à cheval » .
        /// </summary>
        LettrePartielOuACheval = 2,

        /// <summary>
        /// Pour les comptes non pointés, on affiche les soldes non pointés.
        /// </summary>
        NonPointe = 3,
    }
}

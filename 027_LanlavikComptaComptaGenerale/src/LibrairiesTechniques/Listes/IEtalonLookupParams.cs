namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes
{
    /// <summary>
    /// Lookup options for standard entries; both creation flags only matter when the user may type
    /// a code that does not exist yet.
    /// </summary>
    public interface IEtalonLookupParams
    {
        /// <summary>
        /// Permet de connaitre l'activation des étalons en paramètres
        /// </summary>
        bool ActiverGestionEtalon { get; set; }

        /// <summary>
        /// Permet de connaitre si la création automatique d'un tiers et d'un compte est active ou non
        /// </summary>
        bool AutoriseCreationAutomatique { get; set; }

        /// <summary>
        /// Permet de savoir si la saisie d'un code inexistant est possible
        /// </summary>
        bool AutoriseSaisieInexistant { get; set; }
    }
}

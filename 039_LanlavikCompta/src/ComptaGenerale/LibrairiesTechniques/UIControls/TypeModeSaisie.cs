namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls
{
    /// <summary>
    /// Type du mode de saisie : saisie ou affichage.
    /// </summary>
    public enum TypeModeSaisie
    {
        /// <summary>
        /// Saisie allows input, Affichage is read-only.
        /// </summary>
        Saisie,
        Affichage
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations
{
    /// <summary>
    /// Type de préférences à constuire dans l'arbre des préférences
    /// </summary>
    public enum TypePrefConstructeurArbre
    {
        /// <summary>
        /// No values are assigned, so these members number from zero: Dossier 0, Utilisateur 1,
        /// Poste 2. Reordering them changes their values.
        /// </summary>
        Dossier,
        Utilisateur,
        Poste
    }
}

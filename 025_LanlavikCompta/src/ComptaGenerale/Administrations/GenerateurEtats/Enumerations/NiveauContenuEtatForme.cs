namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Niveau de contenu chargé pour les formes d'un état.
    /// </summary>
    public enum NiveauContenuEtatForme
    {
        /// <summary>
        /// Identifiants des formes, pour les listes de choix.
        /// </summary>
        ListeIdFormePourLookup
    }
}

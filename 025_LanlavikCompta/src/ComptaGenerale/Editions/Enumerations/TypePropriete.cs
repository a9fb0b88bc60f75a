namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Propriétaire d'un état, d'une forme ou d'un dictionnaire : standard (IS) ou utilisateur (UT). Le nom en minuscules est le code échangé avec les éditions.
    /// </summary>
    public enum TypePropriete
    {
        IS,
        UT,
        PropFichier
    }
}

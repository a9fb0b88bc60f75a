namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Type de l'élément de révision supprimé.
    /// </summary>
    public enum RevisionTypeElement
    {
    }
}

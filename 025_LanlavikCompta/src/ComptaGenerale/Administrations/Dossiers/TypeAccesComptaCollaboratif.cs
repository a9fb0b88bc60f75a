namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    /// <summary>
    /// Type d'accès à un module de la compta collaborative.
    /// </summary>
    public enum TypeAccesComptaCollaboratif
    {
        Explorer,
        Premium
    }
}

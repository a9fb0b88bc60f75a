namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Niveau minimum d'un collaborateur.
    /// </summary>
    public enum EnumNiveauCollaborateurMinimum
    {
        Aucun
    }
}

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Contenu lu pour une variable.
    /// </summary>
    public enum ContenuVariable
    {
        StructureEtValeurs,
        Valeurs,
        LibelleSansNonSelectionnable
    }
}

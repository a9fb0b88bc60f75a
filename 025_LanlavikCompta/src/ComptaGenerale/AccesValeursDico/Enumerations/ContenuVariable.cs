namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Contenu lu pour une variable (combinable).
    /// </summary>
    [System.Flags]
    public enum ContenuVariable
    {
        Aucun = 0,
        Structure = 1,
        ListeDesValeurs = 2,
        StructureEtValeurs = Structure | ListeDesValeurs,
        Valeurs = 4,
        LibelleSansNonSelectionnable = 8
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Operating modes of the report criteria window, stored as fixed integers.
    /// </summary>
    public enum ModeFonctionnementFenetreCriteres
    {
        CriteresAvances = 0,

        CriteresComplets = 1,

        CriteresCompletsPourMesEditions = 2
    }
}

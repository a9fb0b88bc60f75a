namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Contenu lu pour un dictionnaire (combinable).
    /// </summary>
    [System.Flags]
    public enum ContenuDictionnaire
    {
        Aucun = 0,
        Structure = 1,
        ListeVariables = 2,
        StructureEtValeurs = Structure | ListeVariables,
        VecteurVariable = 4,
        TraduireLibelle = 8
    }
}

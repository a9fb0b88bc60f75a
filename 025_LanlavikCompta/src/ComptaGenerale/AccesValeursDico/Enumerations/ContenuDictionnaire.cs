namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations
{
    /// <summary>
    /// Contenu lu pour un dictionnaire.
    /// </summary>
    public enum ContenuDictionnaire
    {
        StructureEtValeurs,
        VecteurVariable,
        TraduireLibelle
    }
}

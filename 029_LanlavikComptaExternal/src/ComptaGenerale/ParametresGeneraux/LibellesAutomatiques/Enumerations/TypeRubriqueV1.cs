namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Type d'une rubrique de catégorie
    /// </summary>
    public enum TypeRubriqueV1
    {
        Contrepartie,
        CodePied
    }
}

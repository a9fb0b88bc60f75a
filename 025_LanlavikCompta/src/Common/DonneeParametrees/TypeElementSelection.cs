namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Type d'élément recherché dans la sélection d'éléments paramétrables
    /// </summary>
    public enum TypeElementSelection
    {
        Donnee,
        Classe,
        Iteration
    }
}

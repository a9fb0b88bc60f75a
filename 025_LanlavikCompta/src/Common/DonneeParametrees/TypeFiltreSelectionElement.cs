namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// Filtre de la sélection d'éléments paramétrables
    /// </summary>
    public enum TypeFiltreSelectionElement
    {
        Aucun,
        Numerique
    }
}

namespace Lanlavik.Data.FormatState
{
    /// <summary>
    /// Colonne de grille dont la position est retenue dans l'état d'affichage.
    /// </summary>
    public interface IExtendedDataGridOrderedColumn
    {
        int Order { get; set; }
    }
}

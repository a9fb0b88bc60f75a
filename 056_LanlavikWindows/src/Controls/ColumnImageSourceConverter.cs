namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Image d'une cellule de colonne de lookup : le texte de la clé (par <see cref="ValueToTextConverter"/>)
    /// désigne l'image (fichier ou ressource du thème).
    /// </summary>
    public class ColumnImageSourceConverter : ImageSourceConverter
    {
        public ColumnImageSourceConverter()
            : base(new ValueToTextConverter())
        {
        }
    }
}

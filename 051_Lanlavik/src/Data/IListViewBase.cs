namespace Lanlavik.Data
{
    /// <summary>
    /// Liste de vues vue sans le type de ses éléments : ajout d'une nouvelle vue.
    /// </summary>
    public interface IListViewBase
    {
        /// <summary>
        /// Ajoute une nouvelle vue sur une nouvelle entité, en édition de création, et la rend.
        /// </summary>
        object Add();
    }
}

namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Vue d'une entité d'un type donné.
    /// </summary>
    /// <typeparam name="TEntity">Type de l'entité de la vue.</typeparam>
    public interface IViewBase<TEntity> : IViewBase
    {
        /// <summary>
        /// Entité présentée par la vue.
        /// </summary>
        new TEntity Entity { get; }

        /// <summary>
        /// Entité en cours de modification.
        /// </summary>
        TEntity UpdatingEntity { get; }

        /// <summary>
        /// Annule les modifications en cours.
        /// </summary>
        void CancelEdit();
    }
}

using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Data
{
    /// <summary>
    /// Objet éditable qui suit la mise à jour de son entité : ajout, modification, suppression.
    /// </summary>
    public interface IUpdatableObject : IEditableObject
    {
        bool IsAdding { get; }

        bool IsAdded { get; }

        bool IsDeleted { get; }

        bool IsModified { get; }

        /// <summary>
        /// Entité telle qu'elle est mise à jour.
        /// </summary>
        object UpdatedEntity { get; }

        /// <summary>
        /// Clé de l'entité mise à jour.
        /// </summary>
        object KeyOfEntity { get; }

        UpdatesPendingState UpdatesPendingState { get; }
    }
}

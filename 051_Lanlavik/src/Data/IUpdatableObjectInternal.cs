namespace Lanlavik.Data
{
    /// <summary>
    /// Accès interne au passage d'un objet à l'état ajouté ou supprimé.
    /// </summary>
    public interface IUpdatableObjectInternal
    {
        void TransformToAddingObject();

        void TransformToDeletedObject();
    }
}

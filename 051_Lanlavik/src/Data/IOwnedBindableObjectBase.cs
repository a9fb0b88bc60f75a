namespace Lanlavik.Data
{
    /// <summary>
    /// Objet liable rattaché à un propriétaire : il connaît son propriétaire, la propriété de celui-ci
    /// qui le porte, et ses propres enfants.
    /// </summary>
    public interface IOwnedBindableObjectBase
    {
        IOwnedBindableObjectBase Owner { get; }

        string OwnerPropertyName { get; }

        int ChildrenCount { get; }

        IOwnedBindableObjectBase GetChildren(int index);

        /// <summary>
        /// Indique si l'objet courant est l'objet donné ou l'un de ses propriétaires.
        /// </summary>
        bool IsOwnerOf(object item);
    }
}

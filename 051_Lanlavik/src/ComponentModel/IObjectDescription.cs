namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Description d'un objet de type <typeparamref name="TDescriptedObject"/> que fournit un
    /// <see cref="IObjectProvider"/> (<see cref="ObjectContext"/>).
    /// </summary>
    /// <typeparam name="TDescriptedObject">Type de l'objet décrit.</typeparam>
    public interface IObjectDescription<TDescriptedObject> : IObjectDescription
    {
    }
}

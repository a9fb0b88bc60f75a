/*
 * Internal plumbing for described objects: an object carries its description, a factory builds
 * instances through an IObjectProvider, and a repository stores and finds instances keyed by
 * description.
 */
using System.Collections;

namespace Lanlavik.ComponentModel.Internal
{
    public interface IDescriptableObject
    {
        IObjectDescription AssociatedDescription { get; }

        void SetAssociatedDescription(IObjectDescription associatedDescription);
    }

    public interface IDiagnosticableObjectContext
    {
        IEnumerable Contents { get; }
    }

    internal interface IObjectFactory
    {
        object CreateInstance(IObjectProvider objectProvider);
    }

    internal interface IObjectRepository
    {
        void AddInstance(IObjectDescription description, object instance);

        object GetInstance(IObjectDescription description);
    }
}

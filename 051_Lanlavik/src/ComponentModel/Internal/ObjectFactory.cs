using System;

namespace Lanlavik.ComponentModel.Internal
{
    /// <summary>
    /// Crée les objets décrits : par la description elle-même quand elle sait le faire
    /// (<see cref="IObjectFactory"/>), sinon par le constructeur sans paramètre du type décrit.
    /// </summary>
    internal static class ObjectFactory
    {
        public static object InstanceFor(IObjectDescription description, IObjectProvider objectProvider)
        {
            if (description == null) throw new ArgumentNullException("description");

            IObjectFactory factory = description as IObjectFactory;
            if (factory != null)
            {
                return factory.CreateInstance(objectProvider);
            }

            object instance = Activator.CreateInstance(description.DescriptedType, true);
            IDescriptableObject descriptable = instance as IDescriptableObject;
            if (descriptable != null)
            {
                descriptable.SetAssociatedDescription(description);
            }
            return instance;
        }
    }
}

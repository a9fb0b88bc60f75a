using System;
using System.Linq;
using System.Reflection;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Forme courte de InstanceFor, sans description : celle que le type demandé publie dans sa
    /// propriété statique de description (Description).
    /// </summary>
    public static class ObjectProviderExtensions
    {
        /// <summary>
        /// Objet de type <typeparamref name="T"/>, décrit par la description que son type publie.
        /// </summary>
        public static T InstanceFor<T>(this IObjectProvider provider) where T : class
        {
            return provider.InstanceFor(DescriptionOf<T>());
        }

        /// <summary>
        /// Description publiée par le type <typeparamref name="T"/> (propriété statique publique,
        /// héritée comprise, de type <see cref="IObjectDescription{T}"/>; Description d'abord).
        /// </summary>
        public static IObjectDescription<T> DescriptionOf<T>() where T : class
        {
            PropertyInfo propriete = typeof(T)
                .GetProperties(BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)
                .Where(p => p.GetIndexParameters().Length == 0 && typeof(IObjectDescription<T>).IsAssignableFrom(p.PropertyType))
                .OrderBy(p => p.Name == "Description" ? 0 : 1)
                .FirstOrDefault();
            if (propriete == null)
            {
                throw new InvalidOperationException(string.Format("Le type {0} ne publie pas de description.", typeof(T).FullName));
            }
            return (IObjectDescription<T>)propriete.GetValue(null, null);
        }
    }
}

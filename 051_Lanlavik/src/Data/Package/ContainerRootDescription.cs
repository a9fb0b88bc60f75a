using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Description de la racine d'un conteneur (paquet, sauvegarde) ; les descriptions dérivées (celle d'une
    /// sauvegarde...) se relisent sous ce type.
    /// </summary>
    [DataContract]
    [KnownType("GetKnownTypes")]
    public class ContainerRootDescription : ElementBaseDescription
    {
        private static IEnumerable<Type> GetKnownTypes()
        {
            return typeof(ContainerRootDescription).Assembly.GetTypes()
                .Where(type => typeof(ContainerRootDescription).IsAssignableFrom(type) && type != typeof(ContainerRootDescription) && !type.IsAbstract && !type.IsGenericTypeDefinition);
        }
    }
}

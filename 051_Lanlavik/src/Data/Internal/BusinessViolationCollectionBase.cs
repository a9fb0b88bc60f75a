using System;
using System.Collections.ObjectModel;

namespace Lanlavik.Data.Internal
{
    /// <summary>
    /// Liste de violations métier.
    /// </summary>
    [Serializable]
    public class BusinessViolationCollectionBase : Collection<BusinessViolation>
    {
        /// <summary>
        /// Ajoute une erreur dont le message est la ressource métier indiquée.
        /// </summary>
        public void Add(int errorKind, string idResource)
        {
            Add(CreateViolation(errorKind, BusinessViolationLevel.Error, ResourceTypes.Default, new[] { idResource }, new object[0]));
        }

        /// <summary>
        /// Crée une violation rattachée au propriétaire de la collection.
        /// </summary>
        internal virtual BusinessViolation CreateViolation(int errorKind, BusinessViolationLevel level, ResourceTypes resourceType, string[] idResource, object[] arguments)
        {
            return new BusinessViolation(errorKind, idResource, null, null, level, resourceType, arguments);
        }
    }
}

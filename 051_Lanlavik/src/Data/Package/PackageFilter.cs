using System.Runtime.Serialization;
using Lanlavik.Data.Internal;

namespace Lanlavik.Data.Package
{
    /// <summary>
    /// Filtre des paquets recherchés dans un emplacement : un paquet le passe si sa description ne donne aucune erreur.
    /// </summary>
    [DataContract]
    [KnownType("GetKnownTypes")]
    public class PackageFilter
    {
        private static System.Collections.Generic.IEnumerable<System.Type> GetKnownTypes()
        {
            foreach (System.Type type in typeof(PackageFilter).Assembly.GetTypes())
            {
                if (typeof(PackageFilter).IsAssignableFrom(type) && type != typeof(PackageFilter) && !type.IsAbstract)
                {
                    yield return type;
                }
            }
        }

        /// <summary>
        /// Contrôle la description <paramref name="description"/> ; sans description le paquet ne passe pas.
        /// </summary>
        public virtual BusinessResult PassFilter(ContainerRootDescription description)
        {
            BusinessResult result = new BusinessResult();
            if (description == null)
            {
                result.AddError(BusinessErrorKinds.BackupServices.BackupToRestoreInvalidateError, ResourceTypes.Framework, "Backup.Common.InvalidBackupFileNameErrorMessage");
            }

            return result;
        }
    }
}

using System.Runtime.Serialization;
using Lanlavik.Data.Package;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Fichier de paquet (sauvegarde) trouvé dans un emplacement, avec la description de sa racine.
    /// </summary>
    [DataContract]
    public class PackageFileInfo
    {
        /// <summary>
        /// Fichier <paramref name="fileName"/> de l'emplacement <paramref name="location"/>.
        /// </summary>
        public PackageFileInfo(ContainerRootDescription containerRootDescription, BackupLocation location, string fileName)
        {
            ContainerRootDescription = containerRootDescription;
            Location = location;
            FileName = fileName;
        }

        /// <summary>
        /// Description de la racine du paquet.
        /// </summary>
        [DataMember]
        public ContainerRootDescription ContainerRootDescription { get; private set; }

        /// <summary>
        /// Emplacement du fichier.
        /// </summary>
        [DataMember]
        public BackupLocation Location { get; private set; }

        /// <summary>
        /// Nom du fichier.
        /// </summary>
        [DataMember]
        public string FileName { get; private set; }

        /// <summary>
        /// La restauration du paquet demande le libellé d'un nouveau jeu de données.
        /// </summary>
        [DataMember]
        public bool NeedNewDataSetLabel { get; set; }

        /// <summary>
        /// Raisons pour lesquelles le paquet ne passe pas le filtre de la recherche ; vide s'il le passe.
        /// </summary>
        [DataMember]
        public string FilterResult { get; set; }
    }
}

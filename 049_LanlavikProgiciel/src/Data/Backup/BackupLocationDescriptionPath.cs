using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Description d'un emplacement de sauvegarde : son libellé, la machine qui le porte et son chemin.
    /// </summary>
    [DataContract]
    public class BackupLocationDescriptionPath
    {
        /// <summary>
        /// Décrit l'emplacement <paramref name="path"/> de la machine <paramref name="machineName"/>.
        /// </summary>
        public BackupLocationDescriptionPath(string label, string machineName, string path)
        {
            Label = label;
            MachineName = machineName;
            Path = path;
        }

        /// <summary>
        /// Libellé présenté à l'utilisateur.
        /// </summary>
        [DataMember]
        public string Label { get; private set; }

        /// <summary>
        /// Machine qui porte l'emplacement ("." pour la machine locale).
        /// </summary>
        [DataMember]
        public string MachineName { get; private set; }

        /// <summary>
        /// Chemin du répertoire de l'emplacement.
        /// </summary>
        [DataMember]
        public string Path { get; private set; }
    }
}

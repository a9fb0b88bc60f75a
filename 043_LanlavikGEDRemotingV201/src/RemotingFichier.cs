using System;
using System.IO;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Fichier d'un document de la GED (version 2.01) : son nom, son extension et son contenu.
    /// </summary>
    [Serializable]
    public sealed class RemotingFichier : ProductionRemotingEntity {

        /// <summary>
        /// Fichier lu sur le disque ; le flux, ouvert en lecture, reste à fermer par celui qui le détient.
        /// </summary>
        public RemotingFichier(FileInfo informationsFichier)
            : base(Guid.NewGuid(), informationsFichier.Name) {
            if (!informationsFichier.Exists) {
                throw new FileNotFoundException("The file is not found", informationsFichier.FullName);
            }
            Extension = informationsFichier.Extension;
            Flux = new FileStream(informationsFichier.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }

        /// <summary>
        /// Obtient l'extension du fichier, point compris.
        /// </summary>
        public string Extension { get; private set; }

        /// <summary>
        /// Obtient le flux binaire du fichier.
        /// </summary>
        public Stream Flux { get; private set; }

    }

}

using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Document de la GED (version 2.01) : son classement, son fichier et ses propriétés, chargés selon le
    /// filtre de détail de la recherche.
    /// </summary>
    [Serializable]
    public class RemotingDocument : ProductionRemotingEntity {

        internal RemotingDocument(Guid id, string libelle, RemotingClassement classement, RemotingFichier fichier, RemotingPropriete proprietes)
            : base(id, libelle) {
            Classement = classement;
            Fichier = fichier;
            Proprietes = proprietes;
        }

        /// <summary>
        /// Obtient le classement du document.
        /// </summary>
        public RemotingClassement Classement { get; private set; }

        /// <summary>
        /// Obtient le fichier du document.
        /// </summary>
        public RemotingFichier Fichier { get; private set; }

        /// <summary>
        /// Obtient les propriétés du document.
        /// </summary>
        public RemotingPropriete Proprietes { get; private set; }

    }

}

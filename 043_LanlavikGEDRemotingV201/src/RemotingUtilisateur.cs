using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Utilisateur de la GED (version 2.01).
    /// </summary>
    [Serializable]
    public class RemotingUtilisateur {

        /// <summary>
        /// Initialise un utilisateur ; l'identifiant ne peut être vide.
        /// </summary>
        internal RemotingUtilisateur(Guid id) {
            if (object.Equals(id, Guid.Empty)) {
                throw new ArgumentNullException("id", "The value can't be empty");
            }
            Id = id;
        }

        /// <summary>
        /// Obtient l'identifiant unique de l'utilisateur.
        /// </summary>
        public Guid Id { get; private set; }

    }

}

using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Rôle (catégorie d'utilisateurs) de la GED (version 2.01).
    /// </summary>
    [Serializable]
    public class RemotingRole : ParametrageRemotingEntity {

        internal RemotingRole(Guid id, string libelle)
            : base(id, libelle) {
        }

    }

}

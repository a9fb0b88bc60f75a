using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Entité produite par le service de production de la GED (version 2.01) : un identifiant et un libellé.
    /// </summary>
    [Serializable]
    public class ProductionRemotingEntity {

        /// <summary>
        /// Initialise une entité ; l'identifiant ne peut être vide, ni le libellé blanc.
        /// </summary>
        internal ProductionRemotingEntity(Guid id, string libelle) {
            if (object.Equals(id, Guid.Empty)) {
                throw new ArgumentNullException("id", "The value can't be empty");
            }
            if (string.IsNullOrWhiteSpace(libelle)) {
                throw new ArgumentNullException("libelle");
            }
            Id = id;
            Libelle = libelle;
        }

        /// <summary>
        /// Obtient l'identifiant unique de l'instance.
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        /// Obtient le libellé de l'entité.
        /// </summary>
        public string Libelle { get; protected set; }

    }

}

using System;

namespace Lanlavik.GED.Remoting.V2_01 {

    /// <summary>
    /// Entité du paramétrage de la GED (version 2.01) : dossiers, contextes, sections, propriétés.
    /// </summary>
    [Serializable]
    public class ParametrageRemotingEntity {

        /// <summary>
        /// Initialise une entité ; l'identifiant ne peut être vide, ni le libellé blanc.
        /// </summary>
        internal ParametrageRemotingEntity(Guid id, string libelle) {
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
        /// Obtient le libellé de l'instance.
        /// </summary>
        public string Libelle { get; private set; }

    }

}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente les données nécessaires pour reprendre un mouvement.
    /// </summary>
    [DataContract()]
    public class EcritureContexteReprise
    {
        /// <summary>
        /// None of these fields are initialized. Both identifiers default to Guid.Empty and the
        /// list to null.
        /// </summary>
        private System.Guid _ecritureId;
        private System.Guid _mouvementId;
        /// <summary>
        /// Lists the entries currently being taken up. EcritureId and MouvementId point to the
        /// entry in its initial state.
        /// </summary>
        private System.Collections.Generic.List<System.Guid> _listeEcritureId;

        /// <summary>
        /// Identifiant de l'écriture à l'état initial.
        /// </summary>
        [DataMember(Name = "A")]
        public System.Guid EcritureId { get { return _ecritureId; } set { _ecritureId = value; } }

        /// <summary>
        /// Identifiant d'un mouvement issu de l'écriture a l'état initial.
        /// </summary>
        [DataMember(Name = "B")]
        public System.Guid MouvementId { get { return _mouvementId; } set { _mouvementId = value; } }

        /// <summary>
        /// Liste des identifiants des écritures en cours de reprise.
        /// </summary>
        [DataMember(Name = "C")]
        public System.Collections.Generic.List<System.Guid> ListeEcritureId { get { return _listeEcritureId; } set { _listeEcritureId = value; } }

    }
}

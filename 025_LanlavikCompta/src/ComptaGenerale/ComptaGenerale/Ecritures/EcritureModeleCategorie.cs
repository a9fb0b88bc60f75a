using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une écriture modèle.
    /// </summary>
    [DataContract()]
    public class EcritureModeleCategorie
    {
        #region Propriétés

        /// <summary>
        /// A new instance gets its own identifier from this initializer. A deserialized one takes
        /// its identifier only from member "C".
        /// </summary>
        private System.Guid _id = System.Guid.NewGuid();
        /// <summary>
        /// The wire name "A" belongs to IdDomaine, not to Id. With no Order set, the serializer
        /// writes members by name, so the domain comes first.
        /// </summary>
        private int _domaineId;
        /// <summary>
        /// Field and property names differ (_idDossier, IdDossier). Only the DataMember name
        /// matters on the wire.
        /// </summary>
        private System.Guid _idDossier;
        private string _libelle;

        /// <summary>
        /// Domaine de la catégorie d'écriture modèle.
        /// </summary>
        [DataMember(Name = "A")]
        public int IdDomaine { get { return _domaineId; } set { _domaineId = value; } }

        /// <summary>
        /// Dossier auquel appartient cette catégorie d'écriture modèle.
        /// </summary>
        [DataMember(Name = "B")]
        public Guid IdDossier { get { return _idDossier; } set { _idDossier = value; } }

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "C")]
        [Key]
        public Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Libellé.
        /// </summary>
        [DataMember(Name = "D")]
        public string Libelle { get { return _libelle; } set { _libelle = value; } }

        #endregion

    }
}

using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représente une écriture.
    /// </summary>
    [DataContract()]
    public class Ecriture : IEcriture
    {
        #region Propriétés

        /// <summary>
        /// No initializer, so a new Ecriture starts with Guid.Empty until an identifier is
        /// assigned.
        /// </summary>
        private System.Guid _id;
        /// <summary>
        /// The dossier identifier also defaults to Guid.Empty.
        /// </summary>
        private System.Guid _dossierId;
        /// <summary>
        /// The movement list is null until it is set. Callers must not assume an empty list.
        /// </summary>
        private System.Collections.Generic.List<Mouvement> _listeMouvement;

        /// <summary>
        /// Identifiant.
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public System.Guid Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// Identifiant du dossier auquel appartient cette écriture.
        /// </summary>
        [DataMember(Name = "B")]
        public System.Guid DossierId { get { return _dossierId; } set { _dossierId = value; } }

        /// <summary>
        /// Informations complémentaires de l'écriture.
        /// </summary>
        [DataMember(Name = "C")]
        public EcritureInfosComplementaire EcritureInfosComplementaire { get; set; }

        /// <summary>
        /// Informations de base de l'écriture.
        /// </summary>
        [DataMember(Name = "D")]
        public EcritureInfosBase EcritureInfosBase { get; set; }

        /// <summary>
        /// Informations spécifiques relevé bancaire.
        /// </summary>
        [DataMember(Name = "E")]
        public EcriInfosReleveBancaire EcritureInfosReleveBancaire { get; set; }

        /// <summary>
        /// Informations de saisie de l'écriture.
        /// </summary>
        [DataMember(Name = "F")]
        public EcritureInfosSaisie EcritureInfosSaisie { get; set; }

        /// <summary>
        /// Liste des mouvements associés à cette écriture.
        /// </summary>
        [DataMember(Name = "G")]
        public System.Collections.Generic.List<Mouvement> ListeMouvement { get { return _listeMouvement; } set { _listeMouvement = value; } }

        /// <summary>
        /// Commentaire lié à l'écriture
        /// </summary>
        [DataMember(Name = "H")]
        public EcritureCommentaire EcritureCommentaire { get; set; }

        /// <summary>
        /// Indique si des documents sont associés à l'écriture
        /// </summary>
        [DataMember(Name = "I")]
        public bool PossedeDocumentAssocie { get; set; }

        /// <summary>
        /// Documents liés à l'écriture
        /// </summary>
        [DataMember(Name = "J")]
        public List<GED.Document> ListeDocument { get; set; }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    /// <summary>
    /// Classe représentant un Rapprochement comptable.
    /// </summary>
    [DataContract]
    public class Rapprochement
    {
        #region Variables

        /// <summary>
        /// Starts empty rather than null, so callers can add Ids right after construction.
        /// </summary>
        private List<Guid> _listemvtid = new List<Guid>();

        #endregion Variables

        #region Propriétés

        [DataMember]
        public string Commentaire { get; set; }

        [DataMember]
        public Guid? CompteId { get; set; }

        [DataMember]
        public DateTime? DateModification { get; set; }

        [DataMember]
        public DateTime? DateRapprochement { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public bool EstRapprochementTVA { get; set; }

        /// <summary>
        /// Key of the matching record.
        /// </summary>
        [DataMember]
        [KeyAttribute]
        public Guid Id { get; set; }

        /// <summary>
        /// The expected balances sit next to the computed ones so a caller can compare them to
        /// check the matching.
        /// </summary>
        [DataMember]
        public decimal? SoldeCreditAObtenir { get; set; }

        [DataMember]
        public decimal? SoldeCreditCalcule { get; set; }

        [DataMember]
        public decimal? SoldeDebitAObtenir { get; set; }

        [DataMember]
        public decimal? SoldeDebitCalcule { get; set; }

        /// <summary>
        /// Permet d'ajouter l'Id d'un Mouvement à la liste des Mouvements à rapprocher
        /// </summary>
        [DataMember]
        public List<Guid> ListeMvtId
        {
            // Initialisée car le client angular transforme les listes à null en vide
            get { return _listemvtid; }
            // The setter accepts null as is; deserialization can replace the initial empty list.
            set { _listemvtid = value; }
        }

        #endregion Propriétés
    }
}

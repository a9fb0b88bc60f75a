/*
 * Defines account ranges for a dossier: IntervalleCompte has a short code tagged as key, a label,
 * category and flags, and holds an ordered list of IntervalleDetail start and end account pairs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Enumeration;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    [DataContract]
    public class IntervalleDetail
    {
        [Key]
        [DataMember]
        public Int16 Ordre { get; set; }
        [DataMember]
        public String CompteDebut { get; set; }
        [DataMember]
        public String CompteFin { get; set; }
    }

    [DataContract]
    public class IntervalleCompte
    {
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember, Key]
        public Int16 Code { get; set; }
        [DataMember]
        public Boolean EstSurchargeable { get; set; }
        [DataMember]
        public String Libelle { get; set; }
        [DataMember]
        public TypeCategorie Categorie { get; set; }
        [DataMember]
        public Boolean EstEtalon { get; set; }

        [DataMember]
        public List<IntervalleDetail> ListeIntervalle
        {
            get { return this._listeintervalle; }
            set { this._listeintervalle = value; }
        }
        /// <summary>
        /// The initializer gives new instances an empty list, but DataContractSerializer runs no
        /// constructors or field initializers, so after deserialization the list is whatever the
        /// data held, possibly null.
        /// </summary>
        private List<IntervalleDetail> _listeintervalle = new List<IntervalleDetail>();
    }
}

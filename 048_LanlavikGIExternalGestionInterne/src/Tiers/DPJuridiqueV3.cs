/*
 * Holds the same legal data as DPJuridiqueV1, with two differences. It adds a Guid Id, and it
 * replaces the single capital block with a list of DPJuridiqueExoV3 entries, each tied to a period
 * by its PeriodeId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPJuridiqueV3
    {
        /// <summary>
        /// Id is non-nullable, so a record received without it reads as Guid.Empty.
        /// </summary>
        [DataMember]
        public Guid Id
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateDebutActivite
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateFinActivite
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateOuvertureProcedureCollective
        {
            get;
            set;
        }
        [DataMember]
        public short? NatureProcedureCollectiveId
        {
            get;
            set;
        }
        [DataMember]
        public String NatureProcedureCollectiveLib
        {
            get;
            set;
        }
        [DataMember]
        public int? DureeVie
        {
            get;
            set;
        }
        /// <summary>
        /// As in V1, the nullable boolean and the string id/label pair below describe split
        /// ownership separately.
        /// </summary>
        [DataMember]
        public Boolean? EstPartsSocialesDemembrees
        {
            get;
            set;
        }
        /// <summary>
        /// The list may be null or empty, and its order is whatever the sender used, so find an
        /// entry by its PeriodeId, not by its position.
        /// </summary>
        [DataMember]
        public List<DPJuridiqueExoV3> ListeJuridiqueExo
        {
            get;
            set;
        }
        [DataMember]
        public DateTime? DateCessionEntreprise
        {
            get;
            set;
        }
        [DataMember]
        public String EstPartsSocialesDemembreesId
        {
            get;
            set;
        }
        [DataMember]
        public String EstPartsSocialesDemembreesLib
        {
            get;
            set;
        }
    }
}

/*
 * Holds a company's legal data: activity dates, collective-procedure details, lifespan,
 * split-ownership status, cession date and one fiscal year of capital figures in JuridiqueExo.
 * Every scalar is nullable.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class DPJuridiqueV1
    {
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
        /// Split ownership is given twice, as a nullable boolean and as the string id/label pair
        /// further down, and nothing keeps the two forms in step.
        /// </summary>
        [DataMember]
        public Boolean? EstPartsSocialesDemembrees
        {
            get;
            set;
        }
        /// <summary>
        /// V1 carries a single DPJuridiqueExoV1 object, and null means no capital figures were
        /// sent.
        /// </summary>
        [DataMember]
        public DPJuridiqueExoV1 JuridiqueExo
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

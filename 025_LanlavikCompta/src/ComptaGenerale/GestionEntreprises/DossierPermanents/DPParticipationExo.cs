using Data = Lanlavik.Data;
using Lanlavik.Compta.Common.DonneeParametrees;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Entité DP Participation d'un exercice
    /// </summary>
    [MappingName(Name = "DPParticipationExo"), Queryable(Value = true)]
    [DataContract]
    public class DPParticipationExo
    {
        /// <summary>
        /// Id
        /// </summary>
        [DataMember, Data.Key]
        public System.Guid Id { get; set; }

        /// <summary>
        /// PourcDroitDetenuDir
        /// </summary>
        [DataMember, MappingName(Name = "PourcDroitDetenuDir")]
        public decimal PourcDroitDetenuDir { get; set; }

        /// <summary>
        /// PourcDroitDetenuIndir
        /// </summary>
        [DataMember, MappingName(Name = "PourcDroitDetenuIndir")]
        public decimal PourcDroitDetenuIndir { get; set; }

        /// <summary>
        /// PourcTtDroitDetenu
        /// </summary>
        [DataMember, MappingName(Name = "PourcTtDroitDetenu")]
        public decimal PourcTtDroitDetenu { get; set; }

        /// <summary>
        /// IntegratFiscCodePerim
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscCodePerim")]
        public string IntegratFiscCodePerim { get; set; }

        /// <summary>
        /// IntegratFiscDtEntree
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscDtEntree")]
        public Nullable<System.DateTime> IntegratFiscDtEntree { get; set; }

        /// <summary>
        /// IntegratFiscDtSortie
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscDtSortie")]
        public Nullable<System.DateTime> IntegratFiscDtSortie { get; set; }

        /// <summary>
        /// IntegratFisclibPerim
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFisclibPerim")]
        public string IntegratFisclibPerim { get; set; }

        /// <summary>
        /// IntegratFiscPourcDetnDir
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscPourcDetnDir")]
        public Nullable<decimal> IntegratFiscPourcDetnDir { get; set; }

        /// <summary>
        /// IntegratFiscPourcDetnGrpe
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscPourcDetnGrpe")]
        public Nullable<decimal> IntegratFiscPourcDetnGrpe { get; set; }

        /// <summary>
        /// IntegratFiscPourcDetnIndir
        /// </summary>
        [DataMember, MappingName(Name = "IntegratFiscPourcDetnIndir")]
        public Nullable<decimal> IntegratFiscPourcDetnIndir { get; set; }

        /// <summary>
        /// PeriodeId
        /// </summary>
        [DataMember, MappingName(Name = "PeriodeId")]
        public System.Guid PeriodeId { get; set; }

        /// <summary>
        /// NbPartsActions
        /// </summary>
        [DataMember, MappingName(Name = "NbPartsActions")]
        public Nullable<decimal> NbPartsActions { get; set; }

    }//Class end
}//Namespace end

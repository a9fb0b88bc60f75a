/*
 * Serializable record of an exercise's fiscal integration settings: whether integration applies,
 * the perimeter code and label, and the entry and exit dates. Id carries the data Key attribute
 * and PeriodeId ties the record to a period, giving it the same Id and PeriodeId shape as
 * AssocieDictionnaire.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
	using System;
	using System.Linq;
	using Lanlavik.CFGIP.Common;
	using System.Runtime.Serialization;


    /// <summary>
    /// Encapsule les informations fiscales des exercices
    /// </summary>
    [DataContract()]
    [Lanlavik.Compta.Common.DonneeParametrees.Queryable(Value = true)]
    [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "DPFiscalExo")]
    public class DPFiscalExo : IPeriodique, IIdentifiable
    {
        [DataMember()]
        [Lanlavik.Data.Key()]
        public Guid Id
        { get; set; }

        /// <summary>
        /// Nullable, so null means the flag was never set, which is distinct from an explicit
        /// false.
        /// </summary>
        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "FlIntegratFisc")]
        public Nullable<bool> FlIntegratFisc
        { get; set; }

        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "IntegratFiscCodePerim")]
        public string IntegratFiscCodePerim
        { get; set; }

        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name="IntegratFiscDtEntree")]
        public System.Nullable<System.DateTime> IntegratFiscDtEntree
        { get; set; }

        /// <summary>
        /// Null when no exit date is recorded; nothing here checks the entry and exit dates against
        /// each other.
        /// </summary>
        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name="IntegratFiscDtSortie")]
        public System.Nullable<System.DateTime> IntegratFiscDtSortie
        { get; set; }

        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name="IntegratFiscLibPerim")]
        public string IntegratFiscLibPerim
        { get; set; }

        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name="PeriodeId")]
        public System.Guid PeriodeId
        { get; set; }
    }
}

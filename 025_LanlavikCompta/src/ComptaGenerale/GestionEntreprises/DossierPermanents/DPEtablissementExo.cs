/*
 * Serializable record linking an establishment entry to an accounting period. Id carries the data
 * Key attribute, and PeriodeId is mapped by name for parameterised queries.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    using System;
	using System.Linq;
	using Lanlavik.CFGIP.Common;
	using System.Runtime.Serialization;


    [DataContract()]
    [Lanlavik.Compta.Common.DonneeParametrees.Queryable(Value = true)]
    [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name = "DPEtablissementExo")]
    public class DPEtablissementExo
    {
        [DataMember()]
        [Lanlavik.Data.Key()]
        public Guid Id
        { get; set; }

        [DataMember()]
        [Lanlavik.Compta.Common.DonneeParametrees.MappingName(Name="PeriodeId")]
        public Guid PeriodeId
        { get; set; }

    }
}

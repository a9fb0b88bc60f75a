/*
 * Carries a single identifier, MouvementCompteTiersODId, as a data contract serialized under the
 * property name.
 */
using System;
using System.Runtime.Serialization;
namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    [DataContract]
    public class ComptabilisationOperationAvoirRemboursementMouvementCompteTiers
    {
        [DataMember]
        public Guid MouvementCompteTiersODId { get; set; }
    }
}

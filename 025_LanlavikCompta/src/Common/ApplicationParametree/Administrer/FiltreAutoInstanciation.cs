/*
 * Data contract of selection criteria that mirror AutoInstanciation's PerimetreId,
 * ActionDeclenchement and ClasseMetierId. Here the perimeter is nullable and the other two are
 * lists, so several trigger events and business classes can be given at once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class FiltreAutoInstanciation
    {
        [DataMember]
        public Guid? PerimetreId { get; set; }
        [DataMember]
        public List<EnumTypeEvenementDeclencheur> ListeActionDeclenchement { get; set; }
        [DataMember]
        public List<Guid> ListeClasseMetierId { get; set; }
    }
}

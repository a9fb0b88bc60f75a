using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ContexteTravail
    /// </summary>
    [DataContract]
    public class ContexteTravail
    {
        [DataMember]
        public ContexteTravailEdition ContexteEdition { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public DateTime DateDebutPeriode { get; set; }

        [DataMember]
        public DateTime? DateFinPeriode { get; set; }

        [DataMember]
        public int DossierDomaineId { get; set; }

        [DataMember]
        public DateTime? DateAPrendreEnCompte { get; set; }

        [DataMember]
        public object PeriodeId { get; set; }

        [DataMember]
        public EnumTypeDateApplication PeriodiciteProcessus { get; set; }

        [DataMember]
        public object TypePlanComptable { get; set; }
    }
}

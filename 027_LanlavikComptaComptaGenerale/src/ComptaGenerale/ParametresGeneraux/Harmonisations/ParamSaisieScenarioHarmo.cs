/*
 * Data contract grouping a numeric domain identifier with dossier and perimeter Guids, so the
 * three values travel together as one serializable parameter object.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class ParamSaisieScenarioHarmo
    {
        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }
    }
}

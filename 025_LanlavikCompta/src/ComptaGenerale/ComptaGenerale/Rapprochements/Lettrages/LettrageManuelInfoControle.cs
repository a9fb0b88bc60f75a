/*
 * Records the control data of one lettered movement: its Id, its Ecriture Id and two modification
 * dates. LettrageDtModif is nullable, so a movement that has no lettrage date carries null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    [DataContract]
    public class LettrageManuelInfoControle
    {
        [DataMember]
        public Guid MouvementId { get; set; }

        [DataMember]
        public Guid EcritureId { get; set; }

        [DataMember]
        public DateTime EcritureDtModif { get; set; }

        [DataMember]
        public DateTime? LettrageDtModif { get; set; }
    }

}

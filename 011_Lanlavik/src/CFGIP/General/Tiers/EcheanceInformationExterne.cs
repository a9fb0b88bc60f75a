using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// <para>Nom : EcheanceInformationExterne</para>
    /// <para>Libellé : ImporterInformationExterne</para>
    /// <para>Description : ImporterInformationExterne</para>
    /// </summary>
    [DataContract]
    public class EcheanceInformationExterne
    { 
        /// <summary>
        /// Flags whether the schedule item is already posted in the accounts.
        /// </summary>
        [DataMember]
        public Guid EcheanceId { get; set; }
        [DataMember]
        public bool EstComptabilise { get; set; }   
    } // Fin Métier EcheanceInformationExterne
}

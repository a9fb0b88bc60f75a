/*
 * Notification carrying the name of the current ordered treatment and its step count, on top of
 * the base notification data.
 */
using Lanlavik.Notify;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    [DataContract]
    public class NotificationTraitementsOrdonnes : NotificationBase
    {
        [DataMember]
        public string NomTraitementCourant { get; set; }

        [DataMember]
        public int NbEtapeTraitementCourant { get; set; }
    }
}

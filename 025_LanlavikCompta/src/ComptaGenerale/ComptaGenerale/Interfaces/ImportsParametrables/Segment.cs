/*
 * Segment description as a data contract with the default namespace and no Order values. Because
 * of that, its members serialize alphabetically, from CaractereDebut to TypeSegment, and not in
 * declared order as SegmentInterop does. It identifies the segment by a Guid Id together with
 * DomaineId and InterfaceId, and it holds its Colonne and ColonneFin lists directly.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Segment
    {
        [DataMember]
        public Int32 DomaineId { get; set; }

        [DataMember]
        public Guid InterfaceId { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public TypeSegment TypeSegment { get; set; }

        [DataMember]
        public List<Colonne> ListeColonne { get; set; }

        [DataMember]
        public String TexteDelimiteur { get; set; }

        [DataMember]
        public String ListeSeparateurAutre { get; set; }

        [DataMember]
        public List<ColonneFin> ListeColonneFin { get; set; }

        [DataMember]
        public String CaractereDebut { get; set; }

        [DataMember]
        public Boolean EstSeparateurAutre { get; set; }

        [DataMember]
        public Boolean EstSeparateurEspace { get; set; }

        [DataMember]
        public Boolean EstSeparateurPointVirgule { get; set; }

        [DataMember]
        public Boolean EstSeparateurTabulation { get; set; }

        [DataMember]
        public Boolean EstSeparateurVirgule { get; set; }

        /// <summary>
        /// These are nullable, so a missing or nil element leaves null instead of 0; SegmentInterop
        /// uses plain ints for the same three values.
        /// </summary>
        [DataMember]
        public Int32? NoOrdre { get; set; }

        [DataMember]
        public Int32? NbColonneLigne { get; set; }

        [DataMember]
        public Int32? Position { get; set; }
    }
}

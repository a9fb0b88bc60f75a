/*
 * Carries the display order of one folder's import interface, identified by domain, folder and
 * interface ids. Ordre is nullable, so an interface with no order can still be sent.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class InterfaceDossierOrdre
    {
        [DataMember]
        public Int32 DomaineId { get; set; }
        [DataMember]
        public Guid DossierId { get; set; }
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        [DataMember]
        public Int32? Ordre { get; set; }

        public InterfaceDossierOrdre() { }
    }
}

/*
 * Data contract pairing a process Id with its EvenementFigeageDonnee value; both members serialize
 * under their property names, so renaming either changes the wire format.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ProcessusPourUtilisation
    /// </summary>
    [DataContract]
    public class ProcessusPourUtilisation
    {
        [DataMember]
        public EnumEvenementFigeageDonnee EvenementFigeageDonnee { get; set; }

        [DataMember]
        public Guid Id { get; set; }
    }
}

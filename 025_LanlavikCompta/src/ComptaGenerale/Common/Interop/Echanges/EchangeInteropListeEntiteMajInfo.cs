/*
 * A batch of entity update entries from one file, together with the update mode and date,
 * messages, an integer NbItemTraiter and a TypeContrat of type ModeInstallation. Members serialize
 * in their Order sequence.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Echanges
{
    [DataContract(Namespace = "")]
    public class EchangeInteropListeEntiteMajInfo
    {
        [DataMember(Order = 0)]
        public string Fichier { get; set; }

        [DataMember(Order = 1)]
        public ModeMajModule ModeMajModule { get; set; }

        [DataMember(Order = 2)]
        public DateTime DateMajModule { get; set; }

        /// <summary>
        /// Because the serializer skips constructors, both lists stay null when they are absent
        /// from the payload.
        /// </summary>
        [DataMember(Order = 3)]
        public List<string> Messages { get; set; }

        [DataMember(Order = 4)]
        public List<EchangeInteropEntiteMajInfo> Items { get; set; }

        [DataMember(Order = 5)]
        public int NbItemTraiter { get; set; }

        [DataMember(Order = 6)]
        public ModeInstallation TypeContrat { get; set; }
    }
}
